namespace FactFinderWizard2
{
	/// <summary>
	/// Connects the wizard's events: each added handler gets its own sink helper, advised on the
	/// __clsFactFinderWizard2 connection point, which is looked up on the first add and released
	/// when the last sink is removed.
	/// </summary>
	internal sealed class __clsFactFinderWizard2_EventProvider : __clsFactFinderWizard2_Event, System.IDisposable
	{
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
			// IID of __clsFactFinderWizard2, in Guid(byte[]) order.
			System.Guid tmp = new System.Guid(new byte[] { 26, 8, 18, 245, 162, 247, 139, 70, 143, 89, 171, 97, 72, 182, 207, 61 });
			m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out tempConnectionPoint);
			m_ConnectionPoint = tempConnectionPoint;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		private __clsFactFinderWizard2_SinkHelper Advise()
		{
			if (m_ConnectionPoint == null)
			{
				Init();
			}
			__clsFactFinderWizard2_SinkHelper helper = new __clsFactFinderWizard2_SinkHelper();
			int cookie = 0;
			m_ConnectionPoint.Advise(helper, out cookie);
			helper.m_dwCookie = cookie;
			m_aEventSinkHelpers.Add(helper);
			return helper;
		}

		private void Unadvise(int i)
		{
			__clsFactFinderWizard2_SinkHelper helper = (__clsFactFinderWizard2_SinkHelper)m_aEventSinkHelpers[i];
			m_aEventSinkHelpers.RemoveAt(i);
			m_ConnectionPoint.Unadvise(helper.m_dwCookie);
			if (m_aEventSinkHelpers.Count == 0)
			{
				System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
				m_ConnectionPoint = null;
				m_aEventSinkHelpers = null;
			}
		}

		public event __clsFactFinderWizard2_ShowMessageBoxEventHandler ShowMessageBox
		{
			add { lock (this) { Advise().m_ShowMessageBoxDelegate = value; } }
			remove
			{
				lock (this)
				{
					for (int i = 0; m_aEventSinkHelpers != null && i < m_aEventSinkHelpers.Count; i++)
					{
						System.Delegate d = ((__clsFactFinderWizard2_SinkHelper)m_aEventSinkHelpers[i]).m_ShowMessageBoxDelegate;
						if (d != null && d.Equals(value))
						{
							Unadvise(i);
							break;
						}
					}
				}
			}
		}

		public event __clsFactFinderWizard2_AddNewEntryEventHandler AddNewEntry
		{
			add { lock (this) { Advise().m_AddNewEntryDelegate = value; } }
			remove
			{
				lock (this)
				{
					for (int i = 0; m_aEventSinkHelpers != null && i < m_aEventSinkHelpers.Count; i++)
					{
						System.Delegate d = ((__clsFactFinderWizard2_SinkHelper)m_aEventSinkHelpers[i]).m_AddNewEntryDelegate;
						if (d != null && d.Equals(value))
						{
							Unadvise(i);
							break;
						}
					}
				}
			}
		}

		public event __clsFactFinderWizard2_ErrorEventHandler Error
		{
			add { lock (this) { Advise().m_ErrorDelegate = value; } }
			remove
			{
				lock (this)
				{
					for (int i = 0; m_aEventSinkHelpers != null && i < m_aEventSinkHelpers.Count; i++)
					{
						System.Delegate d = ((__clsFactFinderWizard2_SinkHelper)m_aEventSinkHelpers[i]).m_ErrorDelegate;
						if (d != null && d.Equals(value))
						{
							Unadvise(i);
							break;
						}
					}
				}
			}
		}

		public __clsFactFinderWizard2_EventProvider(object container)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
		}

		/// <summary>
		/// Dispose only suppresses finalization; advised sinks stay connected until their handlers
		/// are removed.
		/// </summary>
		public void Dispose()
		{
			System.GC.SuppressFinalize(this);
		}
	}
}
