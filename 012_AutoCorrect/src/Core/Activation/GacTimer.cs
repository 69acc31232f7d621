/*
 * Wraps a System.Timers.Timer behind IGacTimer so activation code can start, stop and re-time it;
 * Elapsed handlers attach directly to the inner timer.
 */
using System;
using System.Timers;

namespace AutoCorrect.Core.Activation
{
    public class GacTimer : IGacTimer
    {
        private Timer t = new Timer();

        public GacTimer(TimeSpan timeSpan)
        {
            t.Interval = timeSpan.TotalMilliseconds;
            // Enabled at construction, so it starts counting before any Start call.
            t.Enabled = true;
        }

        public void Stop()
        {
            t.Stop();
        }

        public void Start()
        {
            t.Start();
        }

        public void SetTimer(int intervalInMilliseconds)
        {
            t.Interval = intervalInMilliseconds;
        }

        public event ElapsedEventHandler Elapsed
        {
            add { t.Elapsed += value; }
            remove { t.Elapsed -= value; }
        }
    }
}
