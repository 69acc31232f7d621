/*
 * Bridges a COM event source to .NET events: each subscription to progress, buildProgress or
 * spellcheck creates a sink helper, registers it with the source's connection point through
 * Advise, and records the returned cookie and the delegate on that helper. All three events share
 * one connection point and one helper list, both created lazily on the first subscription and
 * guarded by a lock on the provider instance. Unsubscribing finds the helper holding an equal
 * delegate and calls Unadvise with its cookie. Once the last helper of any kind is gone, it
 * releases the connection point, so the next subscription starts over with Init.
 */
namespace PREDENGINELib {
    using System;

    internal sealed partial class _DPredengineEvents_EventProvider : PREDENGINELib._DPredengineEvents_Event, System.IDisposable {
        /// <summary>
        /// Source object passed to the constructor; kept for the life of the provider so Init can
        /// look the connection point up again after it has been released.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One helper per subscription across all three events; null before the first subscription
        /// and again after the last removal, which the remove accessors test for.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not connected; the add accessors use that to decide whether Init must run
        /// first.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Called only with the lock held. Asks the container for the connection point of the event
        /// interface named by the GUID below, then replaces the helper list with a new empty one.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            System.Guid g = new System.Guid(new byte[] {
                    59,
                    53,
                    82,
                    6,
                    242,
                    99,
                    132,
                    75,
                    160,
                    180,
                    129,
                    6,
                    109,
                    203,
                    22,
                    39});
            // If the container has no such connection point this call fails, and the add accessor
            // that called Init throws with nothing subscribed.
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP);
            m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(pCP));
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        public event _DPredengineEvents_progressEventHandler progress {
            add {
                // The helper is created before the lock is taken; if Advise throws, it is never
                // stored and is dropped.
                PREDENGINELib._DPredengineEvents_SinkHelper helper = new PREDENGINELib._DPredengineEvents_SinkHelper();
                int cookie = 0;
                bool lockTaken = false;
                try {
                    // Enter with the ref flag lets the finally block call Exit only when the lock
                    // was actually acquired.
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    // Advise hands the helper to the COM source as a sink; the returned cookie is
                    // the only handle Unadvise accepts later, so it is stored on the helper.
                    m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    // Only this event's delegate field is set, which is how the remove accessors
                    // tell which event a helper belongs to.
                    helper.m_progressDelegate = value;
                    // Adding the same delegate twice gives two helpers and two Advise calls, so it
                    // must be removed twice.
                    m_aEventSinkHelpers.Add(helper);
                }
                finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            remove {
                bool lockTaken = false;
                try {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    // Null when nothing is subscribed; removing then does nothing, as does
                    // removing a delegate that matches no helper.
                    if ((m_aEventSinkHelpers != null)) {
                        int i = 0;
                        // The count is read before RemoveAt, so count == 1 below means the list
                        // has just become empty. With one progress and one spellcheck handler the
                        // count is 2, so removing either keeps the connection point open.
                        int count = m_aEventSinkHelpers.Count;
                        for (i = 0; (i < count); i = (i + 1)) {
                            PREDENGINELib._DPredengineEvents_SinkHelper helper = ((_DPredengineEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                            // Delegate equality compares target and method, so a new delegate
                            // built from the same method on the same object matches. Only the
                            // first matching helper is removed.
                            if (((helper.m_progressDelegate != null) 
                                        && helper.m_progressDelegate.Equals(value))) {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count == 1)) {
                                    // Releasing here and nulling both fields returns the provider
                                    // to its starting state, so a later add runs Init again.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // Leaving the loop also keeps it from indexing past the now
                                // shorter list.
                                break;
                            }
                        }
                    }
                }
                finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }
        /// <summary>
        /// Same pattern as progress, with the delegate kept in the helper's buildProgress field.
        /// </summary>
        public event _DPredengineEvents_buildProgressEventHandler buildProgress {
            add {
                PREDENGINELib._DPredengineEvents_SinkHelper helper = new PREDENGINELib._DPredengineEvents_SinkHelper();
                int cookie = 0;
                bool lockTaken = false;
                try {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_buildProgressDelegate = value;
                    m_aEventSinkHelpers.Add(helper);
                }
                finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            remove {
                bool lockTaken = false;
                try {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if ((m_aEventSinkHelpers != null)) {
                        int i = 0;
                        int count = m_aEventSinkHelpers.Count;
                        for (i = 0; (i < count); i = (i + 1)) {
                            PREDENGINELib._DPredengineEvents_SinkHelper helper = ((_DPredengineEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                            // Helpers added for other events leave this field null and are
                            // skipped.
                            if (((helper.m_buildProgressDelegate != null) 
                                        && helper.m_buildProgressDelegate.Equals(value))) {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }
        /// <summary>
        /// Same pattern as progress, with the delegate kept in the helper's spellcheck field.
        /// </summary>
        public event _DPredengineEvents_spellcheckEventHandler spellcheck {
            add {
                PREDENGINELib._DPredengineEvents_SinkHelper helper = new PREDENGINELib._DPredengineEvents_SinkHelper();
                int cookie = 0;
                bool lockTaken = false;
                try {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if ((m_ConnectionPoint == null)) {
                        Init();
                    }
                    m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_spellcheckDelegate = value;
                    m_aEventSinkHelpers.Add(helper);
                }
                finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
            remove {
                bool lockTaken = false;
                try {
                    System.Threading.Monitor.Enter(this, ref lockTaken);
                    if ((m_aEventSinkHelpers != null)) {
                        int i = 0;
                        int count = m_aEventSinkHelpers.Count;
                        for (i = 0; (i < count); i = (i + 1)) {
                            PREDENGINELib._DPredengineEvents_SinkHelper helper = ((_DPredengineEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((helper.m_spellcheckDelegate != null) 
                                        && helper.m_spellcheckDelegate.Equals(value))) {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally {
                    if (lockTaken) {
                        System.Threading.Monitor.Exit(this);
                    }
                }
            }
        }
        /// <summary>
        /// The cast throws InvalidCastException if container does not implement
        /// IConnectionPointContainer. A null container passes here and fails only when the first
        /// subscription calls Init.
        /// </summary>
        public _DPredengineEvents_EventProvider(object container) {
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        /// <summary>
        /// Only suppresses finalization; helpers stay advised until their handlers are removed.
        /// </summary>
        public void Dispose() {
            System.GC.SuppressFinalize(this);
        }
    }
}
