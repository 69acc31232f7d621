using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CommonControls;
using Jalnetro.ReadAndWrite.Licensing;
using Jalnetro_Presentation_Services.Common_Dialogs;
using Mind_Mapping.Property_Controller;
using Mind_Mapping.Property_Interfaces;
using THControls;

namespace RW8
{
    /// <summary>
    /// The listener's core: its state, construction, the handlers the other parts wire, and the
    /// button dispatch.
    /// </summary>
    public partial class AppBarListener
    {
        public delegate void SpeakPredictionDelegate(string word);
        public delegate bool UserInteractionRecorded();
        public delegate void DisplayMenuDelegate(string buttonString, Form form, Point pos);
        public delegate void BuildSideMenuDelegate(IToolBarControl toolbar, Form form, Point pos);

        public event SpeakPredictionDelegate SpeakPrediction;
        public event UserInteractionRecorded UserInteraction;
        public event DisplayMenuDelegate DisplayMenuEvent;
        public event BuildSideMenuDelegate BuildSideMenuEvent;

        #region Win32
        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr FindExecutable(string lpFile, string lpDirectory, StringBuilder lpResult);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("user32.dll")]
        private static extern IntPtr GetDesktopWindow();
        [DllImport("user32.dll")]
        private static extern bool GetWindowRect(IntPtr hWnd, ref RECT rect);
        [DllImport("user32.dll")]
        private static extern IntPtr GetWindow(IntPtr hWnd, uint uCmd);
        [DllImport("user32.dll")]
        private static extern int IsZoomed(IntPtr hWnd);
        [DllImport("user32.dll")]
        private static extern int IsWindow(IntPtr hWnd);
        [DllImport("user32.dll")]
        private static extern int IsWindowVisible(IntPtr hWnd);
        [DllImport("user32.dll")]
        private static extern bool MoveWindow(IntPtr hWnd, int x, int y, int width, int height, bool repaint);
        [DllImport("user32.dll")]
        private static extern uint SendMessage(uint hwnd, uint wMsg, uint wParam, uint lParam);
        [DllImport("user32.dll")]
        private static extern bool RegisterHotKey(IntPtr hWnd, int id, uint fsModifiers, uint vk);
        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();

        private const int ERROR_BAD_FORMAT = 11;
        private const int ERROR_FILE_NO_ASSOCIATION = 31;
        private const int ERROR_FILE_SUCCESS = 32;
        private const uint GW_HWNDNEXT = 2;
        private const uint GW_CHILD = 5;
        private const uint WM_CLOSE = 0x0010;
        // FACILITY_ITF code 0x200, the first of the MEL (pronunciation lexicon) errors.
        private const uint _MELBASE_ERROR = 0x80040200;
        #endregion

        private const int MINIMUM_WIDTH = 300;

        internal IMyAppBar _appbar;
        internal IToolBarControl _toolbar;
        private ApplicationSettings _settings;
        private Licence _licence;
        private Storage _storage;
        private HighlightingEngine _hClass;
        private SpeechHookListener _SpeechHookListener;
        private Speech _speech;
        private SpellInterface.SpellingMain _speller;
        internal Homophones.Homophones _homophones;
        private ScreenReading _screenReading;
        private PredictionInterface.PredictionMain _predManager;
        private OptionsPanels.Main _optionsPanels;
        private TalbeDex.clsCalculators2 _calculators2;
        private ScreenShotDriver _ScreenShotDriver;
        private SplashScreen _frmSplash;
        private Form _SpellDialog;
        private PredictionPresentation.IPredictionWindow _predWind;
        private PredictionPresentation.IPredictionWindow interfacePredWin;
        private PredictionPresentation.IPredictionViewModel predictionViewModel;
        private TalkAndType.IContinuousSpeechRecognitionViewModel speechRecognition;
        private ISpeechRecognitionVirtual speechRecognitionVirtual;
        private Form m_imageDictionaryForm;
        private PropertyControllerEventWrapper m_propertyControllerWrapper;
        private ArrayList ScreenShotCurrentWords;

        private string _passedUserPath;
        private string _passedAdminPath;
        private bool _doAX;
        private bool _doScan;
        private bool _doTrans;
        private bool _autoHideCheck;
        private bool _highContrast;
        private bool _RWNotRunBefore = true;
        private bool _blnHasBeenInitialised;
        private bool _canLoadPropertyController = true;
        private bool _PropertyControllerLoad;
        internal bool blnWebHoverActive;
        private bool blnWrittenAlready;
        private bool suppressSpeech;
        private bool synRdy;
        private uint focusHwndPreExe;
        private int _iDPIScreensWidth;
        private int _iDPIScreensHeight;
        private double _dblDPIRatio = 1;
        private DateTime _logonTime;
        private int _WordsTypedCount;
        private int _ErrorsTypedCount;
        private int _WordsLookedUp;
        private string _lastDictatedText = string.Empty;

        // Only one dialog may be open at a time (DialogsOnScreen).
        private bool _spellDialogOpen;
        private bool _textReaderDialogOpen;
        private bool _pronunciationTutorOpen;
        private bool _factFinderOptionsDialogOpen;
        private bool _factFinderManualTextEntryOpen;
        private bool _calculatorDialogOpen;
        private bool _speechMakerDialogOpen;
        private bool _daisyDialogOpen;
        private bool _OptionsPanelOpened;
        private bool _wordWizardDialogOpen;
        private bool _speechInputOpen;
        private bool _spellAloudOpen;
        private bool _screenshotOptionsOpen;
        private bool _screenMaskOptionsOpen;
        private bool _verbConjugationDialogOpen;
        private bool _vocabToolDialogOpen;
        private bool _voiceNoteDialogOpen;
        private bool _downloadPredFileDialogOpen;
        private bool _wordCloudDialogOpen;
        private bool _imageDictionaryDialogOpen;
        private bool _scanningInProcess;

        public AppBarListener(string userPath, string adminPath, bool doAX, bool doScan, IMyAppBar appBar, IToolBarControl toolBar)
        {
            _appbar = appBar;
            _toolbar = toolBar;
            _doAX = doAX;
            _doScan = doScan;
            _passedUserPath = userPath;
            _passedAdminPath = adminPath;
            _logonTime = DateTime.Now;
            _licence = Licence.GetInstance();
            _settings = ApplicationSettings.Instance;
            _hClass = HighlightingEngine.Instance;
            _speech = Speech.GetInstance();

            LoadConfigSettings();
            _settings.CurrentPath.UserPath = string.IsNullOrEmpty(userPath) ? Licence.UserFolder : userPath;
            if (!string.IsNullOrEmpty(adminPath))
                _settings.CurrentPath.AdminPath = adminPath;
            _storage = new Storage((Locale)_licence.LocaleFromLocaleFolder);
            _storage.LoadSettings();
            SetLocaleIfMultipleLocalesAreInstalled();
            ExamModeSettingsLoader.LoadExamModeSettings();
            GetScreenSizeDPIFree();
            try
            {
                SetToolbarColor(GetToolbarColor());
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Error in method: " + ex.ToString());
            }

            _toolbar.ButtonClick += new THControls.ToolBarButtonClickEventHandler(_toolbar_ButtonClick);
            _toolbar.DropClick += new EventHandler(_toolbar_DropClick);
            _appbar.AppBarDockChanged += new AppBarDockChangedDelegate(_appbar_AppBarDockChanged);
            _appbar.ReAlignTimerTick += new ReAlignTimerTickDelegate(_appbar_ReAlignTimerTick);
            _appbar.Resizing += new EventHandler(_appbar_Resizing);
            _appbar.Deactivate += new EventHandler(_appbar_Deactivate);
            _appbar.MouseMove += new MouseEventHandler(_appbar_MouseMove);
            _appbar.Closing += new System.ComponentModel.CancelEventHandler(_appbar_Closing);
        }

        /// <summary>
        /// Writes the activity log and saves the settings.
        /// </summary>
        public void Dispose()
        {
            try
            {
                WriteActivityLog(true);
                UnRegisterFromPropertyControllerEvents();
                _storage.SaveSettings();
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Error in method: " + ex.ToString());
            }
        }

        #region Button dispatch
        /// <summary>
        /// Runs the feature behind a toolbar button tag, a menu item's text or a spoken command.
        /// "FF" + a site's menu text runs the fact finder on that site (arg is the text, or "" for
        /// the selection). A tag nothing handles does nothing.
        /// </summary>
        internal void ClickButton(string tag, string arg)
        {
            try
            {
                if (tag.StartsWith("FF"))
                {
                    DoFactFind(tag.Substring(2), arg);
                    return;
                }
                switch (tag)
                {
                    // speech
                    case "Play":
                        SpeechAnalytics.SendPlayButtonClickEvent(_SpeechHookListener.SpeechManager);
                        if (_speech.Paused)
                        {
                            _speech.PossPause(false);
                            break;
                        }
                        if (_hClass.HighlightType == HighlightingEngine.HighLightingType.Window)
                            ShowOneWordDisplay();
                        _hClass.SpeechOperation(HighlightingEngine.SpeechFunction.PLAY);
                        break;
                    case "Pause":
                        SpeechAnalytics.SendPauseButtonClickEvent();
                        _hClass.SpeechOperation(HighlightingEngine.SpeechFunction.PAUSE);
                        break;
                    case "Stop":
                        SpeechAnalytics.SendStopButtonClickEvent();
                        _hClass.SpeechOperation(HighlightingEngine.SpeechFunction.SsStop);
                        break;
                    case "Speak As I Type":
                        _settings.Speech.SpeakAsIType = !_settings.Speech.SpeakAsIType;
                        _hClass.SpeakAsIType = _settings.Speech.SpeakAsIType;
                        break;
                    case "Use Screen Reading":
                        _settings.Speech.ScreenReadingEnabled = !_settings.Speech.ScreenReadingEnabled;
                        InitialiseScreenReading();
                        _screenReading.Enabled = _settings.Speech.ScreenReadingEnabled;
                        break;
                    case "Automatically read next block of text":
                        _settings.Speech.ContinuousReading = !_settings.Speech.ContinuousReading;
                        _hClass.AutoReadNextBlock = _settings.Speech.ContinuousReading;
                        break;
                    case "Read by word":
                        _settings.Speech.SelectionType = 0;
                        break;
                    case "Read by sentence":
                        _settings.Speech.SelectionType = 1;
                        break;
                    case "Read by paragraph":
                        _settings.Speech.SelectionType = 2;
                        break;
                    case "Read the web":
                        _settings.Speech.ReadTheWeb = !_settings.Speech.ReadTheWeb;
                        _hClass.WebHighlighting = _settings.Speech.ReadTheWeb;
                        _hClass.Chrome_ToggleWebHighlighting(_settings.Speech.ReadTheWeb);
                        break;
                    case "Text file...":
                        OpenTextReader(ReadTextFile());
                        break;
                    case "From Clipboard...":
                        OpenTextReader(Clipboard.GetText());
                        break;
                    case "Spell Aloud selected word...":
                        if (!DialogsOnScreen())
                        {
                            var spellAloud = new SpellAloudForm();
                            spellAloud.Closed += (s, e) => _spellAloudOpen = false;
                            if (spellAloud.Show() == DialogResult.OK)
                            {
                                _spellAloudOpen = true;
                                spellAloud.SpellItAloud(_hClass.GetSelectionText(false));
                            }
                        }
                        break;

                    // dictation
                    case "TalkAndTypeDictation":
                    case "TalkAndType":
                        ToggleDictation();
                        break;

                    // prediction
                    case "Prediction":
                        InitialisePredictionManager();
                        _hClass.PredictionOpen = true;
                        break;
                    case "Download prediction word banks...":
                        if (!DialogsOnScreen())
                        {
                            _downloadPredFileDialogOpen = true;
                            new PredFileDownload().ShowDialog();
                            _downloadPredFileDialogOpen = false;
                        }
                        break;
                    case "Create prediction word bank from the clipboard...":
                        CreatePredictionFileFromClipboard();
                        break;

                    // homophones and dictionaries
                    case "DisplayHomophones":
                        _hClass_DisplayHomophoneWindow(_hClass.GetSelectionText(false).Trim());
                        break;
                    case "Include confusable words":
                        _settings.Homophones.IncludeConfusables = !_settings.Homophones.IncludeConfusables;
                        ReloadHomophones();
                        break;
                    case "Dictionary":
                        _WordsLookedUp++;
                        _hClass.Dictionary_Connect(_settings.Speech, _settings.Dictionary.DictionaryType);
                        break;
                    case "Basic Definitions":
                        _settings.Dictionary.DictionaryType = 0;
                        break;
                    case "Advanced Definitions":
                        _settings.Dictionary.DictionaryType = 1;
                        break;
                    case "Web Definitions":
                        _settings.Dictionary.DictionaryType = 2;
                        break;
                    case "Popup Dictionary":
                    case "pop-up dictionary":
                        _settings.Dictionary.PopupDictionary = !_settings.Dictionary.PopupDictionary;
                        InitialisePopupDictionary();
                        break;
                    case "ImageDictionary":
                        _WordsLookedUp++;
                        ElectronSendPicturesToDictionary(_hClass.GetSelectionText(false).Trim());
                        break;

                    // fact finder
                    case "FactFinder":
                        DoFactFind(_settings.FactFinder.DefaultSearch, arg);
                        break;
                    case "ManualTextEntry":
                        if (!DialogsOnScreen())
                        {
                            var theForm = new FactFinderTextEntryForm();
                            theForm.RunFactFinder += frmTextEntry_RunFactFinder;
                            theForm.Closing += frmTextEntry_Closing;
                            theForm.Show();
                            _factFinderManualTextEntryOpen = true;
                        }
                        break;
                    case "FactFinderOptions":
                        if (!DialogsOnScreen())
                        {
                            _factFinderOptionsDialogOpen = true;
                            new FactFinderDownload().ShowDialog();
                            _factFinderOptionsDialogOpen = false;
                        }
                        break;

                    // research folder
                    case "FactFolder":
                    case "Add Selected Text":
                        LoadPropertyController();
                        ThreadPool.QueueUserWorkItem(AddPropertyWaitCallback);
                        break;
                    case "Add Clipboard Contents...":
                        LoadPropertyController();
                        ThreadPool.QueueUserWorkItem(AddClipboardWaitCallback);
                        break;
                    case "Add Web Image...":
                        LoadPropertyController();
                        ThreadPool.QueueUserWorkItem(WebHoverWaitCallback);
                        break;
                    case "Review Facts...":
                        // The Research Folder window, a client of the controller served here.
                        LoadPropertyController();
                        Process.Start(Path.Combine(Application.StartupPath, "PropertyBagViewer.exe"));
                        break;

                    // screenshot reader
                    case "ScreenshotReader_":
                    case "Screenshot Reader":
                        StartScreenShotReader(_settings.ScreenshotReader.ScreenshotTo);
                        break;
                    case "Screenshot to MS Word":
                        StartScreenShotReader(Screenshot.ScreenshotToMSWord);
                        break;
                    case "Capture by drawing rectangle":
                        _settings.ScreenshotReader.CaptureBy = Screenshot.CaptureByRectangle;
                        break;
                    case "Capture by hover":
                        _settings.ScreenshotReader.CaptureBy = Screenshot.CaptureByHover;
                        break;
                    case "Capture by drawing freehand":
                        _settings.ScreenshotReader.CaptureBy = Screenshot.CaptureByFreehand;
                        break;
                    case "Use Text Reader for speaking":
                        _settings.ScreenshotReader.ScreenshotTo = _settings.ScreenshotReader.ScreenshotTo == Screenshot.ScreenshotToTextReader
                            ? Screenshot.ScreenshotToWindow : Screenshot.ScreenshotToTextReader;
                        break;

                    // scanning
                    case "Scan":
                        RunDocScan("lastUsedSettings");
                        break;
                    case "Scanning Options...":
                        RunDocScan("basicScanSettings");
                        break;

                    // PDF aloud
                    case "PDFAloud":
                        SetupPDFReadingInBrowser();
                        var open = new OpenFileDialog { Filter = "PDF (*.pdf)|*.pdf" };
                        if (open.ShowDialog() == DialogResult.OK)
                            OpenPDFReader(open.FileName);
                        break;

                    // calculators
                    case "Calculator":
                        ShowCalculator();
                        break;
                    case "EvaluateInDocument":
                        EvaluateInDocument();
                        break;

                    // study skills
                    case "Summary":
                        new StudyAutoSumm().Show();
                        break;
                    case "Erase Highlights":
                        _hClass.StudySkillsClearAll();
                        break;

                    // toolbar options from the Read&Write menu
                    case "All Features":
                    case "Reading Features":
                    case "Writing Features":
                    case "Research Features":
                    case "My Features":
                    case "Study Skills Features":
                        _settings.AppBar.optToolbarButtonGroupNameCurrent = tag;
                        ApplyToolbarButtonGroup();
                        break;
                    case "Show tooltips on toolbar":
                        _settings.AppBar.optToolbarShowToolTips = !_settings.AppBar.optToolbarShowToolTips;
                        ChangeAppBar("Show Tooltips", !_settings.AppBar.optToolbarShowToolTips, this);
                        break;
                    case "Show toolbar notification window":
                        _settings.AppBar.ToolBarChangeNotification = !_settings.AppBar.ToolBarChangeNotification;
                        break;
                    case "Show windows behind docked toolbar":
                        ShowWindowsBehindAppBar();
                        break;
                    case "Use PDF Aloud for Adobe":
                        _settings.AppBar.UsePdfAloud = !_settings.AppBar.UsePdfAloud;
                        SetupPDFReadingInBrowser();
                        break;
                    case "Spell As I Type":
                        _settings.Spelling.SpellAsIType = !_settings.Spelling.SpellAsIType;
                        break;
                    case "Load my settings...":
                        var load = new OpenFileDialog { Filter = "Settings (*.xml)|*.xml" };
                        if (load.ShowDialog() == DialogResult.OK)
                            _storage.LoadSettings(load.FileName);
                        break;
                    case "Save my settings...":
                        var save = new SaveFileDialog { Filter = "Settings (*.xml)|*.xml", FileName = "RWSettings.xml" };
                        if (save.ShowDialog() == DialogResult.OK)
                            _storage.SaveSettings(save.FileName);
                        break;
                    case "Convert NIMAS to HTML...":
                        Process.Start(Path.Combine(Application.StartupPath, "nimas2h.exe"));
                        break;
                    case "About...":
                        _appbar.ShowAboutSettings();
                        break;
                    case "Close":
                        // The window's closing runs the clean-up; the program ends with its last window.
                        CloseSettingsWindow();
                        _appbar.Close();
                        break;
                    case "Reset all user settings to defaults":
                        // As the settings window's reset (031 AdvancedGeneral.DeleteSettingsFile).
                        File.Delete(Path.Combine(_settings.CurrentPath.UserPath, "RWSettings.xml"));
                        File.Delete(Path.Combine(_settings.CurrentPath.UserPath, "LockedForUser.dat"));
                        _storage.LoadSettings();
                        break;

                    // settings, help and video tours
                    case "Spelling Options...":
                    case "Speech Options...":
                    case "Prediction Options...":
                    case "General Options...":
                    case "Paragraph translation options...":
                    case "Screenshot Reading Options...":
                        LoadSettingsWindow();
                        break;
                    case "Help":
                        // The support site the settings window names (031 AboutSettingsViewModel).
                        Jalnetro_Technical_Services.General.FileUtilities.LaunchHTMLPage("https://support.example", false);
                        break;
                    default:
                        if (tag.EndsWith(" video tour..."))
                            PlayVideoTourFromWeb(VideoTourName(tag));
                        else
                            Trace.WriteLine("No feature for button " + tag);
                        break;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Error in method: " + ex.ToString());
            }
        }

        /// <summary>
        /// The name PlayVideoTourFromWeb knows a tour by, from a menu item's text ("Watch Prediction
        /// video tour..." on a feature's menu, "Prediction video tour..." under All Video Tours).
        /// </summary>
        private static string VideoTourName(string tag)
        {
            string name = tag.Replace("Watch ", "").Replace(" video tour...", "");
            switch (name)
            {
                case "Prediction": return "word prediction";
                case "Homophone": return "homophones";
                case "Calculator": return "calculators";
                case "Pronunciation Tutor": return "pronunciation";
                case "PDF Aloud": return "pdfaloud";
                default: return name;
            }
        }

        private string ReadTextFile()
        {
            var open = new OpenFileDialog { Filter = "Text (*.txt)|*.txt" };
            return open.ShowDialog() == DialogResult.OK ? File.ReadAllText(open.FileName) : string.Empty;
        }

        private void OpenTextReader(string text)
        {
            if (text == string.Empty || DialogsOnScreen())
                return;
            var reader = new TextReaderForm(CommonControls.Resources.Instance);
            reader.passedText = text;
            reader.OpenInTextReader = true;
            reader.Closed += (s, e) => _textReaderDialogOpen = false;
            if (reader.Show() == DialogResult.OK)
                _textReaderDialogOpen = true;
        }

        /// <summary>
        /// Saves the clipboard text, as the user edits it, as a new word bank (.prd) in the user
        /// folder under the name the dialog gives.
        /// </summary>
        private void CreatePredictionFileFromClipboard()
        {
            var existing = new ArrayList();
            foreach (string file in Directory.GetFiles(_settings.CurrentPath.UserPath, "*.prd"))
                existing.Add(Path.GetFileNameWithoutExtension(file));
            var nameDialog = new PredFileNameDialog(existing);
            nameDialog.sPredictionFileText = Clipboard.GetText();
            if (nameDialog.ShowDialog() == DialogResult.OK)
                File.WriteAllText(nameDialog.sFileName, nameDialog.sPredictionFileText);
        }

        /// <summary>
        /// In window highlighting the words being read are shown one at a time in their own window.
        /// </summary>
        private void ShowOneWordDisplay()
        {
            var display = new OneWordDisplayForm();
            display.WordArray = new ArrayList(_hClass.GetSelectionText(false).Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
            display.Show();
        }

        private async void ToggleDictation()
        {
            try
            {
                if (speechRecognition == null)
                    speechRecognition = TalkAndType.SpeechFactory.CreateContinuousSpeechRecognitionViewModelInstance(this);
                if (speechRecognition.Listening)
                    await speechRecognition.Stop();
                else if (speechRecognition.IsInitialised || await speechRecognition.InitialiseSTT())
                    await speechRecognition.Start();
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Error in method: " + ex.ToString());
            }
        }

        /// <summary>
        /// Reads a picked area of the screen to where screenshotTo (a Screenshot constant) names.
        /// </summary>
        private void StartScreenShotReader(string screenshotTo)
        {
            if (_ScreenShotDriver == null)
            {
                _ScreenShotDriver = new ScreenShotDriver();
                _ScreenShotDriver.ScreenShotClosedEvent += ScreenShotDriver_ScreenShotClosedEvent;
                _ScreenShotDriver.TextObtainedEvent += ScreenShotDriver_TextObtainedEvent;
                _ScreenShotDriver.TextForReaderEvent += words => OpenTextReader(string.Concat(words.ToArray()));
            }
            if (_screenReading != null)
                _screenReading.Enabled = false;
            SetScreenShotButtonToggleState(true);
            _ScreenShotDriver.StartScreenShot(screenshotTo);
        }

        /// <summary>
        /// 010's scan driver references RW8, so it is reached late-bound.
        /// </summary>
        private void RunDocScan(string command)
        {
            if (DialogsOnScreen())
                return;
            _scanningInProcess = true;
            try
            {
                Type driver = Type.GetType("DocScanDriver.Driver, DocScanDriver", true);
                driver.GetMethod("RunDocscan").Invoke(Activator.CreateInstance(driver), new object[] { command });
            }
            finally
            {
                ScanComplete();
            }
        }

        public void ScanComplete()
        {
            _scanningInProcess = false;
        }

        private void ShowCalculator()
        {
            if (DialogsOnScreen())
                return;
            focusHwndPreExe = (uint)GetForegroundWindow();
            if (_calculators2 == null)
            {
                _calculators2 = new TalbeDex.clsCalculators2Class();
                _calculators2.SpeakText += _calculators_SpeakText;
                _calculators2.ReplaceText += _calculators_ReplaceText;
                _calculators2.Error += _calculators_Error;
                _calculators2.SaveSettings += _calculators_SaveSettings;
            }
            string text = _hClass.GetSelectionText(false);
            _calculatorDialogOpen = true;
            if (_settings.Calculator.UseScientific)
                _calculators2.ShowSciCalc(ref text);
            else
                _calculators2.ShowSimpCalc(ref text);
        }

        private void EvaluateInDocument()
        {
            string text = _hClass.GetSelectionText(false);
            if (text == string.Empty)
                return;
            if (_calculators2 == null)
                _calculators2 = new TalbeDex.clsCalculators2Class();
            _hClass.SetSelectionText(text + " = " + _calculators2.Evaluate(ref text));
        }

        #endregion

        #region Settings
        /// <summary>
        /// Registers each configured hot key (such as "Control+Shift+S") on the toolbar window.
        /// </summary>
        private void HotKeysInitialise()
        {
            try
            {
                int id = 0;
                foreach (UserControls.HotKeyItem item in _settings.AppBar.HotKeyItems)
                {
                    Keys keys;
                    if (string.IsNullOrEmpty(item.sHotKey) || !Enum.TryParse(item.sHotKey.Replace("+", ","), true, out keys))
                        continue;
                    uint modifiers = ((keys & Keys.Alt) != 0 ? 1u : 0) | ((keys & Keys.Control) != 0 ? 2u : 0) | ((keys & Keys.Shift) != 0 ? 4u : 0);
                    RegisterHotKey(_appbar.Handle, id++, modifiers, (uint)(keys & Keys.KeyCode));
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Error in method: " + ex.ToString());
            }
        }

        private void RegisterForSettingsChanges()
        {
            _settings.Speech.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(Speech_PropertyChanged);
            Speech_PropertyChanged(this, null);
        }

        /// <summary>
        /// Passes changed voice settings on to the speech hook and the engine.
        /// </summary>
        private void Speech_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            _SpeechHookListener.VoiceID = _settings.Speech.CurrentVoice;
            _SpeechHookListener.Speed = _settings.Speech.VoiceSpeed;
            _SpeechHookListener.Pitch = _settings.Speech.VoicePitch;
            _SpeechHookListener.Volume = _settings.Speech.VoiceVolume;
            _SpeechHookListener.WordPause = _settings.Speech.WordPause;
            _hClass.SpeakAsIType = _settings.Speech.SpeakAsIType;
            _hClass.SpeakOnEachWord = _settings.Speech.SpeakOnEachWord;
            _hClass.SpeakOnEachSentence = _settings.Speech.SpeakOnEachSentence;
            _hClass.SpeakOnEachLetter = _settings.Speech.SpeakOnEachLetter;
            _hClass.WebHighlighting = _settings.Speech.ReadTheWeb;
            _hClass.AutoReadNextBlock = _settings.Speech.ContinuousReading;
            _hClass.HighlightType = (HighlightingEngine.HighLightingType)_settings.Speech.HighlightingMethod;
        }

        private void InitialisePopupDictionary()
        {
            _hClass.PopupDictionary = _settings.Dictionary.PopupDictionary;
        }

        private bool DictionaryDialogOpen()
        {
            return _imageDictionaryDialogOpen;
        }

        internal void CloseSettingsWindow()
        {
            if (_optionsPanels != null)
                _optionsPanels.CloseAllOptionsPanels();
            _appbar.CloseSettingsWindow();
        }

        private static object ConvertToEnum(Type enumType, string value)
        {
            return Enum.Parse(enumType, value, true);
        }

        private static string GetErrorMessage(uint hresult)
        {
            return Marshal.GetExceptionForHR((int)hresult).Message;
        }

        private void SaveEvent(string eventName)
        {
            Trace.WriteLine("Event: " + eventName);
        }

        /// <summary>
        /// A word clicked in the prediction list: spoken, or inserted into the document.
        /// </summary>
        private void OnWordClickEvent(string word, bool speak)
        {
            if (speak)
                SpeakPrediction?.Invoke(word);
            else
                InsertPredictionWord(word);
        }
        #endregion

        #region Engine, speech hook and screen reading handlers
        private void _hClass_MessageEvent(string message)
        {
            var dlg = new MessageBoxDialog();
            dlg.MessageText = message;
            dlg.WindowTitle = _settings.ApplicationTitle;
            dlg.Show();
        }

        private void _hClass_DisplaySpellCheckWindow(string word)
        {
            _ErrorsTypedCount++;
            Trace.WriteLine("No spell check window for: " + word);
        }

        /// <summary>
        /// Speaks a homophone with its meaning.
        /// </summary>
        private void _hClass_DisplayHomophoneWindow(string word)
        {
            if (_hClass_isThisAHomophone(word))
                _hClass.ScreenRead(word + ". meaning: " + _homophones.GetHomophoneMeaning(word));
        }

        private void _hClass_FocusWindowChanged()
        {
            CheckAppBarAutoHide();
        }

        private void _hClass_RemoveHighlightInWindow()
        {
            if (_ScreenShotDriver != null)
                _ScreenShotDriver.ClearAllHighlights();
        }

        private bool _hClass_ScreenReadingCheck()
        {
            return _settings.Speech.ScreenReadingEnabled;
        }

        private void OfflineSpeechActivated()
        {
            Trace.WriteLine("Offline speech activated");
        }

        private void _hClass_HighlightSpeechEvent(string text)
        {
            _speech.Speak(text, false);
        }

        private void _hClass_HighlightPlayEvent(HighlightingEngine.SpeechFunction function)
        {
            if (function == HighlightingEngine.SpeechFunction.SsStop)
                _SpeechHookListener.StopSpeech();
            else if (function == HighlightingEngine.SpeechFunction.PAUSE && _SpeechHookListener.SpeechManager.CurrentSpeech() != "stopped")
                _speech.PossPause(!_speech.Paused);
        }

        private void _hClass_WordTyped()
        {
            _WordsTypedCount++;
        }

        private bool _hClass_isThisAHomophone(string word)
        {
            if (_homophones == null)
                InitialiseHomophones();
            return _homophones.isHomophone(word);
        }

        private void _hClass_PredictionInsert(string word)
        {
            InsertPredictionWord(word);
        }

        private void _SpeechHookListener_OpenSpellDialogEvent(object sender, SpellDialogEventArgs e)
        {
            _hClass_DisplaySpellCheckWindow(e._sCheckWord);
        }

        private void _SpeechHookListener_WordTyped()
        {
            _WordsTypedCount++;
        }

        private void _screenReading_AccessibleTextChanged(string text)
        {
            _hClass.ScreenRead(text);
        }

        private bool _screenReading_CheckForMindMapperEvent()
        {
            return _PropertyControllerLoad;
        }

        private void m_propertyControllerWrapper_LocalWebHoverStateChanged(bool webHoverActive)
        {
            blnWebHoverActive = webHoverActive;
        }

        private void frmTextEntry_RunFactFinder(string webSite, string text)
        {
            DoFactFind(webSite, text);
        }

        private void frmTextEntry_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            _factFinderManualTextEntryOpen = false;
        }
        #endregion

        #region Options panels and prediction handlers
        private void OptionsPanels_SpellOptOKEventHandler()
        {
            _OptionsPanelOpened = false;
        }

        private void OptionsPanels_SpeechOptOKEventHandler()
        {
            _OptionsPanelOpened = false;
            Speech_PropertyChanged(this, null);
        }

        private void OptionsPanels_ClosingOptEventHandler()
        {
            _OptionsPanelOpened = false;
        }

        private void OptionsPanels_GenOptOKEventHandler()
        {
            _OptionsPanelOpened = false;
            ApplyToolbarButtonGroup();
        }

        private void OptionsPanels_SpellOptSpeakCustomWordEvent(string word)
        {
            _hClass.ScreenRead(word);
        }

        private void OptionsPanels_SpeechOptOpenedEvent()
        {
            _OptionsPanelOpened = true;
        }

        private void OptionsPanels_ParagraphTranslationOptOKEventHandler()
        {
            _OptionsPanelOpened = false;
        }

        private void _predManager_PredSpellCheckWord(string word)
        {
            _hClass_DisplaySpellCheckWindow(word);
        }

        private ArrayList _predManager_GetSoundexSuggestions(string word)
        {
            return _speller.GetSoundexSuggestions(word);
        }
        #endregion

        #region ISpeechListener, IPDFReaderController
        /// <summary>
        /// Types dictated text into the target window.
        /// </summary>
        public void SetSpeechText(string value)
        {
            _lastDictatedText = value;
            _hClass.SetSelectionText(value);
        }

        /// <summary>
        /// A spoken toolbar command, given as its button tag.
        /// </summary>
        public void ActionSpeechCommand(string value)
        {
            if (value.ToLower() == "help" || UserInteractionAllowed())
                ClickButton(value, "");
        }

        /// <summary>
        /// "delete this" and the like remove the last dictated text.
        /// </summary>
        public void AlterSpeechText(string value)
        {
            if (_lastDictatedText.Length > 0)
                SendKeys.SendWait("{BACKSPACE " + _lastDictatedText.Length + "}");
            _lastDictatedText = string.Empty;
        }

        public void DictationChangeAnimationState(bool listening)
        {
            _toolbar.ChangeButtonToggleState(listening, "TalkAndTypeDictation", true);
        }

        /// <summary>
        /// Types punctuation, first removing the space before it (iRemoveCount characters when
        /// given, otherwise one), and a space after it unless noFollowingSpace.
        /// </summary>
        public void SetPunctuation(bool removeSpace, string punctuation, bool noFollowingSpace, int iRemoveCount)
        {
            if (removeSpace)
                SendKeys.SendWait("{BACKSPACE " + (iRemoveCount > 0 ? iRemoveCount : 1) + "}");
            SetSpeechText(noFollowingSpace ? punctuation : punctuation + " ");
        }

        public bool IsWorkplaceMarket()
        {
            return _settings.AppBar.Market == AppBarSettings.Marketplace.LTI;
        }

        /// <summary>
        /// PDF files open in the service bridge's PDF reader.
        /// </summary>
        public void OpenPDFReader(string filePath)
        {
            ServiceBridge.Logic.ServiceBridgeMsg(ServiceBridge.Logic.CreateJSonRequestMessageString(filePath, "OpenPDFReader", "", null, Path.GetDirectoryName(filePath)));
        }
        #endregion
    }
}
