/*
 * Fills in one AttemptedCorrectionsEventArgs through chainable setters that each return the
 * builder itself. Every Add method overwrites its property except AddUnsuccessfulProviders, which
 * appends. The list therefore keeps every provider added, in order and with duplicates. Build
 * hands out that same object rather than a copy, so calling Build twice yields one instance.
 */
using AutoCorrect.Core.Filters;
using AutoCorrect.Core.Providers;

namespace AutoCorrect.Core.Notifications;

internal class AttemptedCorrectionsEventArgsBuilder : IAttemptedCorrectionsEventArgsBuilder
{
    private readonly AttemptedCorrectionsEventArgs attemptedCorrectionsEventArgs;

    /// <summary>
    ///     Builds class AttemptedCorrectionsEventArgs using builder pattern
    /// </summary>
    public AttemptedCorrectionsEventArgsBuilder()
    {
        attemptedCorrectionsEventArgs = new AttemptedCorrectionsEventArgs();
    }

    /// <inheritdoc />
    public IAttemptedCorrectionsEventArgsBuilder AddCorrectionMade(bool correctionMade)
    {
        attemptedCorrectionsEventArgs.CorrectionMade = correctionMade;
        return this;
    }

    /// <inheritdoc />
    public IAttemptedCorrectionsEventArgsBuilder AddInput(string inputWord)
    {
        attemptedCorrectionsEventArgs.IncorrectWord = inputWord;
        return this;
    }

    /// <inheritdoc />
    public IAttemptedCorrectionsEventArgsBuilder AddOutput(string outputWord)
    {
        attemptedCorrectionsEventArgs.CorrectedWord = outputWord;
        return this;
    }

    /// <inheritdoc />
    public IAttemptedCorrectionsEventArgsBuilder AddUnsuccessfulProviders(ICorrectionProvider correctionProvider)
    {
        // No duplicate check: adding the same provider on two passes lists it twice.
        attemptedCorrectionsEventArgs.UnsuccessfulProviders.Add(correctionProvider);
        return this;
    }

    /// <inheritdoc />
    public IAttemptedCorrectionsEventArgsBuilder AddCorrectionSource(ICorrectionProvider correctionSource)
    {
        attemptedCorrectionsEventArgs.CorrectionSource = correctionSource;
        return this;
    }

    /// <inheritdoc />
    public IAttemptedCorrectionsEventArgsBuilder AddFailedFilter(ICorrectionFilter failedFilter)
    {
        attemptedCorrectionsEventArgs.FailedFilter = failedFilter;
        return this;
    }

    /// <inheritdoc />
    public AttemptedCorrectionsEventArgs Build()
    {
        // The live instance is returned; any setter called afterwards changes args a handler may
        // already hold.
        return attemptedCorrectionsEventArgs;
    }
}
