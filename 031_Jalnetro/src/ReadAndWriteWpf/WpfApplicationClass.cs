using System;
using System.Windows.Interop;
using Jalnetro.AppBar.Wpf;
using RW8;

namespace ReadAndWriteWpf
{
    /// <summary>
    /// Creates the WPF toolbar application for AppEntryPoint.
    /// </summary>
    public class WpfApplicationClassFactory : IApplicationClassFactory
    {
        public IApplicationClass CreateApplicationClass(string userPath, string adminPath, bool doAX, bool doScan)
        {
            // The application comes first, so the window finds App.xaml's resources.
            App app = new App();
            return new WpfApplicationClass(userPath, adminPath, doAX, doScan, app, new ToolbarWindow());
        }
    }

    /// <summary>
    /// The toolbar application on WPF: the toolbar window is both the app bar and the toolbar
    /// the listener drives.
    /// </summary>
    public class WpfApplicationClass : ApplicationClass
    {
        private readonly App app;
        private readonly ToolbarWindow window;

        public WpfApplicationClass(string userPath, string adminPath, bool doAX, bool doScan, App app, ToolbarWindow window)
            : base(userPath, adminPath, doAX, doScan, window, window)
        {
            this.app = app;
            this.window = window;
            Initialise();
            _menuListener = new MenuListener(_appBarListener);
            InitialiseMenuListenerStorageProperty();
            // Initialise has loaded the settings, so the buttons can be made from them.
            window.LoadButtons();
        }

        public override IntPtr GetAppBarHandle()
        {
            return new WindowInteropHelper(window).EnsureHandle();
        }

        public override void ShowAppBar()
        {
            window.Show();
        }

        public override void RunApplication()
        {
            app.Run(window);
        }

        public override void ShutDownApp()
        {
            window.Close();
            app.Shutdown();
        }
    }
}
