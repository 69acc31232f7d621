/*
 * Starts the application: Main picks the user and admin settings paths from the command-line
 * arguments by position, depending on the licence, and passes them to InsantiateApp, which builds
 * the application through the supplied factory. A named mutex lets one instance run: that instance
 * shows the app bar and runs, while a later one shows a localized message and shuts down.
 * CloseRWLauncherApplication closes the launcher's wait window and writes a marker file, and Main
 * also calls it when startup throws.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CommonControls;
using Jalnetro_Presentation_Services;
using Jalnetro.ReadAndWrite.Licensing;



namespace RW8
{
    public class AppEntryPoint
    {
        /// <summary>
        /// Static, so the mutex object stays referenced for as long as the application runs.
        /// </summary>
        static System.Threading.Mutex s_Mutex;
		[DllImport("user32.dll")]
		private static extern bool SetProcessDPIAware();
		[DllImport("user32.dll")]
		static extern uint SendMessage(
			uint hwnd,
			uint wMsg,
			uint wParam,
			uint lParam);
		[DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
		private static uint WM_CLOSE = 0x0010;


		public AppEntryPoint() { }

		public static void Main(string[] args) { }

		public static void Main(string[] args, IApplicationClassFactory applicationClassFactory)
        {
			int processMode = 0;
			IntPtr wHandle = IntPtr.Zero;

			try
			{
				string userVal = string.Empty;
				string adminVal = string.Empty;
                Licence licence = Licence.GetInstance();

                // processMode is always 0 here, so this branch is always taken.
                if (processMode == 0)
				{
                    if (licence.Mobile)
					{
						int counter = 0;
						userVal = System.IO.Path.GetFullPath(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "..\\\\user settings"));
						foreach (string arg in args)
						{
							if (counter == 1)
							{
								userVal = arg;
							}
							else if (counter == 2)
							{
								adminVal = arg;
							}
							counter++;
						}

					 InsantiateApp( userVal, adminVal, true, true, true, applicationClassFactory );
					}
                    else
					{
						// Argument 0 is the user path, and each later argument overwrites the
						// admin path, so the last one wins. With no arguments, both paths stay
						// empty.
						int counter = 0;
						foreach (string arg in args)
						{
							if (counter == 0)
							{
								userVal = arg;
							}
							else
							{
								adminVal = arg;
							}
							counter++;
						}
						InsantiateApp(userVal, adminVal, true, true, false, applicationClassFactory);
					}
				}
			}
			catch (Exception ex)
			{
                // Closes the launcher before rethrowing, so a failed start still signals it.
                CloseRWLauncherApplication();
				throw;
			}
		}

        static void InsantiateApp(string userPath, string adminPath, bool doAX, bool doScan, bool closeRWLauncherApp, IApplicationClassFactory applicationClassFactory)
        {
            using(IApplicationClass app = applicationClassFactory.CreateApplicationClass( userPath, adminPath, doAX, doScan ))
            {
                // If another process already holds "RW9Mutex", WaitOne(0) returns false at once
                // rather than blocking.
                s_Mutex = new System.Threading.Mutex(true, "RW9Mutex");
                if (s_Mutex.WaitOne(0, false))
                {
			        global::NetworkApplicationSettings.Instance.UserSet.CurrentUser = string.Empty;
			        app.ShowAppBar();
			        app.PassThroughInitialBarResize();
                    if(closeRWLauncherApp)
                    {
                        CloseRWLauncherApplication();
                    }
			        app.RunApplication();
                }
                else
                {
                    // Only allow one instance of each toolbar to be running.
                    CloseRWLauncherApplication();
                    // The user is trying to run a second instance of RW
                    System.Windows.Forms.MessageBox.Show( CommonControls.Resources.Instance.GetLocalizedValue( "ToolbarRWAlreadyRunning" ),
                        CommonControls.Resources.Instance.GetLocalizedValue( "ToolbarStartupAborting" ), MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1 );
			        app.ShutDownApp();
                }
            }
    
			GC.Collect();
        }

		public static void CloseRWLauncherApplication()
		{
			try
			{
				IntPtr handle = IntPtr.Zero;
				//fetch the RWLauncher handle
				handle = ImageUtilities.FindWindow("ThunderRT6FormDC", "Processing ... Please Wait");

				if (handle != IntPtr.Zero)
				{
					//send app close message
					SendMessage((uint)(int)handle, WM_CLOSE, 0, 0);
				}


				//create temp file for RWLauncher shut down loop to acknowledge to prevent endless loop.
				string sTempFolder;
				sTempFolder = Path.GetTempPath();
				// Drops a trailing backslash so the appended name has only one separator. For
				// example, "C:\Temp\" becomes "C:\Temp".
				if (sTempFolder.Substring(sTempFolder.Length - 1, 1) == @"\")
				{
					sTempFolder = sTempFolder.Substring(0, sTempFolder.Length - 1);
				}
				// The file is created empty and closed at once, so only its existence matters.
				StreamWriter writer = new StreamWriter(sTempFolder + "\\~rw051208d.tmp");
				writer.Close();
			}
			catch (Exception ex)
			{
				// Errors are only traced, so callers, including Main's catch block, carry on.
				Trace.WriteLine("Error in method: " + ex.ToString());
			}
		}


	}//end class
}//end namespace
