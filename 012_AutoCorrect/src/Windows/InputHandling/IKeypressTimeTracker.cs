/*
 * Times keypresses: start a timer, then check validity, optionally getting the milliseconds above
 * a threshold.
 */
namespace AutoCorrect.Windows.InputHandling
{
    public interface IKeypressTimeTracker
    {
        bool IsKeypressValid();
        bool IsKeypressValid(out long aboveThresholdInMilliSeconds);
        void StartNewKeypressTimer();
    }
}
