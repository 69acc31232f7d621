/*
 * A single parameterless Sleep call; the implementer decides its duration.
 */
namespace AutoCorrect.UI.ViewModels
{
    public interface ISleepProvider
    {
        void Sleep();
    }
}
