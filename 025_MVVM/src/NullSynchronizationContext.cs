using System.Threading;

namespace MVVM
{
    /// <summary>
    /// Basic synchronization context that does nothing to the callback, allowing
    /// the continuation to run on the default thread it was started on.
    /// </summary>
    public class NullSynchronizationContext : SynchronizationContext
    {
        /// <summary>
        /// Runs the callback inline on the caller's thread, so exceptions reach the caller. The
        /// base class would queue it to the thread pool.
        /// </summary>
        public override void Post(SendOrPostCallback d, object state)
        {
            d(state);
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            d(state);
        }
    }
}
