/*
 * Shows a preview of where an appbar window would dock, on the screen under the cursor.
 * ShowDockPreview builds a rectangle along the proposed edge and lets the shell adjust it with an
 * appbar position query. It then moves this window to the adjusted rectangle and hands off to the
 * animation. The animation restarts the window at the cursor point, collapsed along the edge, and
 * grows it back out. Closing is cancelled once so the window can fade out, unless Close(false)
 * skips the fade.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.ComponentModel;
using Prism;
using Settings;
using CommonControls;
using Prism.Regions;
using Prism.Modularity;
using System.Runtime.InteropServices;
using System.Drawing;

namespace Jalnetro.AppBar.Wpf
{

	public partial class DockPreviewWindow : System.Windows.Window
	{
		/// <summary>
		/// Handle of the appbar window; its rectangle sets the preview thickness and it is named in
		/// the shell query.
		/// </summary>
		IntPtr windowHandle;
		AppBarEdges m_Edge;
		/// <summary>
		/// The preview thickness is the appbar window height times (1 - dockedHeightRatio).
		/// </summary>
		double dockedWidthRatio, dockedHeightRatio;
		/// <summary>
		/// False means the next Closing event cancels itself and starts a fade; true lets the close
		/// go through.
		/// </summary>
		bool windowFadeComplete;

		public DockPreviewWindow( IntPtr appbarWindowHandle, AppBarEdges proposedEdge, double dockedWidthRatio, double dockedHeightRatio )
		{
			this.InitializeComponent();

			windowHandle = appbarWindowHandle;
			m_Edge = proposedEdge;
			// Starts invisible so nothing shows before positioning;
			// AnimateDockPreviewWindowDisplay sets it to 1.
			this.Opacity = 0;
			this.dockedWidthRatio = dockedWidthRatio;
			this.dockedHeightRatio = dockedHeightRatio;
		}

		public void ShowDockPreview( System.Drawing.Point cursorDockPoint )
		{
			RECT workRect = new RECT();

			WinApiWrapper.GetWindowRect( (uint)windowHandle, ref workRect );

			RECT proposedWindowPos = new RECT();

			// The screen comes from the live cursor position, not from cursorDockPoint.
			System.Windows.Forms.Screen s = System.Windows.Forms.Screen.FromPoint( System.Windows.Forms.Cursor.Position );

			if ( ( m_Edge == AppBarEdges.Left ) || ( m_Edge == AppBarEdges.Right ) )
			{
				proposedWindowPos.top = s.WorkingArea.Y;
				proposedWindowPos.bottom = s.WorkingArea.Y + s.WorkingArea.Height;

				if ( m_Edge == AppBarEdges.Left )
				{
					proposedWindowPos.left = s.WorkingArea.X;
					// Example: a window height of 400 and a ratio of 0.75 give a 100-pixel strip
					// from the working area's left edge.
					proposedWindowPos.right = s.WorkingArea.X + (int)( Convert.ToDouble( workRect.Height ) * ( 1 - dockedHeightRatio ) );
				}
				else
				{
					proposedWindowPos.right = s.WorkingArea.X + s.WorkingArea.Width;
					// The right side is pinned to the working area's right edge, and the thickness
					// is subtracted from it.
					proposedWindowPos.left = proposedWindowPos.right - (int)( Convert.ToDouble( workRect.Height ) * ( 1 - dockedHeightRatio ) );
				}
			}
			else
			{
				proposedWindowPos.left = s.WorkingArea.X;
				proposedWindowPos.right = s.WorkingArea.X + s.WorkingArea.Width;

				if ( m_Edge == AppBarEdges.Top )
				{
					proposedWindowPos.top = s.WorkingArea.Y;
					proposedWindowPos.bottom = s.WorkingArea.Y + (int)( Convert.ToDouble( workRect.Height ) * ( 1 - dockedHeightRatio ) );
				}
				else
				{
					proposedWindowPos.bottom = s.WorkingArea.Y + s.WorkingArea.Height;
					proposedWindowPos.top = proposedWindowPos.bottom - (int)( Convert.ToDouble( workRect.Height ) * ( 1 - dockedHeightRatio ) );
				}
			}

			// The shell may move or shrink the rectangle to avoid other appbars, and the result
			// replaces it.
			AppbarQueryPos( ref proposedWindowPos );

			// This placement must happen first, because the animation reads this window's Left,
			// Top and actual size as its targets.
			CommonControls.WinApiWrapper.SetWindowPos( new WindowInteropHelper( this ).Handle, IntPtr.Zero, proposedWindowPos.left, proposedWindowPos.top, proposedWindowPos.Width, proposedWindowPos.Height, (int)SetWindowPosFlags.NoActivate );

			AnimateDockPreviewWindowDisplay( cursorDockPoint, proposedWindowPos );
		}

		/// <summary>
		/// Hides Window.Close; passing false sets the flag so Window_Closing lets the close proceed
		/// without fading.
		/// </summary>
		public new void Close( bool fadeWindow )
		{
			this.windowFadeComplete = !fadeWindow;
			base.Close();
		}

		void AnimateDockPreviewWindowDisplay( System.Drawing.Point cursorDockPoint, RECT rt )
		{
			double finalLeft, finalTop, finalWidth, finalHeight;

			// Captures the rectangle set by ShowDockPreview before the next SetWindowPos moves the
			// window away.
			finalLeft = this.Left; finalTop = this.Top; finalWidth = this.ActualWidth; finalHeight = this.ActualHeight;

			// Collapses the length along the edge: width becomes zero for Top/Bottom and height
			// becomes zero for Left/Right.
			if ( ( m_Edge == AppBarEdges.Top ) || ( m_Edge == AppBarEdges.Bottom ) )
				rt.right = rt.left;
			else if ( ( m_Edge == AppBarEdges.Left ) || ( m_Edge == AppBarEdges.Right ) )
				rt.bottom = rt.top;

			CommonControls.WinApiWrapper.SetWindowPos( new WindowInteropHelper( this ).Handle, IntPtr.Zero, (int)(cursorDockPoint.X), (int)(cursorDockPoint.Y), rt.Width, rt.Height, 0 );

			Storyboard storyboard = new Storyboard();

			var animationLeft = new DoubleAnimation( finalLeft, TimeSpan.FromSeconds( 0.2 ) );
			var animationTop = new DoubleAnimation( finalTop, TimeSpan.FromSeconds( 0.2 ) );
			var animationWidth = new DoubleAnimation( finalWidth, TimeSpan.FromSeconds( 0.2 ) );

			// Height grows over 0.3 seconds, while the other properties take 0.2 seconds.
			var animationHeight = new DoubleAnimation( finalHeight, TimeSpan.FromSeconds( 0.3 ) );

			Storyboard.SetTarget( animationLeft, this );
			Storyboard.SetTargetProperty( animationLeft, new PropertyPath( Window.LeftProperty ) );

			Storyboard.SetTarget( animationTop, this );
			Storyboard.SetTargetProperty( animationTop, new PropertyPath( Window.TopProperty ) );

			Storyboard.SetTarget( animationWidth, this );
			Storyboard.SetTargetProperty( animationWidth, new PropertyPath( Window.WidthProperty ) );

			Storyboard.SetTarget( animationHeight, this );
			Storyboard.SetTargetProperty( animationHeight, new PropertyPath( Window.HeightProperty ) );

			// Position always animates, but only the collapsed dimension grows; the other keeps
			// its size from the rectangle.
			storyboard.Children.Add( animationLeft );
			storyboard.Children.Add( animationTop );

			if ( ( m_Edge == AppBarEdges.Top ) || ( m_Edge == AppBarEdges.Bottom ) )
				storyboard.Children.Add( animationWidth );
			if ( ( m_Edge == AppBarEdges.Left ) || ( m_Edge == AppBarEdges.Right ) )
				storyboard.Children.Add( animationHeight );

			this.Opacity = 1;
			this.BeginStoryboard( storyboard );
		}

		void AppbarQueryPos( ref RECT appRect )
		{
			APPBARDATA abd = new APPBARDATA();
			abd.cbSize = (uint)Marshal.SizeOf( abd );
			abd.hWnd = windowHandle;
			abd.uEdge = (uint)m_Edge;
			abd.rc = appRect;

			// QueryPos changes abd.rc in place to the position the shell would allow.
			CommonControls.WinApiWrapper.SHAppBarMessage( (uint)AppBarMessages.QueryPos, ref abd );

			appRect = abd.rc;
		}

		private void Window_Closing( object sender, System.ComponentModel.CancelEventArgs e )
		{
			// On the first close attempt, the window fades opacity to 0 and cancels; the
			// completion handler closes it again.
			if ( !this.windowFadeComplete )
			{
				var animationFinish = new DoubleAnimation( 0, new Duration( TimeSpan.FromSeconds( 0.2 ) ) );
				animationFinish.Completed += OpacityAnimation_Completed;
				this.BeginAnimation( Window.OpacityProperty, animationFinish );
				e.Cancel = true;
			}
		}

		void OpacityAnimation_Completed( object sender, EventArgs e )
		{
			// Set before Close so the second Closing event is not cancelled again.
			this.windowFadeComplete = true;
			this.Close();
		}
	}
}
