/*
 * Connects .NET event handlers to a COM connection point. The constructor stores a container
 * object, and the first handler added asks that container for one connection point, chosen by a
 * fixed interface GUID. Each add creates a new sink helper, advises it on the connection point,
 * stores the returned cookie and the delegate in that helper, and keeps the helper in a list. Each
 * remove finds the first helper holding an equal delegate of the same kind and unadvises it by
 * cookie. When the last helper goes, the connection point is released, so a later add looks it up
 * again. Every add and remove locks on the provider instance.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Reflection;
using System.Threading;
namespace PREDENGINELib
{
	[ClassInterface(ClassInterfaceType.None)]
	internal sealed partial class _DPredengineEvents_EventProvider : _DPredengineEvents_Event, IDisposable
	{
		/// <summary>
		/// Set once by the constructor; Init asks it for the connection point.
		/// </summary>
		private UCOMIConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds one sink helper per added handler; it is null before the first add and after the
		/// last remove, in step with m_ConnectionPoint.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		private UCOMIConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Called only under the lock while m_ConnectionPoint is null; it starts a fresh empty
		/// helper list.
		/// </summary>
		private void Init()
		{
			UCOMIConnectionPoint pp = null;
			Guid tmp = new Guid(new byte[]
			{
				0xf4,
				0xc1,
				0x55,
				0x89,
				0x11,
				0xe1,
				0x59,
				0x4f,
				0xa1,
				0xe9,
				0xce,
				0x4e,
				0x42,
				0x31,
				0x80,
				0x57
			});
			// The GUID names the outgoing interface whose connection point is requested from the
			// container.
			this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pp);
			this.m_ConnectionPoint = (UCOMIConnectionPoint)pp;
			this.m_aEventSinkHelpers = new ArrayList();
		}
		public void add_spellcheck(_DPredengineEvents_spellcheckEventHandler h)
		{
			// Locking on this provider keeps concurrent adds and removes from interleaving their
			// changes to the list and the connection point.
			Monitor.Enter(this);
			try
			{
				// Null both before first use and after the last handler was removed, so Init
				// recreates the connection point and the list.
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				// Each handler gets its own helper and its own Advise call, so adding the same
				// delegate twice gives two separate subscriptions.
				_DPredengineEvents_SinkHelper _DPredengineEvents_SinkHelper = new _DPredengineEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise((_DPredengineEvents_SinkHelper)_DPredengineEvents_SinkHelper, out dwCookie);
				// Unadvise needs this cookie later to detach the helper.
				_DPredengineEvents_SinkHelper.m_dwCookie = dwCookie;
				_DPredengineEvents_SinkHelper.m_spellcheckDelegate = h;
				this.m_aEventSinkHelpers.Add(_DPredengineEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		public void remove_spellcheck(_DPredengineEvents_spellcheckEventHandler h)
		{
			Monitor.Enter(this);
			try
			{
				// Null when nothing was added or every handler was already removed, so the removal
				// does nothing.
				if (this.m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = this.m_aEventSinkHelpers.Count;
				int i = 0;
				if (0 < count)
				{
					while (true)
					{
						_DPredengineEvents_SinkHelper _DPredengineEvents_SinkHelper = (_DPredengineEvents_SinkHelper)this.m_aEventSinkHelpers[i];
						bool isMatch;
						// Helpers created for other events leave this field null and never match.
						if (_DPredengineEvents_SinkHelper.m_spellcheckDelegate != null)
						{
							isMatch = _DPredengineEvents_SinkHelper.m_spellcheckDelegate.Equals(h);
						}
						else
						{
							isMatch = false;
						}
						if (isMatch)
						{
							// Only the first matching helper is removed; the loop then leaves
							// through the break below.
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(_DPredengineEvents_SinkHelper.m_dwCookie);
							// count was read before RemoveAt, so 1 means the list is now empty.
							// For example, one handler is added and then removed: count is 1, so
							// the connection point is released and both fields go back to null.
							if (count <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
						}
						else
						{
							// When there is no match, the loop moves to the next helper and stops
							// once all entries are checked; with count 3 it ends when i reaches 3.
							i++;
							if (i >= count)
							{
								break;
							}
							continue;
						}
						break;
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Works like add_spellcheck but stores the delegate in the helper's buildProgress slot.
		/// </summary>
		public void add_buildProgress(_DPredengineEvents_buildProgressEventHandler h)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				_DPredengineEvents_SinkHelper _DPredengineEvents_SinkHelper = new _DPredengineEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise((_DPredengineEvents_SinkHelper)_DPredengineEvents_SinkHelper, out dwCookie);
				_DPredengineEvents_SinkHelper.m_dwCookie = dwCookie;
				_DPredengineEvents_SinkHelper.m_buildProgressDelegate = h;
				this.m_aEventSinkHelpers.Add(_DPredengineEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Uses the same matching and teardown as remove_spellcheck, comparing only the
		/// buildProgress delegates.
		/// </summary>
		public void remove_buildProgress(_DPredengineEvents_buildProgressEventHandler h)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = this.m_aEventSinkHelpers.Count;
				int i = 0;
				if (0 < count)
				{
					while (true)
					{
						_DPredengineEvents_SinkHelper _DPredengineEvents_SinkHelper = (_DPredengineEvents_SinkHelper)this.m_aEventSinkHelpers[i];
						bool isMatch;
						if (_DPredengineEvents_SinkHelper.m_buildProgressDelegate != null)
						{
							isMatch = _DPredengineEvents_SinkHelper.m_buildProgressDelegate.Equals(h);
						}
						else
						{
							isMatch = false;
						}
						if (isMatch)
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(_DPredengineEvents_SinkHelper.m_dwCookie);
							if (count <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
						}
						else
						{
							i++;
							if (i >= count)
							{
								break;
							}
							continue;
						}
						break;
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Works like add_spellcheck but stores the delegate in the helper's progress slot.
		/// </summary>
		public void add_progress(_DPredengineEvents_progressEventHandler h)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				_DPredengineEvents_SinkHelper _DPredengineEvents_SinkHelper = new _DPredengineEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise((_DPredengineEvents_SinkHelper)_DPredengineEvents_SinkHelper, out dwCookie);
				_DPredengineEvents_SinkHelper.m_dwCookie = dwCookie;
				_DPredengineEvents_SinkHelper.m_progressDelegate = h;
				this.m_aEventSinkHelpers.Add(_DPredengineEvents_SinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Uses the same matching and teardown as remove_spellcheck, comparing only the progress
		/// delegates.
		/// </summary>
		public void remove_progress(_DPredengineEvents_progressEventHandler h)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = this.m_aEventSinkHelpers.Count;
				int i = 0;
				if (0 < count)
				{
					while (true)
					{
						_DPredengineEvents_SinkHelper _DPredengineEvents_SinkHelper = (_DPredengineEvents_SinkHelper)this.m_aEventSinkHelpers[i];
						bool isMatch;
						if (_DPredengineEvents_SinkHelper.m_progressDelegate != null)
						{
							isMatch = _DPredengineEvents_SinkHelper.m_progressDelegate.Equals(h);
						}
						else
						{
							isMatch = false;
						}
						if (isMatch)
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(_DPredengineEvents_SinkHelper.m_dwCookie);
							if (count <= 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
						}
						else
						{
							i++;
							if (i >= count)
							{
								break;
							}
							continue;
						}
						break;
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// The cast throws unless the container implements UCOMIConnectionPointContainer. No
		/// connection point is requested until the first add.
		/// </summary>
		public _DPredengineEvents_EventProvider(object container)
		{
			this.m_ConnectionPointContainer = (UCOMIConnectionPointContainer)container;
		}
		public void Dispose()
		{
			// Invokes Finalize through reflection, then tells the garbage collector not to call
			// the finalizer again for this instance.
			typeof(_DPredengineEvents_EventProvider).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}
}
