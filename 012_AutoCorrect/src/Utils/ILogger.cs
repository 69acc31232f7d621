/*
 * Logging contract taking a format string plus a params array of arguments.
 */
namespace AutoCorrect.Utils
{
    public interface ILogger
    {
        void Log(string format, params object[] args);
    }
}
