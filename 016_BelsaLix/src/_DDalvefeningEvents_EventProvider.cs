/*
 * Bridges .NET event subscriptions to a COM connection point. Each event's add accessor finds the
 * connection point on the container passed to the constructor if none is held yet. It then creates
 * a sink helper holding the subscriber's delegate, advises it, and records the returned cookie.
 * Each remove accessor searches the shared helper list for the matching delegate and unadvises it
 * by its cookie. If the list held only that helper, the connection point is released and the list
 * dropped, so the next add starts over through Init. All four events share one connection point
 * and one helper list, guarded by locking the provider instance.
 */
namespace BelsaLix
{
	using System.Runtime.InteropServices;
	using System;

	internal sealed partial class _DDalvefeningEvents_EventProvider : BelsaLix._DDalvefeningEvents_Event, IDisposable
	{
		/// <summary>
		/// Container given to the constructor; Init asks it for the connection point whenever
		/// subscription starts from nothing.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// One sink helper per subscription, in the order added, each carrying one delegate and the
		/// cookie from its Advise call; null before the first add and after the last matching
		/// remove.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Looks up the connection point by the interface GUID built below and starts a fresh,
		/// empty helper list; called from the add accessors while m_ConnectionPoint is null.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
			System.Guid tmpGuid = new System.Guid(new byte[] {
																 0x9f,
																 0x3f,
																 0xa5,
																 180,
																 120,
																 0xc4,
																 30,
																 0x41,
																 0x8f,
																 0x52,
																 0x2b,
																 0xda,
																 0x87,
																 50,
																 0x8e,
																 0xda});
			// The connection point returned here becomes the shared m_ConnectionPoint used by
			// every Advise and Unadvise.
			m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out tempConnectionPoint);
			m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(tempConnectionPoint));
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		
		/// <summary>
		/// Each add makes its own helper and Advise call, so adding the same delegate twice yields
		/// two cookies and two list entries.
		/// </summary>
		public event _DDalvefeningEvents_ocxErrorEventHandler ocxError { add
		{
			lock (this)
			{
				// The first add, or the first add after the last helper was removed, runs Init.
				if (m_ConnectionPoint == null)
					Init();
				_DDalvefeningEvents_SinkHelper helper = new _DDalvefeningEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				// The cookie stays on the helper because Unadvise later needs it to cancel exactly
				// this subscription.
				helper.m_dwCookie = cookie;
				helper.m_ocxErrorDelegate = value;
				m_aEventSinkHelpers.Add(helper);
			}
		}
		
		remove
		{
			lock (this)
			{
				// A null list means nothing is subscribed, so removal does nothing.
				if (m_aEventSinkHelpers != null)
				{
					int helperCounter = m_aEventSinkHelpers.Count;
					int helperCounter2 = 0;
					if (0 < helperCounter)
					{
						// Linear scan from index 0 that removes only the first matching helper and
						// then stops; with three helpers and a match at index 1, index 0 is
						// checked, index 1 is removed and unadvised, and index 2 is never visited.
						while (true)
						{
							_DDalvefeningEvents_SinkHelper helper = ((_DDalvefeningEvents_SinkHelper)(m_aEventSinkHelpers[helperCounter2]));
							// Helpers created for other events have this delegate field null, so
							// they are skipped.
							if ((helper.m_ocxErrorDelegate != null) && helper.m_ocxErrorDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(helperCounter2);
								m_ConnectionPoint.Unadvise(helper.m_dwCookie);
								// helperCounter is the count taken before RemoveAt, so 1 means the
								// list is now empty; the connection point is released and both
								// fields cleared so Init runs again on the next add.
								if (helperCounter <= 1)
								{
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							helperCounter2 = (helperCounter2 + 1);
							// Reaching the end without a match leaves the list and connection
							// point unchanged.
							if (helperCounter2 >= helperCounter)
								break;
						}
					}
				}
			}
		} }
		
		/// <summary>
		/// Same add and remove pattern as ocxError, using the helper's bgSpellComplete delegate
		/// field.
		/// </summary>
		public event _DDalvefeningEvents_bgSpellCompleteEventHandler bgSpellComplete { add
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				_DDalvefeningEvents_SinkHelper helper = new _DDalvefeningEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_bgSpellCompleteDelegate = value;
				m_aEventSinkHelpers.Add(helper);
			}
		}
		
		remove
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int helperCounter = m_aEventSinkHelpers.Count;
					int helperCounter2 = 0;
					if (0 < helperCounter)
					{
						while (true)
						{
							_DDalvefeningEvents_SinkHelper helper = ((_DDalvefeningEvents_SinkHelper)(m_aEventSinkHelpers[helperCounter2]));
							if ((helper.m_bgSpellCompleteDelegate != null) && helper.m_bgSpellCompleteDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(helperCounter2);
								m_ConnectionPoint.Unadvise(helper.m_dwCookie);
								if (helperCounter <= 1)
								{
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							helperCounter2 = (helperCounter2 + 1);
							if (helperCounter2 >= helperCounter)
								break;
						}
					}
				}
			}
		} }
		
		/// <summary>
		/// Same pattern again, using the helper's resuggestComplete delegate field.
		/// </summary>
		public event _DDalvefeningEvents_resuggestCompleteEventHandler resuggestComplete { add
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				_DDalvefeningEvents_SinkHelper helper = new _DDalvefeningEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_resuggestCompleteDelegate = value;
				m_aEventSinkHelpers.Add(helper);
			}
		}
		
		remove
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int helperCounter = m_aEventSinkHelpers.Count;
					int helperCounter2 = 0;
					if (0 < helperCounter)
					{
						while (true)
						{
							_DDalvefeningEvents_SinkHelper helper = ((_DDalvefeningEvents_SinkHelper)(m_aEventSinkHelpers[helperCounter2]));
							if ((helper.m_resuggestCompleteDelegate != null) && helper.m_resuggestCompleteDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(helperCounter2);
								m_ConnectionPoint.Unadvise(helper.m_dwCookie);
								if (helperCounter <= 1)
								{
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							helperCounter2 = (helperCounter2 + 1);
							if (helperCounter2 >= helperCounter)
								break;
						}
					}
				}
			}
		} }
		
		/// <summary>
		/// Same pattern again, using the helper's debugMsg delegate field.
		/// </summary>
		public event _DDalvefeningEvents_debugMsgEventHandler debugMsg { add
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
					Init();
				_DDalvefeningEvents_SinkHelper helper = new _DDalvefeningEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_debugMsgDelegate = value;
				m_aEventSinkHelpers.Add(helper);
			}
		}
		
		remove
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int helperCounter = m_aEventSinkHelpers.Count;
					int helperCounter2 = 0;
					if (0 < helperCounter)
					{
						while (true)
						{
							_DDalvefeningEvents_SinkHelper helper = ((_DDalvefeningEvents_SinkHelper)(m_aEventSinkHelpers[helperCounter2]));
							if ((helper.m_debugMsgDelegate != null) && helper.m_debugMsgDelegate.Equals(value))
							{
								m_aEventSinkHelpers.RemoveAt(helperCounter2);
								m_ConnectionPoint.Unadvise(helper.m_dwCookie);
								if (helperCounter <= 1)
								{
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							helperCounter2 = (helperCounter2 + 1);
							if (helperCounter2 >= helperCounter)
								break;
						}
					}
				}
			}
		} }
		
		/// <summary>
		/// Only stores the container cast to IConnectionPointContainer, which throws if the object
		/// lacks that interface; no connection point is looked up until a handler is added.
		/// </summary>
		public _DDalvefeningEvents_EventProvider(object connectionPointContainer_in)
		{
			this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(connectionPointContainer_in));
		}
		
		public void Dispose()
		{
			// Only suppresses finalization; subscriptions end through the remove accessors.
			System.GC.SuppressFinalize(this);
		}
	}
}
