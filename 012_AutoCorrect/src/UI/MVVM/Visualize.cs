/*
 * Shows dialog view models in WPF windows. The plain variants open a modal DialogView. The
 * screen-guard variants first cover the last active process's window with a topmost
 * FullScreenGuard, then show the dialog modally on top. Activation handlers keep pulling the
 * dialog back to the front, and each dialog's Close delegate closes both windows. Pixel rectangles
 * are turned into WPF device-independent units by the desktop DPI over a 96 baseline. The class
 * also owns the clipboard bound to the main window and restores that window on request.
 */
using System.Windows;
using MVVM;
using AutoCorrect.Windows;
using AutoCorrect.Windows.Hooks;
using System;
using System.Drawing;

namespace AutoCorrect.UI.MVVM
{
    public class Visualize : IVisualize, IShowMainWindow
    {
        /// <summary>
        /// Supplies the rectangle of the last active process's window, used to size the screen
        /// guard.
        /// </summary>
        private IActiveWindowMonitor activeWindowMonitor;
        private readonly Window mainWindow;

        public Visualize(
            Window mainWindow,
            IActiveWindowMonitor activeWindowMonitor)
        {
            this.mainWindow = mainWindow;
            // The clipboard wrapper is created once and tied to the main window passed in.
            Clipboard = new WindowsClipboard(mainWindow);
            this.activeWindowMonitor = activeWindowMonitor;
        }

        public void ShowDialog(DialogViewModel viewModel)
        {
            // Activating on Loaded brings the new window to the front. The view model closes it
            // through the Close delegate.
            var w = new Views.DialogView { DataContext = viewModel };
            w.Loaded += (sender, args) => w.Activate();
            viewModel.Close = () => w.Close();

            try
            {
                w.ShowDialog();
            }
            finally
            {
                // The finally block closes the window even when ShowDialog throws.
                w?.Close();
            }
        }

        private Rectangle GetLastProcessRectangle()
        {
            // The rectangle is handled as screen pixels and converted with TransformFromPixels by
            // the callers.
            var rect = activeWindowMonitor.GetLastProcessDetails().WindowRectangle;
            return rect;
        }

        public void ShowModalDialog(DialogViewModel viewModel)
        {
            var w = new Views.DialogView { DataContext = viewModel };
            w.Loaded += (sender, args) => w.Activate();
            viewModel.Close = () => w.Close();

            // Reactivating on every Deactivated event holds focus on this dialog until it closes.
            w.Deactivated += (sender, args) => w?.Activate();
            w.ShowDialog();
        }

        public void ShowWindowWithScreenGuard(DialogViewModel viewModel)
        {
            var rect = GetLastProcessRectangle();
            // Position and size are converted as separate pairs. At 144 DPI the factor is 1.5, so
            // 1920 px becomes 1280 units.
            TransformFromPixels(rect.X, rect.Y, out var x, out var y);
            TransformFromPixels(rect.Width, rect.Height, out var width, out var height);

            // The guard is topmost and sits exactly over the target window, so clicks do not reach
            // that window while the dialog is open.
            var fullscreen = new Views.FullScreenGuard()
            {
                Left = x,
                Top = y,
                Topmost = true,
                Width = width,
                Height = height
            };

            // A bare tool window whose Content is the view model itself. It sizes to that content
            // and opens centred on the screen.
            var w = new Window
            {
                WindowStyle = WindowStyle.ToolWindow,
                SizeToContent = SizeToContent.WidthAndHeight,
                WindowStartupLocation = WindowStartupLocation.CenterScreen,
                Topmost = true,
                Content = viewModel
            };
            // The caption is the string form of the view model's Title.
            w.Title = viewModel.Title.ToString();

            w.Loaded += (sender, args) => w.Activate();
            // Closing from the view model removes the guard as well as the dialog.
            viewModel.Close = () =>
            {
                fullscreen.Close();
                w.Close();
            };

            ShowDialogAndActivate(fullscreen, w);
        }

        public void ShowModalDialogWithScreenGuard(DialogViewModel viewModel)
        {
            var rect = GetLastProcessRectangle();
            TransformFromPixels(rect.X, rect.Y, out var x, out var y);
            TransformFromPixels(rect.Width, rect.Height, out var width, out var height);

            var fullscreen = new Views.FullScreenGuard()
            {
                Left = x,
                Top = y,
                Topmost = true,
                Width = width,
                Height = height
            };

            var w = new Views.DialogView { DataContext = viewModel };
            w.Loaded += (sender, args) => w.Activate();
            viewModel.Close = () =>
            {
                fullscreen.Close();
                w.Close();
            };

            ShowDialogAndActivate(fullscreen, w);
        }

        /// <summary>
        /// The focus and activation handlers are attached before the guard is shown, so its first
        /// activation already hands focus to the dialog. The guard is shown non-modally, and the
        /// dialog then blocks in ShowDialog. Closing the dialog also closes the guard.
        /// </summary>
        private static void ShowDialogAndActivate(Window fullscreen, Window w)
        {
            try
            {
                fullscreen.GotFocus += (sender, args) => w?.Activate();

                fullscreen.Activated += (sender, args) => w?.Activate();
                w.Deactivated += (sender, args) => w?.Activate();

                fullscreen.Show();
                w.Closed += (sender, args) => fullscreen.Close();
                try
                {
                    // ShowDialog blocks until w closes. Any exception it throws is swallowed, so
                    // control continues to the finally block.
                    w.ShowDialog();
                }
                catch (Exception)
                {
                    //suppress this exception, if we can't activate the window probably means that we already closed and we are done
                }
            }
            finally
            {
                // The guard is closed on every exit path, including an exception thrown before
                // ShowDialog.
                fullscreen.Close();
            }
        }

        public void ShowFullScreen(ViewModel content)
        {
            throw new NotImplementedException();
        }

        public IClipboard Clipboard { get; }

        /// <summary>
        /// Show and Activate bring the window forward, and WindowState.Normal restores it if it was
        /// minimized.
        /// </summary>
        public void ShowMainWindow()
        {
            mainWindow.Show();
            mainWindow.Activate();
            mainWindow.WindowState = WindowState.Normal;
        }

        /// <summary>
        /// Graphics.FromHwnd(IntPtr.Zero) reads the desktop DPI. The int cast truncates, so at 120
        /// DPI 100 units becomes 125 px.
        /// </summary>
        public void TransformToPixels(double unitX, double unitY, out int pixelX, out int pixelY)
        {
            using (var d3dObject = System.Drawing.Graphics.FromHwnd(IntPtr.Zero))
            {
                pixelX = (int)(d3dObject.DpiX / 96f * unitX);
                pixelY = (int)(d3dObject.DpiY / 96f * unitY);
            }
        }

        /// <summary>
        /// The inverse of TransformToPixels, with no rounding. At 144 DPI, 300 px becomes 200.0
        /// units.
        /// </summary>
        public void TransformFromPixels(int pixelX, int pixelY, out double pointX, out double pointY)
        {
            using (var d3dObject = System.Drawing.Graphics.FromHwnd(IntPtr.Zero))
            {
                pointX = (pixelX / (d3dObject.DpiX / 96.0));
                pointY = (pixelY / (d3dObject.DpiY / 96.0));
            }
        }
    }
}
