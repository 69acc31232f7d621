// The tests run one collection at a time: Mono's WinForms and libgdiplus are not safe
// to start and draw from several threads at once (the test host crashed in realloc).
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
