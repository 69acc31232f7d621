namespace AutoCorrect.Core.Logging
{
    public enum LogLevel
    {
        Verbose,
        Warning,
        Error,
    }
}
