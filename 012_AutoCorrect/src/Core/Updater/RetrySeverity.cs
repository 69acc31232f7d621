/*
 * Two retry intervals, Hourly at 0 and Daily at 1.
 */
namespace AutoCorrect.Core.Updater
{
    public enum RetrySeverity
    {
        Hourly, Daily
    }
}
