using System;
using System.Windows;
using System.ComponentModel;
using System.Windows.Interop;
using System.Runtime.InteropServices;
using System.Diagnostics;
using CommonControls;
using Settings;
using Jalnetro.THControls;
using System.Windows.Media;

namespace Jalnetro.AppBar.Wpf
{
	public class ThicknessConverter : System.Windows.Data.IValueConverter
	{
		public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			var thickness = (Thickness)value;
			// Only the top thickness is kept, and the sides and bottom become zero.
			return new Thickness(0, thickness.Top, 0, 0);
		}

		public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// This converter is one-way, so binding back throws.
			throw new NotImplementedException();
		}
	}

	public class WindowBorder
	{
		public FrameworkElement Element { get; private set; }
		public BorderPosition Position { get; private set; }

		public WindowBorder(BorderPosition position, FrameworkElement element)
		{
			if (element == null)
			{
				// A border always has an element.
				throw new ArgumentNullException("element");
			}

			Position = position;
			Element = element;
		}
	}

	public class WPFAppBarWindow : Window
	{
		//Hwnd of the window
		protected IntPtr windowHandle;

		private HwndSource hwndSource;
		//Message ID for aQueryPosition/aSetPosition callbacks.
		private uint CallbackMessageID;
        private bool IsAppbarMode;
        private System.Drawing.Size m_PrevSize;
        private System.Drawing.Point m_PrevLocation;
        private bool initialSet = false;

        // Stores the current edge which the window is docked to
        private AppBarEdges m_Edge = AppBarEdges.Unknown;
        //Stores the window's previous edge, so the window knows what changed in WM_WINDOWPOSCHANGED.
        private AppBarEdges m_PrevEdge = AppBarEdges.Float;
        // Edge that the user wants to dock to
        private AppBarEdges m_ProposedEdge = AppBarEdges.Float;
        private RECT floatAppBarRect;
        protected Boolean isDragging = false;
        private System.Drawing.Point cursorDockPoint;

        // Window that previews the future docking position
        private DockPreviewWindow proposedEdgeWindow;
        
        protected bool IsDragging
        {
            get
            {
                return isDragging;
            }
            set
            {
                if (isDragging != value)
                {
                    isDragging = value;
                }
            }
        }

        public RECT FloatAppBarRect
        {
            get { return floatAppBarRect; }
            set { floatAppBarRect = value; }
        }

        // Identifies the window has mover to a new location and that the app
        // bar should check to if proposed edge window should be displayed
        public event EventHandler WindowPositionOrSizeChanged;

        //Manifest constants
        internal const int WM_ACTIVATE = 0x0006;
        internal const int WM_WINDOWPOSCHANGING = 0x0046;
        internal const int WM_WINDOWPOSCHANGED = 0x0047;
        internal const int WM_NCHITTEST = 0x0084;
        internal const int WM_MOVING = 0x0216;
        internal const int WM_ENTERSIZEMOVE = 0x0231;
        internal const int WM_EXITSIZEMOVE = 0x0232;

        private const int WM_QUERYENDSESSION = 17;
        private const int ENDSESSION_CLOSEAPP = 1;
        private const int WM_ENDSESSION = 22;

        // Distance the cursor may move away from the dock point before the preview is hidden
        private const int dockWindowMargin = 30;

        #region constructor
        public WPFAppBarWindow()
        {
            //Register a message used by the shell to send appbar notifications to us.
            CallbackMessageID = RegisterCallbackMessage();
            // RegisterWindowMessage returns 0 on failure. Without a valid ID, shell notifications
            // could not be recognised.
            if (CallbackMessageID == 0) { throw new Exception("RegisterCallbackMessage failed"); }

            //This will be called after the Window's handle is created, but before the 
            //window is actually shown. Hook the window's message processing here.
            SourceInitialized += new EventHandler(Window_SourceInitialized);
            this.Loaded += (Window_Loaded);
            Closing += new CancelEventHandler(Window_Closing);
            Topmost = true;
        }
        #endregion
        //Finds the window's HWND
        private void Window_SourceInitialized(object sender, EventArgs e)
        {
            //Get this window's HWND
            windowHandle = new WindowInteropHelper(this).Handle;
            hwndSource = HwndSource.FromHwnd(windowHandle);
            hwndSource.AddHook(new HwndSourceHook(WndProc));
        }

        /// <summary>
        ///		hooked to the window message processing via HwndSource.AddHook
        /// </summary>
        /// <param name="hWnd">The hWnd.</param>
        /// <param name="msg">The MSG.</param>
        /// <param name="wParam">The wParam.</param>
        /// <param name="lParam">The lParam.</param>
        /// <param name="handled">Whether the message was handled.</param>
        /// <returns>System.IntPtr.</returns>
        private IntPtr WndProc(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
			//Handle messages...
			System.Windows.Forms.Message message = new System.Windows.Forms.Message();
            message.HWnd = hWnd;
            message.LParam = lParam;
            message.WParam = wParam;
            message.Msg = msg;
            //set the default result to zero
            message.Result = IntPtr.Zero;

            // Appbar handling runs only while docked. Float mode still needs the moving and
            // exit-size-move handling below, which is why those checks sit outside this block.
            if (IsAppbarMode)
            {
                // Edge sets m_PrevEdge equal to m_Edge only as its last step. Until then, shell
                // callbacks, activation and position changes are ignored, so BarResize is not
                // re-entered while the edge is half applied.
                if (SetNewEdgeIsComplete())
                {
                    if (message.Msg == this.CallbackMessageID)
                    {
                        //we got a notification from the system about the app bar, handle it...
                        Trace.WriteLine("***** OnAppBarNotification *****");
                        OnAppbarNotification(ref message);
                    }
                    else if (message.Msg == WM_ACTIVATE)
                    {// The WM_ACTIVATE message is sent when the window is activated or deactivated. We should inform the shell that we are the one.
                        Trace.WriteLine("***** AppbarActivate *****");
                        AppbarActivate();
                    }
                    else if (message.Msg == WM_WINDOWPOSCHANGED)
                    {
                        //this message is sent out when the window is activated, deactivated, or moved
                        //among other things.
                        Trace.WriteLine("***** AppbarWindowPosChanged *****");
                        AppbarWindowPosChanged(message);
                    }
                }
            }
            if (message.Msg == WM_MOVING)
            {
                AppBarWindowOnMoving(ref message);
            }
            if (message.Msg == WM_EXITSIZEMOVE)
            {
                AppBarWindowOnExitSizeMove(message);
            }
            else if (message.Msg == WM_QUERYENDSESSION || message.Msg == WM_ENDSESSION)
            {
                // The message reports a non-zero result, letting the session end without blocking.
                // The hook itself still returns zero and does not set handled.
                message.Result = new IntPtr(1);
            }
            return IntPtr.Zero;
        }

        private bool SetNewEdgeIsComplete()
        {
            return m_PrevEdge == m_Edge;
        }

        private uint RegisterCallbackMessage() 
        {
            // A fresh GUID name makes the message ID unique to this registration.
            return WinApiWrapper.RegisterWindowMessage(Guid.NewGuid().ToString());
		}

        private bool AppbarNew()
        {
			Trace.WriteLine("~~~~ AppbarNew() ~~~~~");
            APPBARDATA abd = new APPBARDATA();
            abd.cbSize = (uint)Marshal.SizeOf(abd);
            abd.hWnd = windowHandle;
            abd.uCallbackMessage = CallbackMessageID;
            
            return WinApiWrapper.SHAppBarMessage((uint)AppBarMessages.New, ref abd) != 0;
		}

        private void AppbarQueryPos(ref RECT appRect)
        {
			Trace.WriteLine("~~~~ AppbarQueryPos() ~~~~~");

            var abd = new APPBARDATA();
            abd.cbSize = (uint)Marshal.SizeOf(abd);
            abd.hWnd = windowHandle;
            abd.uEdge = (uint)m_Edge;
            abd.rc = appRect;
            WinApiWrapper.SHAppBarMessage((uint)AppBarMessages.QueryPos, ref abd);
            appRect = abd.rc;
        }

        private void AppbarSetPos(ref RECT appRect)
        {
			Trace.WriteLine("~~~~ AppbarSetPos() ~~~~~");

            var abd = new APPBARDATA();
            abd.cbSize = (uint)Marshal.SizeOf(abd);
            abd.hWnd = windowHandle;
            abd.uEdge = (uint)m_Edge;
            abd.rc = appRect;
            WinApiWrapper.SHAppBarMessage((uint)AppBarMessages.SetPos, ref abd);
            appRect = abd.rc;
        }

        /// <summary>
        /// Determine the window's edge
        /// </summary>
        private void SizeAppBar()
        {
            Trace.WriteLine("SizeAppBar");

            RECT tempRect = new RECT();

            WinApiWrapper.GetWindowRect((uint)windowHandle, ref tempRect);
            bool sizeChanged = false;
            RECT rc = new RECT();
            System.Windows.Forms.Screen myScreen;
            
            // While dragging, the target screen is the one under the point where the cursor
            // reached an edge. The window itself may still be mostly on another monitor.
            if (isDragging == true)
            {
                myScreen = System.Windows.Forms.Screen.FromPoint(this.cursorDockPoint);
            }
            else
            {
                myScreen = System.Windows.Forms.Screen.FromHandle(this.windowHandle);
            }

            //Determine the window's edge and size it to the working area of the associated screen.
            if (m_Edge == AppBarEdges.Left || m_Edge == AppBarEdges.Right)
            {
                rc.top = myScreen.WorkingArea.Y;
                rc.bottom = myScreen.WorkingArea.Y + myScreen.WorkingArea.Height;
                if (m_Edge == AppBarEdges.Left)
                {
                    rc.left = myScreen.Bounds.X;
                    // A hidden bar reserves a zero-width strip, so other windows can use the whole
                    // edge.
                    if (IsHidden)
                    {
                        rc.right = rc.left;
                    }
                    else
                    {
                        rc.right = myScreen.Bounds.X + this.m_PrevSize.Width;
                    }
                }
                else
                {
                    rc.right = myScreen.Bounds.X + myScreen.Bounds.Width;
                    if (IsHidden)
                    {
                        rc.left = rc.right;
                    }
                    else
                    {
                        rc.left = rc.right - this.m_PrevSize.Width;
                    }
                }
                sizeChanged = rc.Height != tempRect.Height;
            }
            else
            {
                rc.left = myScreen.WorkingArea.X;
                rc.right = myScreen.WorkingArea.X + myScreen.WorkingArea.Width;
                if (m_Edge == AppBarEdges.Top)
                {
                    rc.top = myScreen.Bounds.Y;
                    if (IsHidden)
                    {
                        rc.bottom = rc.top;
                    }
                    else
                    {
                        rc.bottom = myScreen.Bounds.Y + this.m_PrevSize.Height;
                    }
                }
                else
                {
                    rc.bottom = myScreen.Bounds.Y + myScreen.Bounds.Height;
                    if (IsHidden)
                    {
                        rc.top = rc.bottom;
                    }
                    else
                    {
                        rc.top = rc.bottom - this.m_PrevSize.Height;
                    }
                }
                sizeChanged = rc.Width != tempRect.Width;
            }
            //Query the System and finalize our window size
            //This size will be adjusted to fit with any other appbars loaded, and to the current
            //autohide settings
            AppbarQueryPos(ref rc);
            switch (m_Edge)
            {
                case AppBarEdges.Left:
                    if (IsHidden)
                    {
                        rc.right = rc.left;
                    }
                    else
                    {
                        rc.right = rc.left + this.m_PrevSize.Width;
                    }

                    break;
                case AppBarEdges.Right:
                    if (IsHidden)
                    {
                        rc.left = rc.right;
                    }
                    else
                    {
                        rc.left = rc.right - this.m_PrevSize.Width;
                    }
                    break;
                case AppBarEdges.Top:
                    if (IsHidden)
                    {
                        rc.bottom = rc.top;
                    }
                    else
                    {
                        rc.bottom = rc.top + this.m_PrevSize.Height;
                    }
                    break;
                case AppBarEdges.Bottom:
                    if (IsHidden)
                    {
                        rc.top = rc.bottom;
                    }
                    else
                    {
                        rc.top = rc.bottom - this.m_PrevSize.Height;
                    }
                    break;
            }

        	//Pass the final bounding rectangle to the system.
            AppbarSetPos(ref rc);
            int flag = 0;
            // sizeChanged compares only the dimension along the edge. For a left or right bar that
            // is the height, for a top or bottom bar the width.
            if(this.m_PrevEdge != AppBarEdges.Float && !sizeChanged)
            {

                // A window that was already docked and keeps its size is only moved. A window
                // coming from Float must be resized to the docked size, so the size flags are left
                // out.
                flag = 0x0011; // SWP_NOSIZE | SWP_NOACTIVATE
            }
            //Move and size the window according to the information recieved from the system.
            if(m_Edge == AppBarEdges.Right)
            {

                // The shifts below move the docked rectangle outward by the ratio of the current
                // size. With a ratio of 1 and a width of 80, rc moves 80 pixels left, so a
                // right-docked bar sits that far off its reserved slot.
                int RectOffset = (int)(Convert.ToDouble(tempRect.Width) * DockedWidthRatio());
                rc.left -= RectOffset;
                rc.right -= RectOffset;
            }
            else if (m_Edge == AppBarEdges.Bottom)
            {
                int RectOffset = (int)(Convert.ToDouble(tempRect.Height) * DockedHeightRatio());
                rc.top -= RectOffset;
                rc.bottom -= RectOffset;
            }
            WinApiWrapper.SetWindowPos(windowHandle, IntPtr.Zero, rc.left, rc.top, rc.Width, rc.Height, flag);
        }

        public void SetNewFloatingBarLength(int length)
        {
            var appBarWindowHandle = new WindowInteropHelper(this).Handle;
            var screen = System.Windows.Forms.Screen.FromHandle(new WindowInteropHelper(Application.Current.MainWindow).Handle);
            var screenSize = screen.WorkingArea;

            // Get the size of the toolbar
            RECT appBarRect = new RECT();
            WinApiWrapper.GetWindowRect((uint)appBarWindowHandle, ref appBarRect);

            RECT rc = new RECT();

            rc.right = screenSize.Width;
            rc.left = appBarRect.right - length;
            // Only the height of rc is used below. The window is placed at the top of the working
            // area, a third of the way across, and is at least a third of the screen wide. On a
            // 1920 screen, length 400 becomes 640 at x+640.
            rc.top = 0;
            rc.bottom = appBarRect.bottom;
            
            if (screenSize.Width / 3 > length)
            {
                length = screenSize.Width / 3;
            }
            
            WinApiWrapper.MoveWindow((uint)appBarWindowHandle,screenSize.X + screenSize.Width / 3, screenSize.Y, length, rc.Height, true);
		}

        //Removes an appbar that had been added by AppbarNew.
        private bool AppbarRemove()
        {
			Trace.WriteLine("***** AppbarRemove() *****");
            //Supply the fields we really need to set. No others are needed.
            APPBARDATA abd = new APPBARDATA();
            abd.cbSize = (uint)Marshal.SizeOf(abd);
            abd.hWnd = windowHandle;
            return WinApiWrapper.SHAppBarMessage((uint)AppBarMessages.Remove, ref abd) != 0;
        }

        //Tell the appbar service that we are the topmost appbar as possible. 
        //Inform the service that this application is active and should be put on top of other windows.
        //The WM_ACTIVATE message is sent when the window is activated or deactivated. 
        //We should inform the shell that we are the one.
		private void AppbarActivate()
		{
			APPBARDATA abd = new APPBARDATA();
			abd.cbSize = (uint) Marshal.SizeOf(abd);
			abd.hWnd = windowHandle;
			WinApiWrapper.SHAppBarMessage((uint)AppBarMessages.Activate, ref abd);
		}

        private void AppBarWindowOnExitSizeMove(System.Windows.Forms.Message message)
		{
            // Releasing the drag while a preview is shown commits that edge. The preview closes
            // without fading because the window is about to take its place.
            if(m_ProposedEdge != AppBarEdges.Float)
            {
                this.Edge = this.m_ProposedEdge;
                HideProposedEdge(false);
            }

            NotifyWindowSizeOrPositionChanged();
        }

        protected void NotifyWindowSizeOrPositionChanged()
        {
			if (WindowPositionOrSizeChanged != null)
			{
				WindowPositionOrSizeChanged(this, new EventArgs());
			}
		}

        protected void SaveFloatBarWidth()
        {
			// Only a floating, stationary bar saves its width, so docked or mid-drag sizes are
			// never persisted.
			if (!IsDragging && m_Edge == AppBarEdges.Float)
			{
				// Get the size of the toolbar
				RECT rect = new RECT();
				WinApiWrapper.GetWindowRect((uint)windowHandle, ref rect);

                this.floatAppBarRect = rect;
                    
                // Save width to settings
                ApplicationSettings.Instance.AppBar.FloatWidth = rect.Width;
				
			}
		}

        private void AppbarWindowPosChanged(System.Windows.Forms.Message message)
        {
            BarResize();
            APPBARDATA abd = new APPBARDATA();
            abd.cbSize = (uint)Marshal.SizeOf(abd);
            abd.hWnd = this.windowHandle;
            WinApiWrapper.SHAppBarMessage((uint)AppBarMessages.WindowPosChanged, ref abd);

            NotifyWindowSizeOrPositionChanged();
        }

        private void AppBarWindowOnMoving(ref System.Windows.Forms.Message message)
        {
            /*
            * While moving, a docked app bar control is set to floating once the cursor
            * leaves the screen edges; a floating app bar control shows a preview of the
            * screen edge it will dock to when the cursor reaches that edge.
            */

            // while being dragged - this is the main part.
            if (isDragging)
            {
                System.Drawing.Point cursorPos = System.Windows.Forms.Cursor.Position;
                var screen = System.Windows.Forms.Screen.FromPoint(cursorPos);

                if (IsAppbarMode)
                {
                    // The cursor must be off all four outermost pixel rows and columns before
                    // undocking. Exactly on a border it stays docked, so pushing against the edge
                    // does not tear the bar off.
                    if (cursorPos.Y != screen.Bounds.Top)
                    {
                        if (cursorPos.X != screen.Bounds.Left)
                        {
                            if (cursorPos.X != screen.Bounds.Left + screen.Bounds.Width - 1)
                            {
                                if (cursorPos.Y != screen.Bounds.Top + screen.Bounds.Height - 1)
                                {
                                    //Detect if we are currently docked
                                    if(this.Edge != AppBarEdges.Float)
                                    {
                                        AppBarEdges previousEdge = this.Edge;

                                        RECT tempRect = new RECT();
                                        WinApiWrapper.GetWindowRect((uint)windowHandle, ref tempRect);
                                        System.Drawing.Point cursor = System.Windows.Forms.Cursor.Position;

                                        double DockedHeightOffset = DockedHeightRatio();

                                        // These offsets keep the cursor's grab point while the
                                        // window shrinks back to its float size. For a bar that
                                        // was docked bottom or right, they are taken relative to
                                        // the shifted origin, matching the offset applied in
                                        // SizeAppBar.
                                        double TopOffset = (cursor.Y - tempRect.top) ;
                                        if(previousEdge == AppBarEdges.Bottom)
                                        {
                                            TopOffset = (cursor.Y - (tempRect.top + (tempRect.Height * DockedHeightRatio())));
                                        }

                                        double leftOffset = (cursor.X - tempRect.left);
                                        // This is the fraction across the docked width where the
                                        // cursor grabbed. It is used to keep the same relative
                                        // position within the narrower float width.
                                        double widthOffset = leftOffset / tempRect.Width;

                                        if (previousEdge == AppBarEdges.Right)
                                        {
                                            leftOffset = cursor.X - (tempRect.left + (tempRect.Width * DockedWidthRatio()));
                                            widthOffset = leftOffset / ((double)tempRect.Width * DockedWidthRatio());
                                        }

                                        // Setting Float unregisters the appbar and runs
                                        // EdgeChanging. The empty ContextIdle invoke below lets
                                        // pending layout and render work run before the new
                                        // rectangle is read.
                                        this.Edge = AppBarEdges.Float;

                                        Dispatcher.Invoke(new Action(() =>
                                        {

                                        }), System.Windows.Threading.DispatcherPriority.ContextIdle);

                                        WinApiWrapper.GetWindowRect((uint)windowHandle, ref tempRect);

                                        
                                        cursor = System.Windows.Forms.Cursor.Position;
                                        tempRect.top = cursor.Y - Convert.ToInt32(TopOffset);
                                        if(cursor.X > (tempRect.left + floatAppBarRect.Width) && previousEdge != AppBarEdges.Right)
                                        {
                                            tempRect.left = cursor.X - Convert.ToInt32((floatAppBarRect.Width) * widthOffset);
                                        }
                                        else
                                        {
                                            tempRect.left = cursor.X - Convert.ToInt32(leftOffset);
                                        }
                                        tempRect.right = tempRect.left + floatAppBarRect.Width;
                                        
                                        // WM_MOVING carries a RECT pointer in lParam. Writing
                                        // tempRect back there makes Windows drag the window at the
                                        // recomputed float position and size.
                                        WinApiWrapper.RtlMoveMemory(message.LParam, ref tempRect, WinApiWrapper.MarshalSizeOf(tempRect));
                                        message.Result = new IntPtr(0);
                                    }
                                }
                            }
                        }
                    }
                }
                // a proposed edge window is only shown while floating and no proposed edge window is open
                else if (m_ProposedEdge == AppBarEdges.Float && !ProposedEdgeWindowIsOpen())
                {
                    if (cursorPos.Y == screen.Bounds.Top && Edge != AppBarEdges.Top)
                    {
                        SetProposedEdge(AppBarEdges.Top, cursorPos);
                        // The dock point is stored for two uses: the 30-pixel leave margin below
                        // and the screen choice in SizeAppBar.
                        this.cursorDockPoint = cursorPos;
                    }
                    else if (cursorPos.X == screen.Bounds.Left && Edge != AppBarEdges.Left)
                    {
                        SetProposedEdge(AppBarEdges.Left, cursorPos);
                        this.cursorDockPoint = cursorPos;
                    }
                    else if (cursorPos.X == screen.Bounds.Left + screen.Bounds.Width - 1 && Edge != AppBarEdges.Right)
                    {
                        SetProposedEdge(AppBarEdges.Right, cursorPos);
                        this.cursorDockPoint = cursorPos;
                    }
                    else if (cursorPos.Y == screen.Bounds.Top + screen.Bounds.Height - 1 && Edge != AppBarEdges.Bottom)
                    {
                        SetProposedEdge(AppBarEdges.Bottom, cursorPos);
                        this.cursorDockPoint = cursorPos;
                    }
                }
                else if (this.CanDock == true)
                {
                    // the proposed edge window is hidden once the cursor moves away from the dock point
                    if (m_ProposedEdge == AppBarEdges.Top)
                    {
                        if (cursorPos.Y > this.cursorDockPoint.Y + dockWindowMargin || cursorPos.Y < this.cursorDockPoint.Y - dockWindowMargin)
                        {
                            HideProposedEdge();
                        }
                    }
                    else if (m_ProposedEdge == AppBarEdges.Bottom)
                    {
                        if (cursorPos.Y < this.cursorDockPoint.Y - dockWindowMargin || cursorPos.Y > this.cursorDockPoint.Y + dockWindowMargin)
                        {
                            HideProposedEdge();
                        }
                    }
                    else if (m_ProposedEdge == AppBarEdges.Left)
                    {
                        if (cursorPos.X > this.cursorDockPoint.X + dockWindowMargin || cursorPos.X < this.cursorDockPoint.X - dockWindowMargin)
                        {
                            HideProposedEdge();
                        }
                    }
                    else if (m_ProposedEdge == AppBarEdges.Right)
                    {
                        if (cursorPos.X < this.cursorDockPoint.X - dockWindowMargin || cursorPos.X > this.cursorDockPoint.X + dockWindowMargin)
                        {
                            HideProposedEdge();
                        }
                    }
                }
                else
                {
                    // Docking is disabled here, so any proposed edge is cleared.
                    this.m_ProposedEdge = AppBarEdges.Float;
                }
            }

            message.Result = new IntPtr(0);
        }

        public void PreventToolbarDocking()
        {
            this.CanDock = false;
        }


        protected Boolean canDock = true;
        protected Boolean CanDock
        {
            get
            {
                return canDock;
            }
            set
            {
                if (canDock != value)
                {
                    canDock = value;
                }
            }
        }

        protected Boolean IsHidden { get; set; }

        #region Interop

        private AppBarStates AppbarGetTaskbarState()
        {
            var abd = new APPBARDATA();
            abd.cbSize = (uint) Marshal.SizeOf(abd);
            //No interactions with other appbars or the explorer window in this function - mearly checking if the appbar is set to autohide
            var retFlag = WinApiWrapper.SHAppBarMessage((uint) AppBarMessages.GetState, ref abd);
            return (AppBarStates) Convert.ToInt32(retFlag);
        }

        private void AppbarSetTaskbarState(AppBarStates state)
        {
            var abd = new APPBARDATA();
            abd.cbSize = (uint)Marshal.SizeOf(abd);
            abd.lParam = (int)state;
            abd.hWnd = this.windowHandle;
            //AutoHide Settings changed. Redetermine the dimensions of the Appbar.
            WinApiWrapper.SHAppBarMessage((uint)AppBarMessages.SetState, ref abd);
        }
        #endregion

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The initial window rectangle supplies the docked thickness that SizeAppBar uses.
            if (!initialSet)
            {
                RECT tempRect = new RECT();
                WinApiWrapper.GetWindowRect((uint)this.windowHandle, ref tempRect);
                this.m_PrevLocation = new System.Drawing.Point(tempRect.left, tempRect.top);
                this.m_PrevSize = new System.Drawing.Size(tempRect.right - tempRect.left, tempRect.bottom - tempRect.top);
            }
            //Attach/Configure the AppBar to the Current Edge
            Edge = m_Edge;
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            AppbarRemove();
        }

        /// <summary>
        /// Resizes the window to fit in the available space given all the appbar's currently placed.
        /// </summary>
        private void BarResize()
        {
			if (this.IsAppbarMode)
			{
				Trace.WriteLine("BarResize");
				RECT tempRect = new RECT();
				WinApiWrapper.GetWindowRect((uint)this.windowHandle, ref tempRect);

				//Size the Bar, because it could have resized when the system sent the aNotify message.
				//Don't trigger a change until this is called.
				if (this.m_Edge == AppBarEdges.Top || this.m_Edge == AppBarEdges.Bottom)
				{
					m_PrevSize.Height = tempRect.bottom - tempRect.top;
					// The stored thickness is the window size minus its ratio share. With a height
					// of 60 and a ratio of 0.5 this gives 60 - 30 = 30. With the default ratio of
					// 1 the result is 0.
					m_PrevSize.Height -= (int)(Convert.ToDouble(m_PrevSize.Height) * DockedHeightRatio());
				}

				else
				{
					if (m_Edge == AppBarEdges.Left || m_Edge == AppBarEdges.Right)
					{
						m_PrevSize.Width = tempRect.right - tempRect.left;
						// Same ratio reduction as above, applied to the width of a left or right
						// bar.
						m_PrevSize.Width -= (int)(Convert.ToDouble(m_PrevSize.Width) * DockedWidthRatio());
					}
					else
					{
						// Any other edge, including Float, keeps the full measured width.
						m_PrevSize.Width = tempRect.right - tempRect.left;
					}
				}

				SizeAppBar();
			}
		}

        public AppBarEdges Edge
        {
            get
            {
                return m_Edge;
            }

            set
            {
                if (value != m_Edge)
                {
                    //Remember previouse edge
                    m_PrevEdge = m_Edge;
                    m_Edge = value;

					// Leaving Float records the floating rectangle. Undocking later in
					// AppBarWindowOnMoving restores this width.
					if (m_PrevEdge == AppBarEdges.Float)
                    {
                        WinApiWrapper.GetWindowRect((uint)windowHandle, ref floatAppBarRect);
                    }

                    EdgeChanging(m_Edge, m_PrevEdge);

                    // The empty invoke at ContextIdle drains higher-priority dispatcher work, so
                    // that changes made in EdgeChanging take effect before the appbar is
                    // registered or sized.
                    Dispatcher.Invoke(new Action(() =>
                    {

                    }), System.Windows.Threading.DispatcherPriority.ContextIdle);

                    //If the appbar is moved to the float state, remove it from the current 
                    //list of AppBars and reset the style/depth.
                    if (value == AppBarEdges.Float)
                    {
                        IsAppbarMode = false;
                        AppbarRemove();
                    }
                    else //Top, Left, Right, Bottom - register the appbar and set its dimensions.
                    {
                        IsAppbarMode = true;
                        AppbarNew();
                        BarResize();
                    }
                    // Making m_PrevEdge equal m_Edge here re-enables WndProc's appbar handling,
                    // which SetNewEdgeIsComplete checks.
                    m_PrevEdge = m_Edge;
                }
            }
        }

        /// <summary>
        ///		OnAppbarNotification is the main message handler for all incoming messages
        ///		from the system.
        /// </summary>
        /// <param name="msg">The message.</param>
        private void OnAppbarNotification(ref System.Windows.Forms.Message msg)
        {
            //Handle all the window notifications we know about.
            
			AppBarNotifications notification = (AppBarNotifications)msg.WParam;

			switch (notification)
			{
                case AppBarNotifications.PosChanged:
                    this.BarResize();
                    break;
                case AppBarNotifications.WindowActiveChange:
                    // The bar follows the shell's always-on-top state when the active window
                    // changes.
                    if ((((int)this.AppbarGetTaskbarState()) & (int)AppBarStates.AlwaysOnTop) != 0)
                    {
                        this.Topmost = true;
                        BringToFront();
                    }
                    else
                    {
                        this.Topmost = false;
                        SendToBack();
                    }
                    break;
                case AppBarNotifications.FullScreenApp:
                    // A non-zero lParam means a full-screen application opened, so the bar drops
                    // from topmost.
                    if ((int)msg.LParam != 0)
                    {
                        this.Topmost = false;
                        SendToBack();
                    }
                    else
                    {
                        if ((((int)this.AppbarGetTaskbarState()) & (int)AppBarStates.AlwaysOnTop) != 0)
                        {
                            this.Topmost = true;
                            BringToFront();
                        }
                        else
                        {
                            this.Topmost = false;
                            SendToBack();
                        }
                    }
                    break;
                case AppBarNotifications.WindowArrange:
                        // Auto hide has been done so hide toolbar
                        if ((int)msg.LParam != 0)
                        {
                            Visibility = Visibility.Hidden;
                        }
                        else
                        {
                            Visibility = Visibility.Visible;
                        }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// used to bring the window to the top of the z-order (ie, on top of all the other windows)
        /// since the ABN_FULLSCREECNAPP notification seems to want to shove our appbar under the taskbar when the
        /// little start menu thingie pops up (when clicking on the windows 'start' button).
        /// </summary>
        private void BringToFront()
        {
        }

        /// <summary>
        /// used to pop our appbar down to the bottom of the window zorder.
        /// </summary>
        private void SendToBack()
        {
        }

        protected virtual void EdgeChanging(AppBarEdges currentEdge, AppBarEdges previousEdge)
        {

        }

        private void SetProposedEdge(AppBarEdges proposedEdge, System.Drawing.Point cursorDockPoint)
        {
            if (this.CanDock == true)
            {
                this.m_ProposedEdge = proposedEdge;

                // show small window that indicates future docking position
                this.proposedEdgeWindow = new DockPreviewWindow(this.windowHandle,this.m_ProposedEdge, this.DockedWidthRatio(), this.DockedHeightRatio());
                this.proposedEdgeWindow.Show();
                this.proposedEdgeWindow.ShowDockPreview(cursorDockPoint);
            }
        }

        private void HideProposedEdge()
        {
            HideProposedEdge(true);
        }

        private void HideProposedEdge(bool fadeWindow)
        {
            // This must only be called while a preview window exists. proposedEdgeWindow is
            // otherwise null.
            this.m_ProposedEdge = AppBarEdges.Float;
            this.proposedEdgeWindow.Close(fadeWindow);
        }

        private Boolean ProposedEdgeWindowIsOpen()
        {
            return proposedEdgeWindow != null && proposedEdgeWindow.IsVisible;
        }

        protected virtual double DockedHeightRatio()
        {
            return 1;
        }

        protected virtual double DockedWidthRatio()
        {
            return 1;
        }
    }
}
