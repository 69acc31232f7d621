/*
 * Bridges a COM connection point to a .NET event. Each handler added to Error gets its own sink
 * object, advised on the connection point found through the container passed to the constructor.
 * The connection point and sink list are created lazily on the first add and torn down when the
 * last sink is removed, so a later add calls Init again. Add and remove both lock on this
 * instance.
 */
namespace ExcelVB
{
    internal sealed partial class __GetCellContent_EventProvider : ExcelVB.__GetCellContent_Event, System.IDisposable
    {
        /// <summary>
        /// Supplied by the constructor and read only by Init to look up the connection point.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer
            m_ConnectionPointContainer;

        /// <summary>
        /// Holds one sink per added handler, in add order; it is null before the first add and
        /// after the last removal.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        private System.Runtime.InteropServices.ComTypes.IConnectionPoint
            m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for the event interface identified by the GUID below and
        /// starts an empty sink list; add calls it whenever m_ConnectionPoint is null.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            System.Guid tmp = new System.Guid(new System.Byte[] {
                    ((System.Byte)(9)),
                    ((System.Byte)(223)),
                    ((System.Byte)(27)),
                    ((System.Byte)(133)),
                    ((System.Byte)(186)),
                    ((System.Byte)(206)),
                    ((System.Byte)(241)),
                    ((System.Byte)(66)),
                    ((System.Byte)(129)),
                    ((System.Byte)(38)),
                    ((System.Byte)(1)),
                    ((System.Byte)(218)),
                    ((System.Byte)(178)),
                    ((System.Byte)(61)),
                    ((System.Byte)(37)),
                    ((System.Byte)(97))});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out tempConnectionPoint);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(tempConnectionPoint));
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public event ExcelVB.__GetCellContent_ErrorEventHandler Error { add
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                // Each add advises a fresh sink, so adding the same delegate twice yields two
                // sinks with separate cookies.
                ExcelVB.__GetCellContent_SinkHelper temp = new ExcelVB.__GetCellContent_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(temp, out cookie);
                // The cookie is kept so that remove can pass it to Unadvise.
                temp.m_dwCookie = cookie;
                temp.m_ErrorDelegate = value;
                this.m_aEventSinkHelpers.Add(temp);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        remove
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Removing when nothing was added, or after every sink was removed, does nothing.
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < count); i = (i + 1))
                    {
                        ExcelVB.__GetCellContent_SinkHelper helper =
                                    ((ExcelVB.__GetCellContent_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Only the first sink whose delegate equals value is removed; a value that
                        // matches no sink leaves everything as it is.
                        if (((helper.m_ErrorDelegate != null)
                                    && helper.m_ErrorDelegate.Equals(value)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // count is the size before removal, so a count of 1 means the last
                            // sink just went away; the connection point is then released and both
                            // fields are cleared, and the loop ends because i becomes 1.
                            if ((count > 1))
                            {
                                break;
                            }
                            else
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        } }

        public __GetCellContent_EventProvider(object pInterface)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(pInterface));
        }

        /// <summary>
        /// Invokes the Finalize method declared on object through reflection, then suppresses
        /// finalization of this instance.
        /// </summary>
        public void Dispose()
        {
            typeof(object).GetMethod("Finalize",
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
}
