/*
 * Connects .NET event handlers to a COM object's connection point for six events: stop, ocxError,
 * pageStatus, htmlCantCope, textHasChanged and htmlComplete. The constructor only stores the
 * source as an IConnectionPointContainer; Init finds the connection point and creates the helper
 * list lazily, on the first add after construction or after the last removal. Each add advises a
 * new sink helper carrying one delegate and its cookie, and keeps the helper in one list shared by
 * all six events. Each remove unadvises the first matching helper, and when it was the only helper
 * it releases the connection point and drops the list. All adds and removes lock on this instance.
 */
namespace TEXTCONTROLLib
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    // This class exposes the public methods used in the connectable
    // object protocol for the _DTextcontrolEvents events.
    internal sealed class _DTextcontrolEvents_EventProvider : _DTextcontrolEvents_Event, IDisposable
    {

        /// <summary>
        /// Source object's container, set once by the constructor and used by Init to look up the
        /// connection point.
        /// </summary>
        IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per added handler across all six events; null before the first add
        /// and again after the last helper is removed.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Shared connection point for every event; null means Init must run before the next
        /// Advise.
        /// </summary>
        IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Callers must hold the lock; both the add accessors that call this run inside lock
        /// (this).
        /// </summary>
        private void Init()
        {
            IConnectionPoint tmpConnectionPoint = null;

            // Interface ID of the event interface the connection point is looked up by.
            Guid tmpIID = new Guid(0x8033e9e7, 0xb39c, 0x4550, 0x86, 0x5b, 0xc6, 0xbb, 0xdb, 0x41, 0x17, 0x16);
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);

            m_ConnectionPoint = (IConnectionPoint)tmpConnectionPoint;
            // A new, empty list replaces any earlier one, so helpers never survive a release and
            // reinitialization.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Subscribing with the same handler twice advises two helpers, and each later remove takes
        /// out only one of them.
        /// </summary>
        public event _DTextcontrolEvents_stopEventHandler stop { add
        {
            lock (this)
            {
                // Covers both the first subscription and the first one after the connection point
                // was released by a remove.
                if (m_ConnectionPoint == null)
                    Init();

                _DTextcontrolEvents_SinkHelper tmpSinkHelper = new _DTextcontrolEvents_SinkHelper();
                int tmpCookie;
                // Advise runs before the helper is stored, so if it throws, nothing is added to
                // the list and the handler stays unsubscribed.
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                // The cookie is the only key Unadvise accepts, so it must be kept with the helper
                // for the later remove.
                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Only this event's delegate is set; the helper's other delegate fields stay null,
                // which is what lets the other events' removes skip it.
                tmpSinkHelper.m_stopDelegate = value;

                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        // Matching uses Equals on delegates, so a handler built from the same method and target as
        // the added one is found even if it is a different delegate instance.
        remove
        {
            lock (this)
            {
                // A remove with no prior add, or after everything was released, returns without
                // touching COM.
                if (m_aEventSinkHelpers == null) return;
                // This is the count before removal; it decides below whether the removed helper
                // was the last one of any event.
                int tmpSize = m_aEventSinkHelpers.Count;

                for (int i = 0; i < tmpSize; i++)
                {
                    _DTextcontrolEvents_SinkHelper tmpSinkHelper = (_DTextcontrolEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // The null check skips helpers that belong to other events, since their field
                    // for this event was never set.
                    if (tmpSinkHelper.m_stopDelegate != null &&
                         tmpSinkHelper.m_stopDelegate.Equals(value))
                    {
                        // The list entry is removed before Unadvise, so if Unadvise throws, the
                        // helper is already gone from the list.
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);

                        // For example, with a stop helper and an ocxError helper listed, tmpSize
                        // is 2 and the connection point stays for the remaining handler; with only
                        // one helper, tmpSize is 1 and the code falls through to release.
                        if (tmpSize > 1)
                            break;

                        // Releasing and nulling both fields puts the object back in its
                        // constructed state, so the next add calls Init again.
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                        // Breaking right after RemoveAt keeps the loop from indexing past the
                        // shrunken list.
                        break;
                    }
                }
            }
        } }
        /// <summary>
        /// Same add and remove pattern as stop, working on the helper's ocxError delegate field.
        /// </summary>
        public event _DTextcontrolEvents_ocxErrorEventHandler ocxError { add
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                _DTextcontrolEvents_SinkHelper tmpSinkHelper = new _DTextcontrolEvents_SinkHelper();
                int tmpCookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_ocxErrorDelegate = value;

                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        remove
        {
            lock (this)
            {
                // Also returns when a handler of any other event was the last one removed, since
                // that removal drops the shared list.
                if (m_aEventSinkHelpers == null) return;
                int tmpSize = m_aEventSinkHelpers.Count;

                for (int i = 0; i < tmpSize; i++)
                {
                    _DTextcontrolEvents_SinkHelper tmpSinkHelper = (_DTextcontrolEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if (tmpSinkHelper.m_ocxErrorDelegate != null &&
                         tmpSinkHelper.m_ocxErrorDelegate.Equals(value))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);

                        if (tmpSize > 1)
                            break;

                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
        } }
        /// <summary>
        /// Same pattern as stop, working on the helper's pageStatus delegate field.
        /// </summary>
        public event _DTextcontrolEvents_pageStatusEventHandler pageStatus { add
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                _DTextcontrolEvents_SinkHelper tmpSinkHelper = new _DTextcontrolEvents_SinkHelper();
                int tmpCookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_pageStatusDelegate = value;

                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        remove
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null) return;
                int tmpSize = m_aEventSinkHelpers.Count;

                for (int i = 0; i < tmpSize; i++)
                {
                    _DTextcontrolEvents_SinkHelper tmpSinkHelper = (_DTextcontrolEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if (tmpSinkHelper.m_pageStatusDelegate != null &&
                         tmpSinkHelper.m_pageStatusDelegate.Equals(value))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);

                        // The count includes helpers of every event, so the connection point stays
                        // as long as any of the six events still has a handler.
                        if (tmpSize > 1)
                            break;

                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
        } }
        /// <summary>
        /// Same pattern as stop, working on the helper's htmlCantCope delegate field.
        /// </summary>
        public event _DTextcontrolEvents_htmlCantCopeEventHandler htmlCantCope { add
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                _DTextcontrolEvents_SinkHelper tmpSinkHelper = new _DTextcontrolEvents_SinkHelper();
                int tmpCookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_htmlCantCopeDelegate = value;

                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        remove
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null) return;
                int tmpSize = m_aEventSinkHelpers.Count;

                for (int i = 0; i < tmpSize; i++)
                {
                    _DTextcontrolEvents_SinkHelper tmpSinkHelper = (_DTextcontrolEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if (tmpSinkHelper.m_htmlCantCopeDelegate != null &&
                         tmpSinkHelper.m_htmlCantCopeDelegate.Equals(value))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);

                        if (tmpSize > 1)
                            break;

                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
        } }
        /// <summary>
        /// Same pattern as stop, working on the helper's textHasChanged delegate field.
        /// </summary>
        public event _DTextcontrolEvents_textHasChangedEventHandler textHasChanged { add
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                _DTextcontrolEvents_SinkHelper tmpSinkHelper = new _DTextcontrolEvents_SinkHelper();
                int tmpCookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_textHasChangedDelegate = value;

                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        remove
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null) return;
                int tmpSize = m_aEventSinkHelpers.Count;

                for (int i = 0; i < tmpSize; i++)
                {
                    _DTextcontrolEvents_SinkHelper tmpSinkHelper = (_DTextcontrolEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if (tmpSinkHelper.m_textHasChangedDelegate != null &&
                         tmpSinkHelper.m_textHasChangedDelegate.Equals(value))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);

                        if (tmpSize > 1)
                            break;

                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
        } }
        /// <summary>
        /// Same pattern as stop, working on the helper's htmlComplete delegate field.
        /// </summary>
        public event _DTextcontrolEvents_htmlCompleteEventHandler htmlComplete { add
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                _DTextcontrolEvents_SinkHelper tmpSinkHelper = new _DTextcontrolEvents_SinkHelper();
                int tmpCookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_htmlCompleteDelegate = value;

                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        remove
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null) return;
                int tmpSize = m_aEventSinkHelpers.Count;

                for (int i = 0; i < tmpSize; i++)
                {
                    _DTextcontrolEvents_SinkHelper tmpSinkHelper = (_DTextcontrolEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if (tmpSinkHelper.m_htmlCompleteDelegate != null &&
                         tmpSinkHelper.m_htmlCompleteDelegate.Equals(value))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);

                        if (tmpSize > 1)
                            break;

                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
        } }

        /// <summary>
        /// The cast throws InvalidCastException at construction if the source is not a connection
        /// point container; no COM call is made until the first add.
        /// </summary>
        public _DTextcontrolEvents_EventProvider(Object EventSource)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)EventSource;
        }

        /// <summary>
        /// Only suppresses finalization; it does not unadvise helpers or release the connection
        /// point, which happens only when the last handler is removed.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

    }
}
