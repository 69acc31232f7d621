using System;

namespace AutoCorrect.Windows.InputHandling
{
    /// <summary>
    /// A key press is valid when it comes within the threshold of the one before; a longer pause
    /// means the user may have moved away from the word being built.
    /// </summary>
    public class KeypressTimeTracker : IKeypressTimeTracker
    {
        private readonly TimeSpan threshold;
        private readonly Func<DateTime> now;
        private DateTime lastKeypress;

        public KeypressTimeTracker(TimeSpan threshold)
            : this(threshold, () => DateTime.UtcNow)
        {
        }

        public KeypressTimeTracker(TimeSpan threshold, Func<DateTime> now)
        {
            this.threshold = threshold;
            this.now = now;
            lastKeypress = now();
        }

        public bool IsKeypressValid()
        {
            return IsKeypressValid(out _);
        }

        public bool IsKeypressValid(out long aboveThresholdInMilliSeconds)
        {
            var above = now() - lastKeypress - threshold;
            aboveThresholdInMilliSeconds = Math.Max(0, (long)above.TotalMilliseconds);
            return above <= TimeSpan.Zero;
        }

        public void StartNewKeypressTimer()
        {
            lastKeypress = now();
        }
    }
}
