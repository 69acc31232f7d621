/*
 * Sets up the application bar at startup: it picks the locale folder and the live or dev settings,
 * works out the toolbar colour from settings or the licence, and measures the DPI-free screen size
 * through a helper process over IPC. It asks Windows which program opens a sample check.pdf, and
 * uses that program's path to decide whether the PDF reading plug-in is present and whether the
 * expected viewer is the default. Screen reading and the property controller are each set up once,
 * guarded by flags, because the setup calls can arrive more than once. The saved "All Features"
 * button group is applied to the toolbar by matching lowercased names to toolbar positions. Many
 * methods catch every exception and only trace it, so a failure leaves fields at their defaults
 * instead of stopping startup.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Media;
using CommonControls;
using Dictionary_Presentation_Layer;
using Microsoft.Win32;
using Mind_Mapping.Property_Controller;
using Mind_Mapping.Property_Interfaces;
using PredictionInterface;
using PredictionPresentation;
using ScanningApplication;
using ScreenSize;
using TalkAndType;
using Jalnetro.ReadAndWrite.Licensing;
using Jalnetro.THControls;
using THControls;
using Jalnetro_Presentation_Services;
using Jalnetro_Presentation_Services.Logging_Utilities;

namespace RW8
{
    public partial class AppBarListener : IAppBarListener, IDisposable, IScanningListener, IPictureDictionaryListener, IPredictionListener, ISpellingListener, IResourceStyleEditor, IPDFReaderController, ISpeechListener
    {
        /// <summary>
        /// Read-only access to the storage object whose locale and admin folder paths
        /// SetLocaleIfMultipleLocalesAreInstalled sets; the getter returns the field itself.
        /// </summary>
        public Storage StorageProperty
        {
            get
            {
                return _storage;
            }
        }

        /// <summary>
        /// Changes the locale only when the Locale folder under the startup directory holds more
        /// than one subfolder and the first one listed is neither CA nor AR. The locale defaults to
        /// UK, becomes US when the app bar language is "en-US", and a LocaleFolder app setting
        /// overrides both. For example, with folders UK and US, language "en-US" and no setting,
        /// the result is "US".
        /// </summary>
        private void SetLocaleIfMultipleLocalesAreInstalled()
        {
            try
            {
                // If the Locale folder is missing, GetDirectories throws, and if it has no
                // subfolders, directories[0] throws; both go to the catch and leave the locale as
                // it was.
                string[] directories = Directory.GetDirectories(Application.StartupPath + @"\Locale");
                string firstLocale = Path.GetFileName(directories[0]);

                // Don't switch locales when a special locale has been installed - CA or AR
                // otherwise a CA or AR installation on a machine with other locales installed
                // will be switched to US or UK
                if ( (directories.Length > 1) && (firstLocale != "CA") && (firstLocale != "AR"))
                {
                    string locale = "UK";
                    if (ApplicationSettings.Instance.AppBar.Language == "en-US")
                        locale = "US";
                    // A LocaleFolder entry in the application config wins over the language-based
                    // choice above, including the "en-US" case.
                    var localeFolderInAppConfig = ConfigurationManager.AppSettings["LocaleFolder"];
                    if (localeFolderInAppConfig != null)
                    {
                        System.Diagnostics.Trace.WriteLine("Using LocaleFolder setting in application config");
                        locale = localeFolderInAppConfig;
                    }
                    System.Diagnostics.Trace.WriteLine("Setting locale to " + locale + " based on multiple locales being installed");
                    // Storage and licence receive the same locale string, so their folder paths
                    // and locale field agree.
                    _storage.SetLocaleAndAdminFolderPaths(locale);
                    _licence.SetLocaleField(locale);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Error in method: Error trying to set locale with multiple locales installed... " + ex.ToString());
            }
        }

        /// <summary>
        /// Picks the config settings class: "dev" in any letter case (for example "DEV") selects
        /// the dev settings, and any other value, a missing key, an empty value or an exception
        /// while reading selects the live settings.
        /// </summary>
        private void LoadConfigSettings()
        {
            try
            {
                string env = ConfigurationManager.AppSettings["Environment"];
                if (!string.IsNullOrEmpty(env))
                {
                    if (env.ToLower() == "dev")
                        ApplicationSettings.Instance.ConfigSettings = new DevConfigApplicationSettings();
                    else
                        ApplicationSettings.Instance.ConfigSettings = new LiveConfigApplicationSettings();
                }
                else
                    ApplicationSettings.Instance.ConfigSettings = new LiveConfigApplicationSettings();
            }
            catch
            {
                ApplicationSettings.Instance.ConfigSettings = new LiveConfigApplicationSettings();
            }
        }

        /// <summary>
        /// Returns the toolbar colour string to use, resolving the marketplace from the licence
        /// first if it has not been resolved yet.
        /// </summary>
        private string GetToolbarColor()
        {
            var setting = ApplicationSettings.Instance.AppBar;
            // Market None means the marketplace has not been resolved yet. While there is no user
            // path, the plain back colour is returned and the licence is not loaded.
            if(ApplicationSettings.Instance.AppBar.Market == AppBarSettings.Marketplace.None)
            {
                if (ApplicationSettings.Instance.CurrentPath.UserPath == "")
                {
                    return setting.optToolbarBackColour;
                }
                //load license information to automatically set the toolbar colours if setting value is none
                var license = new RWLicence();
                license.Load();

                if(license.Market == MarketPlace.LTI)//"lti"  = has workplace theme
                {
                    ApplicationSettings.Instance.AppBar.UseWorkplaceTheme = true;
                    ApplicationSettings.Instance.AppBar.Market = AppBarSettings.Marketplace.LTI;
                }
                else if (license.Market == MarketPlace.Sen)//"sen", sen no workplace theme, reset market to sen (= presentation theme)
                {
                    ApplicationSettings.Instance.AppBar.UseWorkplaceTheme = false;
                    ApplicationSettings.Instance.AppBar.Market = AppBarSettings.Marketplace.Sen;
                }
                else
                {
                    ApplicationSettings.Instance.AppBar.UseWorkplaceTheme = true;
                }
            }
            // The result is the WorkplaceTheme value when the workplace flag is set, otherwise the
            // optToolbarBackColour value.
            if (setting.UseWorkplaceTheme == false)
            {
                return setting.optToolbarBackColour;
            }
            else
            {
                return setting.WorkplaceTheme;
            }
        }

        /// <summary>
        /// Hands the request to the app bar object, which owns the settings window.
        /// </summary>
        public void LoadSettingsWindow()
        {
            _appbar.LoadSettingsWindow();
        }

        /// <summary>
        /// Fills the DPI-free screen width and height and the ratio between them and the virtual
        /// screen width that Windows Forms reports to this process.
        /// </summary>
        private void GetScreenSizeDPIFree()
        {
            // In some cases DPI Free resolution can not be figured out
            try
            {
                // The virtual screen size is stored first, so that the fields hold a usable size
                // even before the remote call replaces them.
                _iDPIScreensWidth = SystemInformation.VirtualScreen.Width;
                _iDPIScreensHeight = SystemInformation.VirtualScreen.Height;
                // GetScreenSizeRemotely catches its own errors and substitutes the virtual screen
                // size, giving a ratio of 1. This catch handles exceptions raised before that
                // method's try block, such as the IPC channel constructor failing.
                GetScreenSizeRemotely(ref _iDPIScreensWidth, ref _iDPIScreensHeight);
                // Example: a remote width of 1920 against a reported width of 1536 gives 1.25. The
                // cast to double is needed because integer division would give 1.
                _dblDPIRatio = (double)_iDPIScreensWidth / SystemInformation.VirtualScreen.Width;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Error in method: " + ex.ToString());
                _dblDPIRatio = 1;
                _iDPIScreensWidth = SystemInformation.VirtualScreen.Width;
                _iDPIScreensHeight = SystemInformation.VirtualScreen.Height;
            }
        }

        /// <summary>
        /// Starts the screen-size server if needed, registers a client IPC channel, reads height
        /// and width from the remote object, tells the server to exit, and unregisters the channel.
        /// Any failure falls back to the virtual screen size.
        /// </summary>
        private static void GetScreenSizeRemotely(ref int iScreenWidth, ref int iScreenHeight)
        {
            // The channel is created outside the try block so that the catch can still reach it
            // and unregister it.
            IChannel ipcChannel = new IpcChannel("THClient");

            try
            {
                // The server must be running before the proxy is used, because the channel URL
                // below points at its port name and object URI.
                LaunchTHServerScreenSizeEXE();
                IScreenSizeDPI objScreenSize;
                string url = string.Format("ipc://{0}/{1}", "Jalnetro Screen Size IPC Channel", "THScreenSize.ipc");

                // Registering the client channel must happen before any remote call. The false
                // argument asks for no channel security.
                ChannelServices.RegisterChannel(ipcChannel, false);

                // Activator.GetObject only builds a proxy and does not contact the server. The
                // first real connection is GetScreenHeighthDPI, so a server that is not listening
                // fails there and the catch takes over.
                objScreenSize = (IScreenSizeDPI)Activator.GetObject(typeof(IScreenSizeDPI), url);
                iScreenHeight = objScreenSize.GetScreenHeighthDPI();
                iScreenWidth = objScreenSize.GetScreenWidthDPI();
                // The server is told to close only after both values are read. Unregistering
                // afterwards frees the "THClient" channel name for a later call.
                objScreenSize.CloseExe();

                ChannelServices.UnregisterChannel(ipcChannel);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Screen size - Error in method: " + ex.ToString());
                // Fallback values match the virtual screen, so GetScreenSizeDPIFree ends up with a
                // ratio of 1.
                iScreenWidth = SystemInformation.VirtualScreen.Width;
                iScreenHeight = SystemInformation.VirtualScreen.Height;
                if (ipcChannel != null)
                {
                    ChannelServices.UnregisterChannel(ipcChannel);
                }
            }
        }

        /// <summary>
        /// Starts the screen-size server executable hidden, but only when it exists beside this
        /// application and no process with that name is already running.
        /// </summary>
        private static void LaunchTHServerScreenSizeEXE()
        {
            try
            {
                var bRunning = false;

                if (File.Exists(Application.StartupPath + @"\THScreenSizeServer.exe"))
                {
                    // GetProcessesByName already filters by name, so any returned process counts
                    // as a running server.
                    Process[] processes = Process.GetProcessesByName("THScreenSizeServer");
                    foreach (Process tR in processes)
                    {
                        if (tR.ProcessName == "THScreenSizeServer")
                        {
                            //already running
                            bRunning = true;
                        }
                    }

                    if (!bRunning)
                    {
                        System.Diagnostics.Trace.WriteLine("THScreenSizeServer start up");
                        var theProcess = new Process();
                        theProcess.StartInfo.FileName = Application.StartupPath + @"\THScreenSizeServer.exe";
                        // Shell execute with a hidden window style starts the helper without
                        // showing a console or form.
                        theProcess.StartInfo.UseShellExecute = true;
                        theProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        theProcess.Start();
                        // The caller connects over IPC as soon as this returns, so the two-second
                        // pause gives a freshly started server time to open its channel. When the
                        // server is already running there is no wait.
                        Thread.Sleep(2000);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Error in method: " + ex.ToString());
            }
        }

        /// <summary>
        /// Retail licences always take the UsePDFAloudForAdobe path. Other licences take
        /// UsePDFAloud only when the UsePdfAloud setting is off and no thpdfviewer.dat exists in
        /// the admin folder.
        /// </summary>
        public void SetupPDFReadingInBrowser()
        {
            try
            {
                if (_licence.Type == Licence.LicenceType.Retail)
                    UsePDFAloudForAdobe();
                else
                {
                    if ((!_settings.AppBar.UsePdfAloud) && (!File.Exists(_settings.CurrentPath.AdminPath + @"\thpdfviewer.dat")))
                        UsePDFAloud();
                    else
                        UsePDFAloudForAdobe();
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Error in method: " + ex.ToString());
            }
        }

        private void UsePDFAloud()
        {
        }

        private void UsePDFAloudForAdobe()
        {
            if ((IsPdfAloudInstalled() == false) && (_licence.IsVirtualBuild == false) && (_licence.IsMSI_Build == false) && (Licence.IsRW10ManifestBuild == true) && (_licence.Mobile == false) && (_licence.Enterprise == false))
            {
            }
        }

        void _PDFAloudmonitor_LaunchPDFFromBrowser(string sPDFurl)
        {
            try
            {
                if (!_settings.AppBar.UsePdfAloud)
                {
                    File.Exists(_settings.CurrentPath.AdminPath + @"\thpdfviewer.dat");
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Error in method: " + ex.ToString());
            }
        }

        /// <summary>
        /// Brings a PDF reading window to the front if a process named cefclient, in any letter
        /// case, is running.
        /// </summary>
        private void ShowPDFViewer()
        {
            Process[] processRunning = Process.GetProcesses();
            foreach (Process pr in processRunning)
            {
                if (pr.ProcessName.ToLower() == "cefclient")
                {
                    // FindWindow with a null class matches by window title alone. The second title
                    // is tried only when the first is not found, and the same lookup repeats for
                    // each matching process.
                    IntPtr hWnd = FindWindow(null, "PDF Aloud");
                    if (hWnd == IntPtr.Zero)
                    {
                        // try other window
                        hWnd = FindWindow(null, "PDF Flow Editor");
                        if (hWnd != IntPtr.Zero)
                        {
                            SetForegroundWindow(hWnd);
                        }
                    }
                    else
                    {
                        SetForegroundWindow(hWnd);
                    }
                }
            }
        }
        /// <summary>
        /// Cleanup runs only when no VirtualPDFViewer8 process is running, so files held by a
        /// running viewer are left alone. It then removes the viewer's folder under local
        /// application data and its registry key.
        /// </summary>
        private void DeleteCameyoFiles()
        {
            try
            {
                Process[] pname = Process.GetProcessesByName("VirtualPDFViewer8");
                if (pname.Length == 0)
                {
                    string sPath = Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\VirtPDFViewer";
                    DeleteAllDirectory(sPath);
                    DeleteCameyoRegKey();
                }
            }
            catch(Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Error in method: " + ex.ToString());
            }
        }

        /// <summary>
        /// The subkey is opened read-only only to test that it exists; DeleteSubKeyTree then
        /// removes it and every key below it under HKEY_CURRENT_USER.
        /// </summary>
        private void DeleteCameyoRegKey()
        {
            try
            {
                Microsoft.Win32.RegistryKey objkey;
                objkey = Microsoft.Win32.Registry.CurrentUser;
                string sKey = @"SOFTWARE\VOS";
                Microsoft.Win32.RegistryKey _AppRegKEY = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(sKey);
                if (_AppRegKEY != null)
                {
                    objkey.DeleteSubKeyTree(sKey);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Error in method: " + ex.ToString());
            }
        }

        /// <summary>
        /// Removes a folder tree. A missing folder is ignored, and any exception stops the cleanup
        /// part-way and is only traced.
        /// </summary>
        private void DeleteAllDirectory(string sFolderPath)
        {
            // Delete folder and all the subfolder and files
            try
            {
                if (Directory.Exists(sFolderPath))
                {
                    // Delete all files in sub folder then delete subfolder
                    string[] _Folders = Directory.GetDirectories(sFolderPath, "*", SearchOption.AllDirectories);
                    // Subfolders are visited from the end of the list backwards. In each one the
                    // files are deleted one by one before a recursive delete of the subfolder
                    // itself.
                    for (int k = _Folders.Length - 1; k > -1; k--)
                    {
                        string[] _fileName = Directory.GetFiles(_Folders[k]);
                        foreach (string thesefile in _fileName)
                        {
                            File.Delete(thesefile);
                        }
                        Directory.Delete(_Folders[k], true);
                    }

                    // Delete all files in default folder then delete default folder
                    Directory.Delete(sFolderPath, true);
                }
            }
            catch(Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Error in method: " + ex.ToString());
            }
        }

        private void tmrWriteLog_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
        }

        /// <summary>
        /// Replaces the AppBarBrush resource of the current WPF application. ColorConverter accepts
        /// forms such as "#AARRGGBB" or a named colour. An unparsable or null string throws out of
        /// this method, which has no catch, and System.Windows.Application.Current must not be
        /// null.
        /// </summary>
        private void SetToolbarColor(string color)
        {
            System.Windows.Application.Current.Resources["AppBarBrush"] = new SolidColorBrush((Color)ColorConverter.ConvertFromString(color));
        }

        /// <summary>
        /// Maps one of eight ARGB strings to its display name; for example "#FF1B58B8" gives
        /// "Blue". Matching is exact and case-sensitive, and any other string gives an empty
        /// string.
        /// </summary>
        private string GetToolbarColor(string color)
        {
            string clr=string.Empty;
            switch(color)
            {
                case "#FF666A70":
                    clr = "Grey"; break;
                case "#FF1B58B8":
                    clr = "Blue"; break;
                case "#FFFD3269":
                    clr = "Pink"; break;
                case "#FF9F5DFF":
                    clr = "Purple"; break;
                case "#FF0DA0A0":
                    clr = "Teal"; break;
                case "#FF00B7FF":
                    clr = "Sky Blue"; break;
                case "#FFED8507":
                    clr = "Orange"; break;
                case "#FF8ABA15":
                    clr = "Green"; break;
            }
            return clr;
        }

        /// <summary>
        /// Finds the program that opens check.pdf and reports true only if a
        /// plug_ins\jalnetro\pdfaloud.api file exists beside that program.
        /// </summary>
        internal bool IsPdfAloudInstalled()
        {
            var bRet = false;
            // Buffer that FindExecutable fills with the full path of the program associated with
            // the sample file.
            var lpResult = new StringBuilder(260);
            var host = IntPtr.Zero;
            string szResult = "";
            int pos;
            int pos2;
            var filePath = ""; 
            
            try
            {
                // With a mobile licence, check.pdf is copied once into the temp folder and looked
                // up there. If neither copy exists, FindExecutable is not called, and host stays
                // IntPtr.Zero and goes through the same switch.
                if (_licence.Mobile)
                {
                    filePath = Path.GetTempPath();
                    if (!File.Exists(filePath + @"\check.pdf") && File.Exists(Application.StartupPath + @"\check.pdf"))
                    {
                        File.Copy(Application.StartupPath + @"\check.pdf", filePath + @"\check.pdf");
                    }

                    if (File.Exists(filePath + @"\check.pdf"))
                    {
                        host = FindExecutable("check.pdf", filePath, lpResult);
                    }
                }
                else
                {
                    host = FindExecutable("check.pdf", Application.StartupPath, lpResult);
                }
                // host is FindExecutable's return code. The listed error codes only set a text,
                // and only values at or above ERROR_FILE_SUCCESS lead to reading the buffer.
                switch ((int)host)
                {
                    case ERROR_FILE_NO_ASSOCIATION:
                        {
                            szResult = "no association";
                            break;
                        }
                    case 2: // File not found
                        {
                            szResult = "error";
                            break;
                        }
                    case 3: // Path not found
                        {
                            szResult = "error";
                            break;
                        }
                    case ERROR_BAD_FORMAT:
                        {
                            szResult = "error";
                            break;
                        }
                    default:
                        {
                            if ((int)host >= ERROR_FILE_SUCCESS)
                            {
                                // The buffer text is cut at the first (char)1, if there is one,
                                // and only the part before it is kept as the program path.
                                char chr = (char)1;
                                szResult = lpResult.ToString();
                                pos = szResult.IndexOf(chr);
                                if (pos != -1)
                                {
                                    szResult = szResult.Substring(0, pos);
                                }
                                if (szResult != "")
                                {
                                    // Drops the program's file name to get its folder and appends
                                    // the plug-in file path; for example
                                    // "D:\Tools\Viewer\viewer.exe" becomes "D:\Tools\Viewer" plus
                                    // that suffix. A path with no backslash makes Substring throw,
                                    // and the catch returns false.
                                    pos2 = szResult.LastIndexOf(@"\");
                                    szResult = szResult.Substring(0, pos2);
                                    szResult += @"\plug_ins\jalnetro\pdfaloud.api";
                                    if (File.Exists(szResult))
                                    {
                                        bRet = true;
                                    }
                                }
                            }
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // Any exception during the lookup reports the plug-in as not installed.
                bRet = false;                
                Trace.WriteLine("Error in method: " + ex.ToString());
            }
            return bRet;
        }

        /// <summary>
        /// Returns one of three string results: "true" when the associated program's path contains
        /// the expected vendor name, a setup message asking the user to make that viewer the
        /// default, or an empty string. The sample-file lookup is the same as in
        /// IsPdfAloudInstalled.
        /// </summary>
        internal string IsAdobeInstalled()
        {
            var host = IntPtr.Zero;
            var lpResult = new StringBuilder(260);
            var szResult = "";
            try
            {
                var filePath = "";
                if (_licence.Mobile)
                {
                    filePath = Path.GetTempPath();
                    if (!File.Exists(filePath + @"\check.pdf") && File.Exists(Application.StartupPath + @"\check.pdf"))
                    {
                        File.Copy(Application.StartupPath + @"\check.pdf", filePath + @"\check.pdf");
                    }

                    if (File.Exists(filePath + @"\check.pdf"))
                    {
                        host = FindExecutable("check.pdf", filePath, lpResult);
                    }
                }
                else
                {
                    host = FindExecutable("check.pdf", Application.StartupPath, lpResult);
                }
                switch ((int)host)
                {
                    
                    // File, path and format errors from FindExecutable return the empty string
                    // straight away.
                    case 2: // File not found
                        {
                            return szResult;
                        }
                    case 3: // Path not found
                        {
                            return szResult;
                        }
                    case ERROR_BAD_FORMAT:
                        {
                            return szResult;
                        }
                    case ERROR_FILE_NO_ASSOCIATION:
                        {
                            //check to see whether pdf file association exists
                            if (Registry.ClassesRoot.OpenSubKey(".pdf") != null)
                            {
                                szResult =
                                    "Please setup Adobe Acrobat or Reader as the default application for opening .pdf files in order to use PDF Aloud.";
                            }
                            else
                            {
                                szResult = "";
                            }
                            break;
                        }
                    default:
                        {
                            if (((int)host >= ERROR_FILE_SUCCESS))
                            {
                                string str = lpResult.ToString();
                                // IndexOf with a string argument is a case-sensitive,
                                // culture-aware search of the program path for the vendor name.
                                if (str.IndexOf("Adobe") != -1)
                                {
                                    szResult = "true";
                                }
                                else
                                {
                                    szResult =
                                        "Please setup Adobe Acrobat or Reader as the default application for opening .pdf files in order to use PDF Aloud.";
                                }
                            }
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // Any exception gives the empty result, the same as a lookup failure.
                szResult = "";
                Trace.WriteLine("Error in method: " + ex.ToString());
            }
            return szResult;
        }
        
        /// <summary>
        /// Closes the "Processing ... Please Wait" window of the given window class, if one exists,
        /// and then writes an empty marker file in the temp folder.
        /// </summary>
        internal void CloseRWLauncherApplication()
        {
            try
            {
	            IntPtr hWnd;

	            hWnd = ImageUtilities.FindWindow("ThunderRT6FormDC", "Processing ... Please Wait");
	            if (hWnd != IntPtr.Zero)
	            {
	                // SendMessage waits until the target window has handled WM_CLOSE before the
	                // marker file is written.
	                SendMessage((uint)(int)hWnd, WM_CLOSE, 0, 0);
	            }
	
	            string filepath = System.IO.Path.GetTempPath();
	            // The trailing backslash is removed so that joining the folder and the file name
	            // gives a single separator.
	            if (filepath.Substring(filepath.Length - 1, 1) == @"\")
	                filepath = filepath.Substring(0, filepath.Length - 1);
	
	            // StreamWriter creates the file, or truncates an existing one. Closing it at once
	            // leaves a zero-length file, because the default UTF-8 encoding writes no
	            // preamble.
	            StreamWriter sw = new StreamWriter(filepath + @"\~rw051208d.tmp");
	            sw.Close();
        	}
	        catch (Exception ex)
	        {
	            System.Diagnostics.Trace.WriteLine("Error in method: " + ex.ToString());
	        }
        }

        /// <summary>
        /// Starts the property controller only for non-retail licences when
        /// _canLoadPropertyController is set. Errors are shown in a message box instead of being
        /// traced.
        /// </summary>
        private void LoadPropertyController()
        {
            // This method loads Property Controller
            try
            {
                if (_licence.Type != Licence.LicenceType.Retail && _canLoadPropertyController)
                {
                    try
                    {
                        if (!_PropertyControllerLoad) // check because this method can be fired off 2 times - the command line and periodically refreshed
                        {
                            // The flag is set before the start-up steps run, so a second call does
                            // nothing, and a failure part-way through is not retried on later
                            // calls.
                            _PropertyControllerLoad = true;
                            SystemEventLogger.InitialiseSystemEventLogger();
                            // The singleton must exist before RegisterForPropertyControllerEvents,
                            // which subscribes to PropertyController.Instance.
                            PropertyController.CreateSingletonInstance(ApplicationSettings.Instance.CurrentPath.UserPath);
                            RegisterForPropertyControllerEvents();
                        }                        
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show("Error in method : " + e.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error in method : " + ex.ToString());
            }
        }

        /// <summary>
        /// Creates a new wrapper and subscribes it to the controller's web hover event, then
        /// subscribes this object's handler to the wrapper's local event.
        /// </summary>
        private void RegisterForPropertyControllerEvents()
        {
            m_propertyControllerWrapper = new PropertyControllerEventWrapper();
            PropertyController.Instance.WebHoverStateChanged += new WebHoverStateChangedDelegate(m_propertyControllerWrapper.OnWebHoverStateChanged);
            m_propertyControllerWrapper.LocalWebHoverStateChanged += new WebHoverStateChangedDelegate(m_propertyControllerWrapper_LocalWebHoverStateChanged);
        }

        /// <summary>
        /// Does nothing when no wrapper exists. Setting the wrapper to null afterwards makes a
        /// second call a no-op.
        /// </summary>
        private void UnRegisterFromPropertyControllerEvents()
        {
            if (m_propertyControllerWrapper != null)
            {
                m_propertyControllerWrapper.LocalWebHoverStateChanged -= new WebHoverStateChangedDelegate(m_propertyControllerWrapper.OnWebHoverStateChanged);
                PropertyController.Instance.WebHoverStateChanged -= new WebHoverStateChangedDelegate(m_propertyControllerWrapper.OnWebHoverStateChanged);
                m_propertyControllerWrapper = null;
            }
        }

        internal void InitialiseScreenReading()
        {
            // need a check to see if it has been called twice.
            // reason - RW Product launches with the setting screen reading enabled
            // then right at the end the applicationsettings call FYU class threads which when done
            // refire the RWCommandLineArgs() function and call the code to trigger initialise screen reading again
            try
            {
                // The flag is set before setting up, so any repeat call returns at once, even if
                // this first attempt throws.
                if (!_blnHasBeenInitialised)
                {
                    _blnHasBeenInitialised = true;
                    // Role list that tells ScreenReading how to classify accessible role names;
                    // for example "client" counts as a button and "pane" as text.
                    var alScreenReadRoles = new ArrayList();
                    // Roles is a value type, since its fields are set without a new expression.
                    // Each Add stores a boxed copy, so reusing newRole does not change the entries
                    // already added.
                    ScreenReading.Roles newRole;
                    newRole.RoleText = "list";
                    newRole.Type = ScreenReading.RoleTypes.List;
                    alScreenReadRoles.Add(newRole);
                    newRole.RoleText = "list item";
                    newRole.Type = ScreenReading.RoleTypes.List;
                    alScreenReadRoles.Add(newRole);
                    newRole.RoleText = "combo box";
                    newRole.Type = ScreenReading.RoleTypes.List;
                    alScreenReadRoles.Add(newRole);
                    newRole.RoleText = "client";
                    newRole.Type = ScreenReading.RoleTypes.Button;
                    alScreenReadRoles.Add(newRole);
                    newRole.RoleText = "push button";
                    newRole.Type = ScreenReading.RoleTypes.Button;
                    alScreenReadRoles.Add(newRole);
                    newRole.RoleText = "menu";
                    newRole.Type = ScreenReading.RoleTypes.Menu;
                    alScreenReadRoles.Add(newRole);
                    newRole.RoleText = "menu item";
                    newRole.Type = ScreenReading.RoleTypes.Menu;
                    alScreenReadRoles.Add(newRole);
                    newRole.RoleText = "editable text";
                    newRole.Type = ScreenReading.RoleTypes.Text;
                    alScreenReadRoles.Add(newRole);
                    newRole.RoleText = "pane";
                    newRole.Type = ScreenReading.RoleTypes.Text;
                    alScreenReadRoles.Add(newRole);
                    newRole.RoleText = "Other";
                    newRole.Type = ScreenReading.RoleTypes.Other;
                    alScreenReadRoles.Add(newRole);   
                     
                    // ResetScreenItemsToBeRead writes to _screenReading, so it must run after the
                    // object is constructed here.
                    _screenReading = new ScreenReading(alScreenReadRoles);  
                    ResetScreenItemsToBeRead();
                    _screenReading.AccessibleTextChanged += _screenReading_AccessibleTextChanged;
                    var arrExcludeClasses = new ArrayList();
                    var arrExcludeTitles = new ArrayList();
                    // Windows with this class, or with either calculator title, are excluded from
                    // screen reading.
                    arrExcludeClasses.Add("asr_rubywnd");
                    arrExcludeTitles.Add("Scientific Calculator");
                    arrExcludeTitles.Add("Standard Calculator");
                    _screenReading.ExcludedWindowClasses = arrExcludeClasses;
                    _screenReading.ExcludedWindowTitles = arrExcludeTitles;

                    // The mind-mapper check is wired only for non-retail licences.
                    if (_licence.Type != Licence.LicenceType.Retail)
                        _screenReading.CheckForMindMapperEvent += _screenReading_CheckForMindMapperEvent;

                    // Enabled is only ever set to true here; when the setting is off, it keeps
                    // whatever ScreenReading's constructor gave it.
                    if (ApplicationSettings.Instance.Speech.ScreenReadingEnabled)
                        _screenReading.Enabled = true;
                    _screenReading.Webhighlighting = _settings.Speech.ReadTheWeb;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Error in method : " + ex.ToString());
            }
        }

        /// <summary>
        /// Copies the saved per-category read flags onto the screen reader by comparing each item
        /// name with a role type's enum name. Names that match no role are ignored, and a later
        /// item with the same name overrides an earlier one.
        /// </summary>
        private void ResetScreenItemsToBeRead()
        {
            foreach (ScreenReadItem readItem in _settings.Speech.ScreenReadItems)
            {
                if (readItem.ItemName == ScreenReading.RoleTypes.Button.ToString())
                    _screenReading.ReadButtons = readItem.ReadItem;
                else if (readItem.ItemName == ScreenReading.RoleTypes.List.ToString())
                    _screenReading.ReadLists = readItem.ReadItem;
                else if (readItem.ItemName == ScreenReading.RoleTypes.Menu.ToString())
                    _screenReading.ReadMenus = readItem.ReadItem;
                else if (readItem.ItemName == ScreenReading.RoleTypes.Text.ToString())
                    _screenReading.ReadText = readItem.ReadItem;
                else if (readItem.ItemName == ScreenReading.RoleTypes.Other.ToString())
                    _screenReading.ReadOther = readItem.ReadItem;
            }
        }

        /// <summary>
        /// RW is running in exam mode so set features that are not allowed to use automatically
        /// </summary>
        public void SetButtonStatesForExamMode()
        {
            // The toolbar applies the exam-mode button states itself.
            _toolbar.SetButtonStatesForExamMode();
        }
        
        public void HideSpecificFeaturesForLanguages()
        {
            _toolbar.HideSpecificFeaturesForLanguages();
        }
        
        public void SetupSpellCheckButtonState(bool ShowCheckIt)
        {
            // Passes the check-it flag straight to the toolbar's spell-check button.
            _toolbar.SpellCheckButtonState(ShowCheckIt);
	    }

        public void PassThoughCommandLineArgs(string userPath, string adminPath)
        {
            // The paths are only stored; nothing here checks or uses them.
            _passedUserPath = userPath;
            _passedAdminPath = adminPath;
        }

        public void InitialBarResize()
        {
            // The width grows by one and then shrinks back, so it ends unchanged, but two width
            // changes pass through the app bar.
            _appbar.Width = _appbar.Width + 1;
            _appbar.Width = _appbar.Width - 1;
        }

        /// <summary>
        /// Shows or hides toolbar buttons according to the saved "All Features" group. It builds a
        /// sorted list of the enabled buttons' setting names, and a parallel list of "name:index"
        /// keys that link each name back to its toolbar position.
        /// </summary>
        internal void ApplyToolbarButtonGroup()
        {
            try
            {
                string current = "";
                ArrayList alToolbarItems = new ArrayList();
                ArrayList alKey = new ArrayList();

                // Only buttons whose feature set is enabled take part. Disabled ones keep their
                // current visibility.
                for (int i = 0; i <= _toolbar.Count - 1; i++)
                {
                    if (_toolbar.getFeatureSetEnabled(i))
                    {
                        // Toolbar labels are turned into the names used in the saved groups. For
                        // example a "Play" button at index 4 adds "speak current" and the key
                        // "speak current:4".
                        switch (_toolbar.getText(i))
                        {
                            case "Spell Check":
                                {
                                    alToolbarItems.Add("spelling");
                                    alKey.Add("spelling" + ":" + i);
                                    break;
                                }
                            case "Prediction":
                                {
                                    alToolbarItems.Add("prediction");
                                    alKey.Add("prediction" + ":" + i);
                                    break;
                                }
                            case "Dictionary":
                                {
                                    alToolbarItems.Add("dictionary");
                                    alKey.Add("dictionary" + ":" + i);
                                    break;
                                }
                            case "Image Dictionary":
                                {
                                    alToolbarItems.Add("image dictionary");
                                    alKey.Add("image dictionary" + ":" + i);
                                    break;
                                }
                            case "Picture Dictionary":
                                {
                                    alToolbarItems.Add("picture dictionary");
                                    alKey.Add("picture dictionary" + ":" + i);
                                    break;
                                }
                            case "Word Wizard":
                                {
                                    alToolbarItems.Add("word wizard");
                                    alKey.Add("word wizard" + ":" + i);
                                    break;
                                }
                            case "Show":
                                {
                                    alToolbarItems.Add("show homophones in ms word");
                                    alKey.Add("show homophones in ms word" + ":" + i);
                                    break;
                                }

                            case "Sounds Like":
                                {
                                    alToolbarItems.Add("get homophone suggestions");
                                    alKey.Add("get homophone suggestions" + ":" + i);
                                    break;
                                }
                            case "Hide":
                                {
                                    alToolbarItems.Add("hide homophones in ms word");
                                    alKey.Add("hide homophones in ms word" + ":" + i);
                                    break;
                                }
                            case "Verb Checker":
                                {
                                    alToolbarItems.Add("verb checker");
                                    alKey.Add("verb checker" + ":" + i);
                                    break;
                                }
                            case "Calculator":
                                {
                                    alToolbarItems.Add("calculator");
                                    alKey.Add("calculator" + ":" + i);
                                    break;
                                }
                            case "Rewind":
                                {
                                    alToolbarItems.Add("rewind speech");
                                    alKey.Add("rewind speech" + ":" + i);
                                    break;
                                }
                            case "Play":
                                {
                                    alToolbarItems.Add("speak current");
                                    alKey.Add("speak current" + ":" + i);
                                    break;
                                }
                            case "Pause":
                                {
                                    alToolbarItems.Add("pause speech");
                                    alKey.Add("pause speech" + ":" + i);
                                    break;
                                }
                            case "Forward":
                                {
                                    alToolbarItems.Add("fast forward speech");
                                    alKey.Add("fast forward speech" + ":" + i);
                                    break;
                                }
                            case "Stop":
                                {
                                    alToolbarItems.Add("stop speech");
                                    alKey.Add("stop speech" + ":" + i);
                                    break;
                                }
                            case "Screenshot Reader":
                                {
                                    alToolbarItems.Add("screenshot reader");
                                    alKey.Add("screenshot reader" + ":" + i);
                                    break;
                                }
                            case "Speech Maker":
                                {
                                    alToolbarItems.Add("speech maker");
                                    alKey.Add("speech maker" + ":" + i);
                                    break;
                                }
                            case "Daisy Reader":
                                {
                                    alToolbarItems.Add("daisy reader");
                                    alKey.Add("daisy reader" + ":" + i);
                                    break;
                                }
                            case "Pronounce":
                                {
                                    alToolbarItems.Add("pronunciation tutor");
                                    alKey.Add("pronunciation tutor" + ":" + i);
                                    break;
                                }
                            case "Scan":
                                {
                                    alToolbarItems.Add("scan text");
                                    alKey.Add("scan text" + ":" + i);
                                    break;
                                }
                            case "Fact Finder":
                                {
                                    alToolbarItems.Add("fact finder");
                                    alKey.Add("fact finder" + ":" + i);
                                    break;
                                }
                            case "Fact Folder":
                                {
                                    alToolbarItems.Add("fact folder");
                                    alKey.Add("fact folder" + ":" + i);
                                    break;
                                }
                            case "Fact Mapper":
                                {
                                    alToolbarItems.Add("fact mapper");
                                    alKey.Add("fact mapper" + ":" + i);
                                    break;
                                }
                            case "Screen Masking":
                                {
                                    alToolbarItems.Add("screen masking");
                                    alKey.Add("screen masking" + ":" + i);
                                    break;
                                }
                            case "Speech Input":
                                {
                                    alToolbarItems.Add("speech input");
                                    alKey.Add("speech input" + ":" + i);
                                    break;
                                }
                            case "Translator":
                                {
                                    alToolbarItems.Add("translator");
                                    alKey.Add("translator" + ":" + i);
                                    break;
                                }
                            case "Yellow highlight":
                                {
                                    alToolbarItems.Add("yellow highlight");
                                    alKey.Add("yellow highlight" + ":" + i);
                                    break;
                                }
                            case "Blue highlight":
                                {
                                    alToolbarItems.Add("blue highlight");
                                    alKey.Add("blue highlight" + ":" + i);
                                    break;
                                }
                            case "Green highlight":
                                {
                                    alToolbarItems.Add("green highlight");
                                    alKey.Add("green highlight" + ":" + i);
                                    break;
                                }
                            case "Pink highlight":
                                {
                                    alToolbarItems.Add("pink highlight");
                                    alKey.Add("pink highlight" + ":" + i);
                                    break;
                                }
                            case "Clear highlights":
                                {
                                    alToolbarItems.Add("clear highlights");
                                    alKey.Add("clear highlights" + ":" + i);
                                    break;
                                }
                            case "Collect highlights":
                                {
                                    alToolbarItems.Add("collect highlights");
                                    alKey.Add("collect highlights" + ":" + i);
                                    break;
                                }
                            case "Vocabulary":
                                {
                                    alToolbarItems.Add("vocabulary list");
                                    alKey.Add("vocabulary list" + ":" + i);
                                    break;
                                }
                            case "Summary":
                                {
                                    alToolbarItems.Add("summary");
                                    alKey.Add("summary" + ":" + i);
                                    break;
                                }
                            case "Help":
                                {
                                    alToolbarItems.Add("help");
                                    alKey.Add("help" + ":" + i);
                                    break;
                                }
                            case "PDF Aloud":
                                {
                                    alToolbarItems.Add("pdf aloud");
                                    alKey.Add("pdf aloud" + ":" + i);
                                    break;
                                }
                            default:
                                {
                                    // Any other label is used lowercased, as it is.
                                    alToolbarItems.Add((_toolbar.getText(i)).ToLower());
                                    alKey.Add((_toolbar.getText(i)).ToLower() + ":" + i);
                                    break;
                                }
                        }
                    }
                }

                // ArrayList.BinarySearch needs the list sorted with the same default comparer,
                // which Sort uses.
                alToolbarItems.Sort();

                foreach (ButtonGroupItem button in _settings.AppBar.ButtonGroupItems)
                {
                    // The group name is compared without regard to letter case. The break after
                    // the loop means only the first matching group is applied.
                    if (("All Features".ToLower() == button.sButtonGroupName.ToLower()))
                    {
                        foreach (ToolbarButtonItem itemButton in button.ToolbarButtonGroupItems)
                        {
                            current = "";
                            current = itemButton.sButtonName.ToLower();
                            // Saved buttons that are not on the enabled toolbar are skipped.
                            if (alToolbarItems.BinarySearch(current) >= 0)
                            {
                                // Each key is "name:index"; the index after the colon is the
                                // toolbar position to show or hide. Only a key whose name part
                                // equals the button name matches, and the first match in toolbar
                                // order wins.
                                for (int i = 0; i < alKey.Count; i++)
                                {
                                    string strKey = alKey[i].ToString();
                                    if (strKey.StartsWith(current + ":", StringComparison.Ordinal))
                                    {
                                        // The toolbar index comes from the text after the colon;
                                        // for example "speak current:4" gives 4.
                                        int iIndex = int.Parse(strKey.Split(new Char[] {':'})[1]);
                                        _toolbar.setVisible(iIndex, itemButton.blnIsVisible, false);
                                        break;
                                    }
                                }
                            }
                        }
                        // Buttons are realigned once, after all visibility changes, and the
                        // tooltip shows the current group name from settings.
                        _toolbar.RelignAllButtons();
                        _toolbar.SetButtonTooltip("jalnetro", "Change Toolbar (Current toolbar: " + _settings.AppBar.optToolbarButtonGroupNameCurrent + ")");
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Error in method: " + ex.ToString());
            }
        }

        internal void LoopPredictionSpeech()
        {
            // Speaks the next predicted word only when the prediction window exists and is
            // visible; otherwise nothing happens.
            if ((_predWind != null && _predWind.Visible))
            {
                _predWind.SpeakNextPredWord();
            }
        }
        
    }
}
