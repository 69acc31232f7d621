using System;
using System.IO;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Text;
using System.Resources;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using System.Configuration;
using Dictionary_Presentation_Layer;
using Jalnetro.ReadAndWrite;
using Jalnetro.ReadAndWrite.Licensing;
using Jalnetro.THControls;
using THControls;
using Jalnetro_Presentation_Services;
using ServiceBridge;
using Analytics;
using Newtonsoft.Json;


namespace RW8
{
    /// <summary>
    /// The main Read&Write application class.
    /// </summary>
    public abstract class ApplicationClass : IApplicationClass , IDisposable
    {
        /// <summary>
        /// Created in Initialise. Dispose, the pass-through methods and the prediction handlers all
        /// call into it, so Initialise must run before any of them.
        /// </summary>
        protected AppBarListener _appBarListener;
        /// <summary>
        /// Never assigned in this class, so a derived class must set it before
        /// InitialiseMenuListenerStorageProperty is called. If it is still null, Dispose catches
        /// the failure and only traces it.
        /// </summary>
        protected MenuListener _menuListener;

        private ApplicationSettings _settings;

        /// <summary>Handles the Highlighting interface to the 'Highlighter' dll.
        /// </summary>
        /// <seealso cref="Highlighter.dll">Highlighter.dll.</seealso>
        private HighlightingEngine _hClass;

        /// <summary>
        /// Listens for requests to do digital speech output.
        /// </summary>
        private SpeechHookListener _SpeechHookListener;

        /// <summary>
        /// Priority of the thread that ran InitialiseHighlighter, saved before that thread is
        /// raised to Highest. The saved value is handed to the highlighting engine as
        /// OriginalThreadPriority.
        /// </summary>
        private ThreadPriority _originalPriority;
        private Licence _licence;

        private const int WM_QUERYENDSESSION = 0x11;
        private const int ENDSESSION_CLOSEAPP = 0x1;
        private const int WM_ENDSESSION = 0x16;

        private const int MINIMUM_WIDTH = 300;

        /// <summary>
        /// Flags for RegisterApplicationRestart. NONE asks Windows to restart the app in every case
        /// the API covers, and each other bit opts out of one of those cases.
        /// </summary>
        [Flags]
        enum RestartFlags
        {
            NONE = 0,
            RESTART_NO_CRASH = 1,
            RESTART_NO_HANG = 2,
            RESTART_NO_PATCH = 4,
            RESTART_NO_REBOOT = 8
        }

        /// <summary>
        /// Registers this process with Windows for restart. A null command line means the app
        /// restarts with no arguments.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        static extern uint RegisterApplicationRestart(string pwzCommandLine, RestartFlags dwFlags);

        static uint STILL_ACTIVE = 259;

        /// <summary>
        /// Passing 0 as the second argument means no process id is written back, and only the
        /// thread id is returned.
        /// </summary>
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        static extern uint GetWindowThreadProcessId(uint hwnd, int ID);  //in user32 for getting thread id

        /// <summary>
        /// Copies the INI value into retVal, cut to size characters. If the key is missing, it
        /// copies def instead.
        /// </summary>
        [DllImport("kernel32")]
        static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        [DllImport("user32.dll")]
        static extern uint SendMessage(uint hwnd, uint wMsg, uint wParam, uint lParam);

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Ansi)]
        static extern int TerminateProcess(int hProcess, int uExitCode);

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool GetExitCodeProcess(IntPtr hProcess, out uint lpExitCode);

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern Int32 WaitForSingleObject(IntPtr Handle, Int32 Wait);

        [DllImport("kernel32.dll")]
        static extern IntPtr OpenProcess(uint dwDesiredAccess, bool bInheritHandle, uint dwProcessId);

        [DllImport("user32.dll")]
        static extern int GetWindowThreadProcessId(IntPtr hWnd, ref uint ProcessId);

        [DllImport("kernel32")]
        static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        static uint WM_CLOSE = 0x0010;

        private string cmdUserPath;
        private string cmdAdminPath;
        private bool doAX;
        private bool doScan;


        IMyAppBar appBar;
        IToolBarControl toolBar;


        /// <summary>
        /// Constructor - stores the Read&Write menu name so that it can be included when the application bar
        /// is constructed via the AppBarListener class and is used for registering hot keys used by the application.
        /// </summary>
        /// <param name="cmdUserPath">The path to the user dat file</param>
        /// <param name="cmdAdminPath">The path to the admin dat file</param>
        /// <param name="doAX">true to search for Active Accessories</param>
        /// <param name="doScan">true to search for Scanning plugins</param>
        /// <param name="appBar">IMyAppBar interface from the calling form</param>
        /// <param name="toolBar">IToolBarControl interface from the calling form</param>
        public ApplicationClass(string cmdUserPath, string cmdAdminPath, bool doAX, bool doScan, IMyAppBar appBar, IToolBarControl toolBar)
        {
            // These values are only stored here. Initialise later passes all six on to
            // AppBarListener, and nothing is created before then.
            this.cmdUserPath = cmdUserPath;
            this.cmdAdminPath = cmdAdminPath;
            this.doAX = doAX;
            this.doScan = doScan;
            this.appBar = appBar;
            this.toolBar = toolBar;
        }

        /// <summary>
        /// Initialise the menu - store the settings and create the menu 
        /// -- called from 'BarListener' class.
        /// </summary>
        public void Initialise()
        {
            // Dispose reads _licence without a guard, so Initialise must have run before Dispose.
            _licence = Licence.GetInstance();

            // Virtual builds leave the user's default speech voice as it is.
            if (!_licence.IsVirtualBuild)
            {
#pragma warning disable CA1416 // This call site is reachable on all platforms. 'RegistryKey.OpenSubKey(string, bool)' is unsupported on: 'ios', 'maccatalyst', 'tvos'
                // Force Windows Default TTS voice to Anna or Zira
                try
                {
                    if (Environment.OSVersion.Version.Major >= 6)       // Vista
                    {
                        RegistryKey CurrentUserKey = Registry.CurrentUser;
                        CurrentUserKey = CurrentUserKey.OpenSubKey(@"Software\Microsoft\Speech\Voices", true);

                        // The value is a full token path under HKEY_LOCAL_MACHINE. It is stored as
                        // a string in the current user's DefaultTokenId.
                        object keyValueBase = "";

                        if (_licence.GetOSVersion() == Licence.OSVersion.Windows_Vista)
                        {
                            keyValueBase = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Speech\Voices\Tokens\TTS_MS_EN-US_ZIRA_10.0";
                        }
                        else
                        {
                            keyValueBase = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Speech\Voices\Tokens\MS-Anna-1033-20-DSK";
                        }

                        // The Voices key may not exist in a new profile. It is created, then
                        // opened again for writing, because the result of CreateSubKey is not
                        // kept.
                        if (CurrentUserKey == null)
                        {
                            CurrentUserKey = Registry.CurrentUser;
                            CurrentUserKey.CreateSubKey(@"Software\Microsoft\Speech\Voices");
                            CurrentUserKey = CurrentUserKey.OpenSubKey(@"Software\Microsoft\Speech\Voices", true);
                            CurrentUserKey.SetValue(@"DefaultTokenId", keyValueBase);
                            CurrentUserKey.Close();
                        }
                        else
                        {
                            CurrentUserKey.SetValue(@"DefaultTokenId", keyValueBase);
                            CurrentUserKey.Close();
                        }
                    }
                }
                catch (Exception local)
                {
                    // A registry failure is only traced, so start-up goes on with the existing
                    // default voice.
                    System.Diagnostics.Trace.WriteLine("Error in method: " + local.ToString());
                }
#pragma warning restore CA1416 // This call site is reachable on all platforms. 'RegistryKey.OpenSubKey(string, bool)' is unsupported on: 'ios', 'maccatalyst', 'tvos'
            }

#pragma warning disable CA1416 // This call site is reachable on all platforms. 'RegistryKey.SetValue(string, object, RegistryValueKind)' is unsupported on: 'ios', 'maccatalyst', 'tvos'

            //Fix Speech hanging sapi
            try
            {
                Licence.OSVersion OSV;

                OSV = _licence.GetOSVersion();

                // Only XP, Vista and 7 get the hook timeout. Later versions are left alone.
                if (OSV == Licence.OSVersion.Windows_XP || OSV == Licence.OSVersion.Windows_Vista || OSV == Licence.OSVersion.Windows_7)
                {
                    RegistryKey rkkey = Registry.CurrentUser;
                    rkkey = rkkey.OpenSubKey(@"Control Panel\Desktop", true);

                    // An existing LowLevelHooksTimeout is never overwritten, so a value already
                    // set by the user or another program is kept.
                    if (rkkey.GetValue("LowLevelHooksTimeout") == null)
                    {
                        Object keyValue = new Object();
                        keyValue = "5000";
                        // Writes 5000 as a DWord. Windows reads LowLevelHooksTimeout in
                        // milliseconds, so this is 5 seconds.
                        rkkey.SetValue("LowLevelHooksTimeout", keyValue, RegistryValueKind.DWord);
                    }
                    rkkey.Close();
                }
            }
            catch (Exception local)
            {
                System.Diagnostics.Trace.WriteLine("Error in method: " + local.ToString());
            }

#pragma warning restore CA1416 // This call site is reachable on all platforms. 'RegistryKey.SetValue(string, object, RegistryValueKind)' is unsupported on: 'ios', 'maccatalyst', 'tvos'

            //Delete extra keys in cappuccino
            DeleteRedirectedRegistry();

            // Both event handlers are attached straight after creation, before any other listener
            // method is called.
            _appBarListener = new AppBarListener(cmdUserPath, cmdAdminPath, doAX, doScan, appBar, toolBar);



            //Register event for when app bar listener asks us to speak out prediction
            _appBarListener.SpeakPrediction += new AppBarListener.SpeakPredictionDelegate(_appBarListener_SpeakPrediction);

            //Register event for when app bar listener asks us to check the licensing.
            _appBarListener.UserInteraction += new AppBarListener.UserInteractionRecorded(_appBarListener_UserInteraction);

            _settings = ApplicationSettings.Instance;
            // Screen masking defaults follow the locale that the licence reads from the locale
            // folder.
            _settings.ScreenMasking.InitialiseSettingsForLocale((Locale)_licence.LocaleFromLocaleFolder);

            System.Diagnostics.Trace.WriteLine("_settings.CurrentPath.UserPath: " + _settings.CurrentPath.UserPath);
            System.Diagnostics.Trace.WriteLine("_settings.CurrentPath.AdminPath: " + _settings.CurrentPath.AdminPath);
            System.Diagnostics.Trace.WriteLine("Enterprise " + _licence.Enterprise.ToString());

            // InitialiseHighlighter reads _settings.Speech, so _settings must be assigned above
            // before this call.
            InitialiseHighlighter();
            // Starts on a thread-pool task and is not waited on, so Initialise carries on while
            // the service bridge starts.
            InitialiseServiceBridge();

            // check that this is an activated/licencewest server install
            if (File.Exists(new RWLicence().ActivationFilePath) ||
                    global::ApplicationSettings.Instance.AppBar.ExamMode)
            {
                _appBarListener.LoadSettingsWindow();
            }

            _appBarListener.RegisterForTemplateMessage();

            SetCheckItUserInterfaceDefault();

            _appBarListener.CloseRWLauncherApplication();

            // Register for restart so that, when the user chooses to shutdown, they can be asked
            // if they would like just this app to restart
            try
            {
                // A failure to register for restart is ignored, so it never stops start-up.
                RegisterApplicationRestart(null, RestartFlags.NONE);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Event handler for when a user interacts with Read&Write
        /// </summary>
        /// <returns>Whether the user is signed in and within licensing limits</returns>
        private bool _appBarListener_UserInteraction()
        {
            // Exam mode skips sign-in and always reports the user as allowed. In both cases the
            // Check it default is refreshed after the check, so a LastLogin recorded by
            // CheckLicensing is taken into account.
            bool returnValue = false;

            if (ApplicationSettings.Instance.AppBar.ExamMode)
            {
                returnValue = true;
            }
            else
            {
                returnValue = CheckLicensing();
            }
            SetCheckItUserInterfaceDefault();

            return returnValue;
        }

        /// <summary>
        /// This is async void, so Initialise does not wait for it and gets no exception back from
        /// StartServiceBridge.
        /// </summary>
        private static async void InitialiseServiceBridge()
        {
            await Task.Run(() => ServiceBridge.Logic.StartServiceBridge(toolBar: null));
        }

        /// <summary>
        /// Builds a new sign-in handler on every call. A true result means the user is signed in
        /// and within licence limits.
        /// </summary>
        public bool CheckLicensing()
        {
            return SignInFactory.CreateSignInHandler(toolBar).SignIn();
        }

        /// <remarks>Set to Check it in document if user is not a trial user and the user skipped the launcher screen with the do not ask again option</remarks>
        private void SetCheckItUserInterfaceDefault()
        {
            // Decides only once. After CheckItInDocument is set to true or false, later calls do
            // nothing. Until a successful login it stays null, so the choice is tried again on the
            // next call.
            if (ApplicationSettings.Instance.Spelling.CheckItInDocument == null)
            {
                RWLicence localrwlicence = new RWLicence();
                localrwlicence.Load();
                try
                {
                    // LastLogin equal to DateTime.MinValue means no successful login yet, and the
                    // setting is left null.
                    if (localrwlicence.LastLogin != DateTime.MinValue)		//check if we have done a successful login
                    {
                        if (localrwlicence.Single_Licence_Type == SingleLicenceType.Trial)	//check if this is a trial user
                        {
                            ApplicationSettings.Instance.Spelling.CheckItInDocument = false;	//trial users go against the inbuilt spell check as that is most likely to help them decide whether or not to buy rw
                        }
                        else
                        {
                            ApplicationSettings.Instance.Spelling.CheckItInDocument = true;	//users who are not trial users check it in the document
                        }
                    }
                }
                catch (Exception local)
                {
                    System.Diagnostics.Trace.WriteLine("Error in method: " + local.ToString());
                }
            }
        }

        public void LaunchEmailAuthentication()
        {
            SignInFactory.CreateSingleUserSignInHandler().LaunchEmailAuthentication();
        }

        /// <summary>
        /// Sets the storage property of the menu listener
        /// </summary>
        protected void InitialiseMenuListenerStorageProperty()
        {
            _menuListener.StorageProperty = _appBarListener.StorageProperty;
        }

        /// <summary>
        /// Removes leftover keys under the current user hive. Each key is checked first because
        /// DeleteSubKeyTree throws when the key is missing. A single try covers all four keys, so
        /// one failure skips the rest.
        /// </summary>
        private void DeleteRedirectedRegistry()
        {
            try
            {
                RegistryKey localKey = Registry.CurrentUser;
                string regStr = @"Software\Jalnetro\SOFTWARE\ScanSoft";

                if (Registry.CurrentUser.OpenSubKey(regStr) != null)
                {
                    localKey.DeleteSubKeyTree(regStr);
                }

                regStr = @"Software\Jalnetro\SOFTWARE\Nuance";
                if (Registry.CurrentUser.OpenSubKey(regStr) != null)
                {
                    localKey.DeleteSubKeyTree(regStr);
                }

                regStr = @"Software\Jalnetro\Voices";
                if (Registry.CurrentUser.OpenSubKey(regStr) != null)
                {
                    localKey.DeleteSubKeyTree(regStr);
                }

                regStr = @"SOFTWARE\Classes\CLSID\{493a43d1-7a94-4429-8a4a-c364e7354620}";
                if (Registry.CurrentUser.OpenSubKey(regStr) != null)
                {
                    localKey.DeleteSubKeyTree(regStr);
                }

            }
            catch (Exception local)
            {
                System.Diagnostics.Trace.WriteLine("Error in method: " + local.ToString());
            }
        }


        /// <summary>
        /// Initialises Activate
        /// </summary>
        public void InitialiseActivation()
        {
        }


        /// <summary>
        /// The individual activation processes
        /// </summary>
        private void CheckForUserDetails()
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                if (File.Exists(Licence.ActivationLogIniPath))
                {
                    sb = new StringBuilder(255);
                    GetPrivateProfileString("STARTUP", "SkipAct", "", sb, 255, Licence.ActivationLogIniPath);
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }
        }

        private void RemoteUserAccess_CheckForAccessCode()
        {
        }

        /// <summary>
        /// Ends the user session on the server only outside the grace period, and only when both
        /// the internet check and the server handshake succeed. Any failure is traced and shutdown
        /// continues.
        /// </summary>
        private void DeActivate()
        {
            try
            {
                Activation activation = Activation.GetInstance();

                if (!Activation.IsGracePeriod && Activation.IsConnectedToInternet() && Activation.JalneTroServerHandshake())
                {
                    Activation.SetActiveUserSessionEnded(activation.GetSerialNumberFromRegisterINI(), Activation.IsRemoteUser());
                }
            }
            catch (Exception local)
            {
                System.Diagnostics.Trace.WriteLine("Error in method: " + local.ToString());
            }
        }

        private void CloseRWLauncherApplication()
        {
            //Find the RWLauncher and close it if it is running when RW11 is started
            try
            {
                IntPtr hWnd = IntPtr.Zero;
                hWnd = Jalnetro_Presentation_Services.ImageUtilities.FindWindow("ThunderRT6FormDC", "Processing ... Please Wait");

                if (hWnd != IntPtr.Zero)
                {
                    SendMessage((uint)(IntPtr)hWnd, WM_CLOSE, 0, 0);
                }

                //Add key to Temp folder to ensure RWLauncher does not start again
                string tempPath = Path.GetTempPath();

                if (tempPath.Substring(tempPath.Length - 1, 1) == @"\")
                {
                    tempPath = tempPath.Substring(0, tempPath.Length - 1);
                }

                StreamWriter objStreamWriter = new StreamWriter(tempPath + @"\~rw051208d.tmp");

                objStreamWriter.Close();
            }
            catch (Exception local)
            {
                System.Diagnostics.Trace.WriteLine("Error in method: " + local.ToString());
            }

        }

        /// <summary>
        /// Deletes RW8 path info from the registry
        /// </summary>
        private void DeleteRWInstallPathFromReg()
        {
            try
            {
                RegistryKey localKey = Registry.CurrentUser;
                string regStr = @"Software\Jalnetro\Read&Write11";

                if (Registry.CurrentUser.OpenSubKey(regStr) != null)
                {
                    localKey.DeleteSubKeyTree(regStr);
                }
            }
            catch (Exception local)
            {
                System.Diagnostics.Trace.WriteLine("Error in method: " + local.ToString());
            }
        }

        /// <summary>
        /// Forwards to the app bar listener, so Initialise must have run first.
        /// </summary>
        public void PassThroughInitialBarResize()
        {
            _appBarListener.InitialBarResize();
        }

        public void PassThroughPaths(string userPath, string adminPath)
        {
            _appBarListener.PassThoughCommandLineArgs(userPath, adminPath);
        }

        /// <summary>
        /// Starts the highlighting engine and settings.
        /// Also initialises the Speech Hook Listener - Talk&Type.
        /// </summary>
        public void InitialiseHighlighter()
        {
            try
            {
                // GetAppBarHandle is supplied by the derived class, so its app bar window should
                // exist before this is called.
                IntPtr hwnd = GetAppBarHandle();

                // Set the static properties for the HighlightingEngine & Highlighter. This way we can always access these classes
                // using a static Instance.
                HighlightingEngine.Instance = new HighlightingEngine();
                Highlighter.Instance = new Highlighter(HighlightingEngine.Instance);

                _hClass = HighlightingEngine.Instance;

                Process currentProcess = Process.GetCurrentProcess();
                _originalPriority = Thread.CurrentThread.Priority;
                // The calling thread stays at Highest after this method returns. Only the earlier
                // value is passed to the engine.
                Thread.CurrentThread.Priority = ThreadPriority.Highest;

                _hClass.Initialise();
                // Hands the engine this process's own id as the process to ignore.
                _hClass.MTASetProcessToIgnore(currentProcess.Id);

                _hClass.OriginalThreadPriority = _originalPriority;

                try
                {
                    // Blocking is on only for the exact string "1". A missing or empty setting,
                    // any other value, or a config read error leaves it off.
                    string isChromeSupportExtensionEnabled = ConfigurationManager.AppSettings["BlockSupportExtensionInChrome"];
                    if (string.IsNullOrEmpty(isChromeSupportExtensionEnabled))
                    {
                        _hClass.BlockSupportExtensionInChrome = false;
                    }
                    else if (isChromeSupportExtensionEnabled == "1")
                    {
                        _hClass.BlockSupportExtensionInChrome = true;
                    }
                    else
                    {
                        _hClass.BlockSupportExtensionInChrome = false;
                    }
                }
                catch (Exception)
                {
                    _hClass.BlockSupportExtensionInChrome = false;
                }
                

                if (Activation.LicenceFileExists())
                {
                    RWLicence lic = new RWLicence();
                    lic.Load();

                    // Only RW_Medical equal to 1 turns on medical spelling. Any other value leaves
                    // the engine's default.
                    if (lic.RW_Medical == 1)
                    {
                        //switch on the medical upgrade settings for highlighting
                        _hClass.SpellingMedicalUpgrade = true;
                    }
                }

                _SpeechHookListener = SpeechHookListener.Instance;
                _SpeechHookListener.Initialise();
                _SpeechHookListener.SAPIversion = SpeechHookListener.SAPIType.SAPI5;
                // Reads _settings without a guard. If it is null, the catch below traces the error
                // and the remaining speech and web settings stay unset.
                _SpeechHookListener.VoiceID = _settings.Speech.CurrentVoice;
                _SpeechHookListener.Speed = _settings.Speech.VoiceSpeed;
                _SpeechHookListener.Pitch = _settings.Speech.VoicePitch;
                _SpeechHookListener.Volume = _settings.Speech.VoiceVolume;
                _SpeechHookListener.WordPause = _settings.Speech.WordPause;
                _SpeechHookListener.LoadSpeechEngine();

                // Each time a prediction item has been spoken, the app bar listener is asked to
                // move on through the prediction list.
                _SpeechHookListener.PredictionListItemSpoken += new SpeechHookListener.SimpleDelegate(_SpeechHookListener_PredictionListItemSpoken);

                _hClass.WebHighlighting = _settings.Speech.ReadTheWeb;
                _hClass.AutoReadNextBlock = _settings.Speech.ContinuousReading;
            }
            catch (Exception local)
            {
                // A failure is only traced. Every later step in this method is skipped, including
                // web highlighting and continuous reading.
                System.Diagnostics.Trace.WriteLine("Error in method: " + local.ToString());
            }
        }

        private void _calculators_SpeakText(ref string text)
        {
        }

        private void _calculators_ReplaceText(ref string text)
        {
        }

        private void _calculators_Error(ref string text)
        {
        }

        private void _calculators_SaveSettings()
        {
        }

        private void _SpeechHookListener_PredictionListItemSpoken()
        {
            _appBarListener.LoopPredictionSpeech();
        }

        /// <summary>
        /// A trailing '-' marks a homophone. For example, "there-" is spoken as "there. meaning: "
        /// followed by its meaning if the homophone list knows the word, and as "there." if not. A
        /// word without the marker is spoken as "word.". An empty word makes Substring throw.
        /// </summary>
        private void _appBarListener_SpeakPrediction(string word)
        {

            //Check if word user wants us to speak out is a homophone - if so, speak meaning afterwards
            // See if the final character of the word is a '-' to denote a homophone
            if (word.EndsWith("-"))
            {
                // Snip it off
                word = word.Substring(0, word.Length - 1);

                // Need to make sure the homophones are initialised - we can't rely on the user having the homophone window open
                _appBarListener.InitialiseHomophones();

                if (_appBarListener._homophones == null)
                {
                    _appBarListener.InitialiseHomophones();
                }

                // The meaning is looked up with the word trimmed, but the homophone check uses it
                // untrimmed.
                if (_appBarListener._homophones.isHomophone(word))
                {
                    string meaning = _appBarListener._homophones.GetHomophoneMeaning(word.Trim());
                    _SpeechHookListener.SpeakPredictionItem(word + ". meaning: " + meaning);                // add word to spoken standard prediction
                }
                else
                {
                    _SpeechHookListener.SpeakPredictionItem(word + ".");
                }
            }
            else {
                _SpeechHookListener.SpeakPredictionItem(word + ".");
            }
        }

        /// <summary>
        /// Checks whether a valid user is logged in
        /// </summary>
        protected void DoLicenceCheck()
        {
            SignInFactory.CreateSignInHandler(toolBar).DoLicenceCheck();
        }

        /// <summary>
        /// Each teardown step has its own try, so one failing Dispose does not stop the rest.
        /// </summary>
        public void Dispose()
        {
            // Enterprise installs end their server session before anything else is torn down. This
            // check is outside any try.
            if (_licence.Enterprise)
            {
                DeActivate();
            }

            try
            {
                _appBarListener.Dispose();
            }
            catch (Exception local)
            {
                System.Diagnostics.Trace.WriteLine("Error in method : " + local.ToString());
            }
            try
            {
                _menuListener.Dispose();
            }
            catch (Exception local)
            {
                System.Diagnostics.Trace.WriteLine("Error in method : " + local.ToString());
            }
            try
            {
                _SpeechHookListener.Dispose();
            }
            catch (Exception local)
            {
                System.Diagnostics.Trace.WriteLine("Error in method : " + local.ToString());
            }
            try
            {
                _hClass.Dispose();
            }
            catch (Exception local)
            {
                System.Diagnostics.Trace.WriteLine("Error in method : " + local.ToString());
            }
            try
            {
                // _homophones is created only by InitialiseHomophones, so it may never have been
                // created.
                if (_appBarListener._homophones != null)
                {
                    _appBarListener._homophones.Dispose();
                }
            }
            catch (Exception local)
            {
                System.Diagnostics.Trace.WriteLine("Error in method : " + local.ToString());
            }
            try
            {
                //  Kill thlogin here
                Process[] proc = Process.GetProcessesByName("thlogin");

                // The break after Kill stops the loop, so at most one thlogin process is ended.
                for (int i = 0; i < proc.Length; i++)
                {
                    proc[i].Kill();
                    break;
                }
            }
            catch (Exception local)
            {
                System.Diagnostics.Trace.WriteLine("Error in method : " + local.ToString());
            }

            try
            {
                // Chrome web highlighting is switched off on exit only when Read the Web is on in
                // the settings.
                if (ApplicationSettings.Instance.Speech.ReadTheWeb)
                    _hClass.Chrome_ToggleWebHighlighting(false);
            }
            catch (Exception local)
            {
                System.Diagnostics.Trace.WriteLine("Error in method : " + local.ToString());
            }
        }

        /// <summary>
        /// Gets the handle of the AppBar
        /// </summary>
        /// <returns>The handle of the AppBar</returns>
        public abstract IntPtr GetAppBarHandle();

        /// <summary>
        /// ShowAppBar - sets ready to show the AppBar
        /// </summary>
        public abstract void ShowAppBar();

        /// <summary>
        /// Runs the application - if the application Admin or User mode has been changed re-runs the application
        /// </summary>
        public abstract void RunApplication();

        public virtual void ShutDownApp()
        {
        }

        /// <summary>
        /// Access rights for OpenProcess. All is the combined full-access mask.
        /// </summary>
        public enum ProcessAccessFlags : long
        {
            All = 0x001F0FFF,
            Terminate = 0x00000001,
            CreateThread = 0x00000002,
            VMOperation = 0x00000008,
            VMRead = 0x00000010,
            VMWrite = 0x00000020,
            DupHandle = 0x00000040,
            SetInformation = 0x00000200,
            QueryInformation = 0x00000400,
            Synchronize = 0x00100000
        }
    }
}
