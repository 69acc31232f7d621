/*
 * Connects a COM control's connection-point events to six .NET events. Adding a handler wraps the
 * delegate in a new sink helper, advises the control's connection point with it, and stores the
 * helper with its cookie in a list that all six events share. The connection point is looked up
 * lazily through the container given to the constructor, so construction must come first. Removing
 * a handler unadvises the first helper holding an equal delegate. When that helper was the last
 * one, the connection point is released and the next add looks it up again.
 */
#pragma warning disable 1591

namespace HTMLCTRLLib {
    using System.Runtime.InteropServices;
    
    
    internal sealed partial class _DHtmlctrlEvents_EventProvider : _DHtmlctrlEvents_Event, System.IDisposable {
        /// <summary>
        /// Set only by the constructor; Init asks it for the event connection point, so it must be
        /// non-null before the first handler is added.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One sink helper per added handler, in the order they were added. It is null before the
        /// first add and again after the last helper is removed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means the connection point has not been looked up yet or was released. The add
        /// accessors test it to decide whether Init must run.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP;
            pCP = null;
            // Interface ID of the event interface whose connection point is requested; the bytes
            // go to the Guid constructor as they are.
            System.Guid tmp = new System.Guid(new byte[] { 0xe2, 0xc5, 0x43, 0x9b, 6, 2, 0x69, 0x43, 0xae, 0x2a, 0xf7, 0x17, 0x90, 120, 0xa5, 0x75} );
            // The ComTypes declaration turns a failing HRESULT into an exception. That leaves
            // m_ConnectionPoint null, so a later add repeats the lookup.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pCP);
            m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(pCP));
            // The list is created together with each lookup, and the remove path nulls both fields
            // together. The list therefore exists exactly while a connection point is held.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Each add advises a separate helper. Adding the same delegate twice gives two connections
        /// with two cookies, and undoing both takes two removes.
        /// </summary>
        public event _DHtmlctrlEvents_generalMessageEventHandler generalMessage { add {
            // Locking on the provider instance serializes every add and remove of all six events,
            // because they share the list and the connection point.
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    // Runs on the first add, and on the first add after the last helper was
                    // removed.
                    this.Init();
                }
                _DHtmlctrlEvents_SinkHelper helper = new _DHtmlctrlEvents_SinkHelper();
                int cookie;
                // Advise registers the helper with the control as an event sink and returns the
                // cookie needed to disconnect it. If Advise throws, the helper is never stored and
                // the finally still releases the lock.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Only the generalMessage field is set; this helper's other delegate fields stay
                // null, so the other events' remove loops pass over it.
                helper.m_generalMessageDelegate = value;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        // Removes only the first helper whose generalMessage delegate equals value. A value never
        // added, or a remove before any add (when the list is null), changes nothing.
        remove {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int count;
                    // count is the size before removal; the loop returns right after RemoveAt, so
                    // it never reads past the shortened list.
                    count = m_aEventSinkHelpers.Count;
                    {
                        int i;
                        i = 0;
                        for (; (i < count); i = (i + 1)) {
                            _DHtmlctrlEvents_SinkHelper helper = ((_DHtmlctrlEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                            // Delegate Equals compares target and method list, so a newly created
                            // delegate for the same method on the same object matches one added
                            // earlier.
                            if (((helper.m_generalMessageDelegate != null) 
                                        && helper.m_generalMessageDelegate.Equals(value))) {
                                m_aEventSinkHelpers.RemoveAt(i);
                                // The cookie saved at add time identifies this helper's connection
                                // to the control.
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Tests the count taken before RemoveAt. With count 1 the list is
                                // now empty, so the connection point is released and both fields
                                // are nulled. With count 3 the list drops to 2 and both are kept.
                                if ((count <= 1)) {
                                    // Drops the runtime wrapper's reference to the connection
                                    // point; nulling the field afterwards makes the next add call
                                    // Init again.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // Returning here stops after one match, so a second equal
                                // subscription stays connected.
                                return;
                            }
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        } }
        
        /// <summary>
        /// Follows the generalMessage pattern, but sets and matches the statusChange field of a new
        /// helper.
        /// </summary>
        public event _DHtmlctrlEvents_statusChangeEventHandler statusChange { add {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DHtmlctrlEvents_SinkHelper helper = new _DHtmlctrlEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // This helper carries only the statusChange delegate.
                helper.m_statusChangeDelegate = value;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        remove {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int count;
                    count = m_aEventSinkHelpers.Count;
                    {
                        int i;
                        i = 0;
                        for (; (i < count); i = (i + 1)) {
                            _DHtmlctrlEvents_SinkHelper helper = ((_DHtmlctrlEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                            // Only helpers created by a statusChange add have this field set, so
                            // helpers added for other events never match.
                            if (((helper.m_statusChangeDelegate != null) 
                                        && helper.m_statusChangeDelegate.Equals(value))) {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Uses the same before-removal count: the connection point is
                                // released only when this was the list's last helper, whichever
                                // event added the others.
                                if ((count <= 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                return;
                            }
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        } }
        
        /// <summary>
        /// Same add and remove pattern, carried by the halt field of each helper.
        /// </summary>
        public event _DHtmlctrlEvents_haltEventHandler halt { add {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DHtmlctrlEvents_SinkHelper helper = new _DHtmlctrlEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // The cookie is stored before the delegate; both sit on the same helper that is
                // added to the shared list.
                helper.m_haltDelegate = value;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        remove {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int count;
                    count = m_aEventSinkHelpers.Count;
                    {
                        int i;
                        i = 0;
                        for (; (i < count); i = (i + 1)) {
                            _DHtmlctrlEvents_SinkHelper helper = ((_DHtmlctrlEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((helper.m_haltDelegate != null) 
                                        && helper.m_haltDelegate.Equals(value))) {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // The release depends on the total number of helpers across all
                                // events, not just on halt subscribers.
                                if ((count <= 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                return;
                            }
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        } }
        
        /// <summary>
        /// Same pattern for navStart: one helper and one Advise per add, with a first-match remove.
        /// </summary>
        public event _DHtmlctrlEvents_navStartEventHandler navStart { add {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DHtmlctrlEvents_SinkHelper helper = new _DHtmlctrlEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // This helper carries only the navStart delegate.
                helper.m_navStartDelegate = value;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        remove {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int count;
                    count = m_aEventSinkHelpers.Count;
                    {
                        int i;
                        i = 0;
                        for (; (i < count); i = (i + 1)) {
                            _DHtmlctrlEvents_SinkHelper helper = ((_DHtmlctrlEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((helper.m_navStartDelegate != null) 
                                        && helper.m_navStartDelegate.Equals(value))) {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // When the list empties, the same teardown runs here as for the
                                // other events.
                                if ((count <= 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                return;
                            }
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        } }
        
        /// <summary>
        /// Same pattern for navComplete, using the helper's navComplete field.
        /// </summary>
        public event _DHtmlctrlEvents_navCompleteEventHandler navComplete { add {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DHtmlctrlEvents_SinkHelper helper = new _DHtmlctrlEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_navCompleteDelegate = value;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        remove {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int count;
                    count = m_aEventSinkHelpers.Count;
                    {
                        int i;
                        i = 0;
                        for (; (i < count); i = (i + 1)) {
                            _DHtmlctrlEvents_SinkHelper helper = ((_DHtmlctrlEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                            // A null field means the helper was added for another event, and the
                            // loop moves on.
                            if (((helper.m_navCompleteDelegate != null) 
                                        && helper.m_navCompleteDelegate.Equals(value))) {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count <= 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                return;
                            }
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        } }
        
        /// <summary>
        /// Same pattern for haltSpeech, the last of the six events sharing the list and the
        /// connection point.
        /// </summary>
        public event _DHtmlctrlEvents_haltSpeechEventHandler haltSpeech { add {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DHtmlctrlEvents_SinkHelper helper = new _DHtmlctrlEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // This helper carries only the haltSpeech delegate.
                helper.m_haltSpeechDelegate = value;
                m_aEventSinkHelpers.Add(helper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        remove {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int count;
                    count = m_aEventSinkHelpers.Count;
                    {
                        int i;
                        i = 0;
                        for (; (i < count); i = (i + 1)) {
                            _DHtmlctrlEvents_SinkHelper helper = ((_DHtmlctrlEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                            if (((helper.m_haltSpeechDelegate != null) 
                                        && helper.m_haltSpeechDelegate.Equals(value))) {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // The released connection point is looked up again by Init on the
                                // next add of any event.
                                if ((count <= 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                return;
                            }
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        } }
        
        /// <summary>
        ///Constructor used to initialize connection point parent object</summary>
        public _DHtmlctrlEvents_EventProvider(object parent) {
            // The cast queries the parent for the connection-point container interface and throws
            // InvalidCastException if the parent lacks it. No connection point is requested until
            // the first add.
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(parent));
        }
        
        public void Dispose() {
            // Dispose only suppresses finalization; advised sinks stay connected until their
            // handlers are removed.
            System.GC.SuppressFinalize(this);
        }
    }
}
