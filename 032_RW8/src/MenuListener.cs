/*
 * Builds the WinForms context menus that open from the toolbar's side buttons and turns clicks on
 * them into button tags for the app bar listener. The constructor connects this class's own click
 * events to its handlers and then builds every feature menu once. Whether each item appears
 * depends on activated features, licence type, network-user feature settings and files on disk.
 * When the listener raises its display or build event, ShowMenu or the side-menu builder refreshes
 * check marks, rebuilds the calculator and Fact Finder menus from their XML files, and shows the
 * result. Most clicks end in AppBarListener.ClickButton with the item's text as the tag;
 * calculator conversions instead replace the selected text in place, and the test-rig button
 * cycles through the toolbar groups.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing;
using System.Text;
using System.Runtime.InteropServices;
using Jalnetro.THControls;
using Jalnetro.ReadAndWrite.Licensing;
using System.Management;
using MenuExtender;

using Jalnetro_Presentation_Services.Common_Dialogs;

// This class deals with the events generated from clicks on the context menus displayed off the side buttons

namespace RW8
{
    /// <summary>
    /// Owns one ContextMenu per feature, the main menu and the overflow side menu. Many code paths
    /// reach items by fixed position, so inserting, removing or reordering an item in a builder
    /// shifts the indexes used in ShowMenu, ChangeCurrentToolbarToNext, BuildConversionMenu and the
    /// network-user checks.
    /// </summary>
    public class MenuListener
    {
        private Storage _storage;
        /// <summary>
        /// The listener this class subscribes to (DisplayMenuEvent, BuildSideMenuEvent) and calls
        /// back through ClickButton and ApplyToolbarButtonGroup. Its _appbar field also supplies
        /// the docking edge and bounds used to place the toolbar notification.
        /// </summary>
        private AppBarListener _appBarListener;

        /// <summary>
        /// Set to the ApplicationSettings singleton at the start of CreateContextMenus. Every
        /// handler reads and writes this one shared instance, so a value changed here is the value
        /// the rest of the program sees.
        /// </summary>
        private ApplicationSettings _settings;

        /// <summary>
        /// The HighlightingEngine singleton. It reads and replaces the selected text for
        /// conversions, speaks menu items aloud, reports whether Dragon is installed or active, and
        /// tests whether the current window supports MS Word.
        /// </summary>
        private HighlightingEngine _hClass;

        private string _sVideoToursPath;

        /// <summary>
        /// Position of the Dragon item inside _speechMenu, taken as Count - 1 right after that item
        /// is added. It keeps its default of 0 when Dragon is not installed.
        /// </summary>
        private int _iDragonMenuIndex;

        // Constants
        // Toolbar buttons
        private const string TH_SPELLASITYPE = "Spell As I Type";
        /// <summary>
        /// Each of these texts is both the label users see and, through ApplicationClass_MenuClick,
        /// the tag handed to ClickButton. SettingShown and the calculator and Fact Finder handlers
        /// also switch on them, so editing one string changes behaviour everywhere it is compared,
        /// not just the caption.
        /// </summary>
        private const string TH_SPELLOPTIONS = "Spelling Options...";
        private const string TH_SPELLALOUD = "Spell Aloud selected word...";
        private const string TH_SPELLVIDEOTOUR = "Watch Spelling video tour...";

        private const string TH_SINGLEWORDTRANSLATION = "Single word translation";
        private const string TH_PARAGRAPHTRANSLATION = "Paragraph translation";
        private const string TH_PARAGRAPHTRANSLATIONOPTIONS = "Paragraph translation options...";
        private const string TH_TRANSLATIONVIDEOTOUR = "Watch Translator video tour...";

        private const string TH_PREDICTIONOPTIONS = "Prediction Options...";
        private const string TH_DOWNLOADPREDFILES = "Download prediction word banks...";
        private const string TH_PREDICTIONLEARNCLPBRD = "Create prediction word bank from the clipboard...";
        private const string TH_PREDICTIONVIDEOTOUR = "Watch Prediction video tour...";

        private const string TH_ADVANCEDDEFINITIONS = "Advanced Definitions";

        private const string TH_BASICDEFINITIONS = "Basic Definitions";
        private const string TH_WEBDEFINITIONS = "Web Definitions";
        private const string TH_POPUPDICTIONARY = "Popup Dictionary";
        private const string TH_WORDWIZARD = "Word Wizard...";
        private const string TH_DICTIONARYVIDEOTOUR = "Watch Dictionary video tour...";

        private const string TH_EDITHOMOPHONES = "Edit Homophones...";
        private const string TH_SHOWHOMOPHONES = "Show Homophones in MS Word";
        private const string TH_HIDEHOMOPHONES = "Hide Homophones in MS Word";

        private const string TH_VERBCONJUGATION = "Verb Conjugation...";
        private const string TH_IMAGEDICTIONARY = "Picture Dictionary...";
        private const string TH_IMAGEDICTIONARYSELECTION = "Use selected word";
        private const string TH_IMAGEDICTIONARYCLIPBOARD = "Use word on clipboard";
        private const string TH_IMAGEDICTIONARYMOUSE = "Use mouse selection";
        private const string TH_IMAGEDICTIONARYVIDEO = "Watch Picture Dictionary video tour...";

        private const string TH_INCLUDECONFUSABLES = "Include confusable words";
        private const string TH_WORD_CLOUD = "Word Cloud";
        private const string TH_WORD_CLOUD_OPEN = "Open Word Cloud";
        private const string TH_WORD_CLOUD_OPTIONS = "Word Cloud Options...";
        private const string TH_WORDCLOUDVIDEO = "Watch Word Cloud video tour...";

        private const string TH_VOICENOTEVIDEO = "Watch Voice Note video tour...";

        private const string TH_HOMOPHONESVIDEOTOUR = "Watch Homophone video tour...";

        private const string TH_STANDARDCALC = "Standard Calculator";
        private const string TH_SCIENTIFICCALC = "Scientific Calculator";
        private const string TH_EVALINDOC = "Evaluate in Document";
        private const string TH_CALCVIDEOTOUR = "Watch Calculator video tour...";

        private const string TH_READBYWORD = "Read by word";
        private const string TH_READBYSENTENCE = "Read by sentence";
        private const string TH_READBYPARAGRAPH = "Read by paragraph";
        private const string TH_SPEAKASITYPE = "Speak As I Type";
        private const string TH_SCREENREADING = "Use Screen Reading";
        private const string TH_AUTOREADING = "Automatically read next block of text";
        private const string TH_WEBHIGHLIGHTING = "Read the web";
        private const string TH_SPEECHOPTIONS = "Speech Options...";
        private const string TH_OPENFILEINTEXTREADER = "Text file...";
        private const string TH_OPENTEXTREADERFROMCLIPBOARD = "From Clipboard...";
        private const string TH_OPENDAISYREADER = "Open Daisy Reader...";
        private const string TH_SPEECHMAKER = "Speech Maker...";
        private const string TH_PRONUNCIATIONTUTOR = "Pronunciation Tutor...";
        private const string TH_DRAGON_INTEGRATION = "Speak Dragon Recognized Text";
        private const string TH_SPEECHVIDEOTOUR = "Watch Speech video tour...";

        private const string TH_SCANTOWORD = "Scan to Word";
        private const string TH_SCANTOPDF = "Scan to PDF";
        private const string TH_SCANTOHTML = "Scan to HTML";
        private const string TH_SCANTOEPUB = "Scan to ePub";
        private const string TH_BASIC_SCAN = "Basic Settings...";
        private const string TH_ADVANCED_SCAN = "Advanced Settings...";
        private const string TH_SCAN_ACQUIRE_USING_WIA = "Scan from WIA (e.g. Digital Camera)";
        private const string TH_SCAN_ACQUIRE_USING_TWAIN = "Scan from TWAIN";
        private const string TH_SCANFROMFILE = "Scan from file(s)";
        private const string TH_SCANNINGOPTIONS = "Scanning Options...";
        private const string TH_SCANNINGVIDEOTOUR = "Watch Scanning video tour...";

        private const string TH_FACTFOLDERADDTEXT = "Add Selected Text";
        private const string TH_FACTFOLDERADDIMAGE = "Add Web Image...";
        private const string TH_FACTFOLDERADDFROMCLIPBOARD = "Add Clipboard Contents...";
        private const string TH_FACTFOLDERREVIEWFACTS = "Review Facts...";
        private const string TH_FACTFOLDERVIDEOTOUR = "Watch Fact Folder video tour...";

        private const string TH_FACTFINDEROPTIONS = "Fact Finder Options...";
        private const string TH_MINDMAPCUSTOMLIBRARY = "Custom Image Library...";
        private const string TH_FACTFINDER_MANUALTTEXTENTRY = "Manual Text Search...";
        private const string TH_FACTFINDERVIDEOTOUR = "Watch Fact Finder video tour...";

        private const string TH_TOOLBAR_COLOUR = "Change Toolbar Color";
        /// <summary>
        /// Colour names are compared exactly, case included, with AppBar.optToolbarBackColour to
        /// decide which radio item starts checked. A stored colour that matches none of them leaves
        /// the whole colour submenu unchecked.
        /// </summary>
        private const string TH_TOOLBAR_COLOUR_BLACK = "Black";
        private const string TH_TOOLBAR_COLOUR_BLUE = "Blue";
        private const string TH_TOOLBAR_COLOUR_BROWN = "Brown";
        private const string TH_TOOLBAR_COLOUR_GRAY = "Gray";
        private const string TH_TOOLBAR_COLOUR_GREEN = "Green";
        private const string TH_TOOLBAR_COLOUR_LIME = "Lime";
        private const string TH_TOOLBAR_COLOUR_ORANGE = "Orange";
        private const string TH_TOOLBAR_COLOUR_PURPLE = "Purple";
        private const string TH_TOOLBAR_COLOUR_PINK = "Pink";
        private const string TH_TOOLBAR_COLOUR_RED = "Red";
        private const string TH_TOOLBAR_COLOUR_SKYBLUE = "Sky Blue";
        private const string TH_TOOLBAR_COLOUR_TEAL = "Teal";
        private const string TH_TOOLBAR_COLOUR_CLASSIC = "Classic";

        /// <summary>
        /// Group names are stored verbatim in AppBar.optToolbarButtonGroupNameCurrent. They drive
        /// the cycle in ChangeCurrentToolbarToNext, and the notification shows them as
        /// "&lt;name&gt; Toolbar", for example "Reading Features Toolbar".
        /// </summary>
        private const string TH_ALLFEATURES = "All Features";
        private const string TH_READINGFEATURES = "Reading Features";
        private const string TH_WRITINGFEATURES = "Writing Features";
        private const string TH_RESEARCHFEATURES = "Research Features";
        private const string TH_MYFEATURES = "My Features";
        private const string TH_STUDYSKILLS = "Study Skills Features";

        private const string TH_GENERALOPTIONS = "General Options...";

        // Main Menu
        private const string TH_JALNETRO_CLOUD_APPS_LOGIN = "Jalnetro Web Apps...";
        private const string TH_TOOLBARCHANGENOTIFY = "Show toolbar notification window";
        private const string TH_SHOWTOOLTIPS = "Show tooltips on toolbar";
        private const string TH_SHOWWINDOWSBEHIND = "Show windows behind docked toolbar";
        private const string TH_ABOUT = "About...";
        private const string TH_CLOSE = "Close";
        private const string TH_WATCH_TOOLBAR_VIDEOTOUR = "Watch Toolbar video tour...";
        private const string TH_WATCH_STUDYSKILLS_VIDEOTOUR = "Watch Study Skills video tour...";

        private const string TH_SPEECHMAKER_RUNSILENT = "Create file using last saved settings";
        private const string TH_SPEECHMAKERVIDEOTOUR = "Watch Speech Maker video tour...";

        private const string TH_SCREENSHOT_CAPTURE_RECT = "Capture by drawing rectangle";
        private const string TH_SCREENSHOT_CAPTURE_HOVER = "Capture by hover";
        private const string TH_SCREENSHOT_CAPTURE_FREEHAND = "Capture by drawing freehand";
        private const string TH_SCREENSHOTREADING = "Use Text Reader for speaking";
        private const string TH_SCREENSHOT_MSWORD = "Screenshot to MS Word";
        private const string TH_SCREENSHOTREADING_OPTIONS = "Screenshot Reading Options...";
        private const string TH_SCREENSHOTREADING_METHODS = "Methods of Screenshot Reading";
        private const string TH_SCREENSHOTREADINGVIDEOTOUR = "Watch Screenshot Reader video tour...";

        private const string TH_SPEECHRECOG_OPEN_DICT = "Open the Speech Dictionary...";
        private const string TH_SPEECHRECOG_TRAIN_PROFILE = "Open Speech Recognition Training...";
        private const string TH_SPEECHRECOG_TRAIN_MIC = "Open Microphone Training...";
        private const string TH_SPEECHRECOG_SWITCH_PROFILE = "Switch Recognition Profile...";
        private const string TH_SPEECHRECOG_VIDEO_TOUR = "Open Speech Tutorial...";
        private const string TH_SPEECHINPUT_VIDEO_TOUR = "Watch Speech Input video tour...";

        private const string TH_LOAD_MY_SETTINGS = "Load my settings...";
        private const string TH_TAKE_SETTINGS_HOME = "Save my settings...";

        private const string TH_RESET_TO_DEFAULT_SETTINGS = "Reset all user settings to defaults";
        private const string TH_START_ADOBE_READER_DIRECTLY = "Launch Adobe Reader directly";

        private const string TH_SCREENMASKING_OPTIONS = "Screen Masking Options...";
        private const string TH_SCREENMASKINGVIDEOTOUR = "Watch Screen Masking video tour...";

        private const string TH_NIMAS_CONVERTER = "Convert NIMAS to HTML...";

        private const string TH_USE_STANDARD_PDF = "Use PDF Aloud for Adobe";
        private const string TH_BOOKSHARE_LOGIN = "Search eBooks...";

        private const string TH_ALL_VIDEO_TOURS = "All Video Tours";
        /// <summary>
        /// These end-menu tour texts differ from the per-feature "Watch ... video tour..." texts.
        /// The same tour therefore reaches ClickButton under two distinct tags depending on which
        /// menu it was picked from.
        /// </summary>
        private const string TH_ENDMENUVIDEO_SPELLING = "Spelling video tour...";
        private const string TH_ENDMENUVIDEO_PREDICTION = "Prediction video tour...";
        private const string TH_ENDMENUVIDEO_DICTIONARY = "Dictionary video tour...";
        private const string TH_ENDMENUVIDEO_PICTUREDICT = "Picture Dictionary video tour...";
        private const string TH_ENDMENUVIDEO_WORDWIZARD = "Word Wizard video tour...";
        private const string TH_ENDMENUVIDEO_HOMOPHONES = "Homophones video tour...";
        private const string TH_ENDMENUVIDEO_VERBCHECKER = "Verb Checker video tour...";
        private const string TH_ENDMENUVIDEO_CALCULATOR = "Calculator video tour...";
        private const string TH_ENDMENUVIDEO_SPEECH = "Speech video tour...";
        private const string TH_ENDMENUVIDEO_SCREENSHOTREADER = "Screenshot Reader video tour...";
        private const string TH_ENDMENUVIDEO_SPEECHMAKER = "Speech Maker video tour...";
        private const string TH_ENDMENUVIDEO_DAISYREADER = "Daisy Reader video tour...";
        private const string TH_ENDMENUVIDEO_PRONOUNCE = "Pronunciation Tutor video tour...";
        private const string TH_ENDMENUVIDEO_SCANNING = "Scanning video tour...";
        private const string TH_ENDMENUVIDEO_FACTFINDER = "Fact Finder video tour...";
        private const string TH_ENDMENUVIDEO_FACTFOLDER = "Fact Folder video tour...";
        private const string TH_ENDMENUVIDEO_FACTMAPPER = "Fact Mapper video tour...";
        private const string TH_ENDMENUVIDEO_SCREENMASKING = "Screen Masking video tour...";
        private const string TH_ENDMENUVIDEO_SPEECHINPUT = "Speech Input video tour...";
        private const string TH_ENDMENUVIDEO_TRANSLATOR = "Translator video tour...";
        private const string TH_ENDMENUVIDEO_PDFALOUD = "PDF Aloud video tour...";
        private const string TH_ENDMENUVIDEO_STUDYSKILLS = "Study Skills video tour...";
        private const string TH_ENDMENUVIDEO_VOCABULARY = "Vocabulary video tour...";
        private const string TH_ENDMENUVIDEO_TOOLBAR = "Toolbar video tour...";
        private const string TH_ENDMENUVIDEO_WORDCLOUD = "Word Cloud video tour...";
        private const string TH_ENDMENUVIDEO_VOICENOTE = "Voice Note video tour...";

        private const string TH_QUICK_REF_CARD = "Quick Reference Card...";

        // This dll is used to read keys from an ini file
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string section,
                     string key, string def, StringBuilder retVal,
                int size, string filePath);

        /// <summary>
        /// Event that gets fired when the user clicks a toolbar button
        /// </summary>
        public event EventHandler MenuClick;
        /// <summary>
        /// Raised only by calculator items, so that conversion leaves are worked out in
        /// ApplicationClass_MenuCalcClick instead of being passed on as plain tags.
        /// </summary>
        public event EventHandler MenuCalcClick;
        /// <summary>
        /// Raised by Fact Finder items; apart from three fixed entries, their text reaches
        /// ClickButton with an "FF" prefix.
        /// </summary>
        public event EventHandler MenuFactFinderClick;

        /// <summary>
        /// Write-only; there is no getter, so outside code can replace the stored value but not
        /// read it back.
        /// </summary>
        public Storage StorageProperty
        {
            set { _storage = value; }
        }

        /// <summary>
        /// The menu fields are created together with the object and filled by CreateContextMenus. A
        /// menu whose feature is not activated stays an empty ContextMenu rather than null.
        /// </summary>
        private ContextMenu _testRigMenu = new ContextMenu();
        private ContextMenu _spellMenu = new ContextMenu();
        private ContextMenu _paragraphTranslationMenu = new ContextMenu();
        private ContextMenu _predictionMenu = new ContextMenu();
        private ContextMenu _dictionaryMenu = new ContextMenu();
        private ContextMenu _imageDictionaryMenu = new ContextMenu();
        private ContextMenu _homophoneMenu = new ContextMenu();
        private ContextMenu _calculatorMenu = new ContextMenu();
        private ContextMenu _speechMenu = new ContextMenu();
        private ContextMenu _scanningMenu = new ContextMenu();
        private ContextMenu _factfolderMenu = new ContextMenu();
        private ContextMenu _factfinderMenu = new ContextMenu();
        private ContextMenu _mindmapMenu = new ContextMenu();
        /// <summary>
        /// Cleared and refilled on every BuildSideMenuEvent. Most feature menus are built only
        /// once; the calculator and Fact Finder menus are the exceptions and are rebuilt whenever
        /// they are shown.
        /// </summary>
        private ContextMenu _sideButtonMenu = new ContextMenu();
        /// <summary>
        /// The main menu. Item 0 is always "Current Toolbar", item 1 the colour submenu and item 3
        /// General Options. ChangeCurrentToolbarToNext and the network check rely on those
        /// positions.
        /// </summary>
        private ContextMenu _jalnetroMenu = new ContextMenu();
        private ContextMenu _speechMakerMenu = new ContextMenu();
        private ContextMenu _screenshotReader = new ContextMenu();
        private ContextMenu _speechRecogVista = new ContextMenu();
        private ContextMenu _screenMasking = new ContextMenu();
        private ContextMenu _collectHighlights = new ContextMenu();
        private ContextMenu _wordCloudMenu = new ContextMenu();
        private ContextMenu _voiceNoteMenu = new ContextMenu();

        /// <summary>
        /// Constructor
        /// </summary>
        public MenuListener(AppBarListener appBarListen)
        {
            // Stores the listener first, because the subscriptions below and every later
            // ClickButton call go through it.
            _appBarListener = appBarListen;
            _hClass = HighlightingEngine.Instance;
            // The three handlers must be attached before CreateContextMenus runs. Each
            // MenuItems.Add(text, this.MenuClick) captures the event's delegate as it stands at
            // that moment. Items built earlier would get a null handler, and handlers added later
            // never reach items that already exist.
            MenuClick += ApplicationClass_MenuClick;
            MenuCalcClick += ApplicationClass_MenuCalcClick;
            MenuFactFinderClick += MenuListener_MenuFactFinderClick;
            // With these subscriptions the listener becomes the trigger for showing menus:
            // ShowMenu runs on DisplayMenuEvent, and the side-menu builder runs on
            // BuildSideMenuEvent.
            _appBarListener.DisplayMenuEvent += _appBarListener_DisplayMenuEvent;
            _appBarListener.BuildSideMenuEvent += _appBarListener_BuildSideMenuEvent;
            // Builds every menu once. Errors inside are caught and traced, so a failure part-way
            // leaves the later menus empty rather than ending construction.
            CreateContextMenus();
        }

        /// <summary>
        /// Builds the context menus for the toolbar buttons
        /// </summary>
		private void CreateContextMenus()
		{
			// The whole build sits in one try block whose catch is at the end of the method. An
			// exception in any section is traced, and every section after it is skipped.
			try
			{
				_settings = ApplicationSettings.Instance;
				MenuItem menuItem;
				bool bIsVideoToursEnabled = false;

				Licence licence = Licence.GetInstance();

				// Tour items need the VIDEO_TOURS feature and also a licence other than Home or
				// VersionUnlimited. Each section below adds its separator and tour item only while
				// this flag is true.
				bIsVideoToursEnabled = Activation.IsFeatureActivated(FEATURE.VIDEO_TOURS);

				// dont show some menu items if the license is home or version unlimited
				if( licence.Type == Licence.LicenceType.Home ||
					licence.Type == Licence.LicenceType.VersionUnlimited )
				{
					bIsVideoToursEnabled = false;
				}
                
				//////////////////////////////////////////////////////////////
				/////////////////////// 	SPELL MENU  ////////////////////////
				//////////////////////////////////////////////////////////////
				if( Activation.IsFeatureActivated(FEATURE.SPELLCHECKER) )
				{
					// Spell menu layout: 0 Spell As I Type (checked from the setting), 1 Spelling
					// Options, 2 Spell Aloud, then the optional separator and tour. Index 1 is the
					// item the network check disables.
					_spellMenu.MenuItems.Add(TH_SPELLASITYPE, this.MenuClick);
					_spellMenu.MenuItems.Add(TH_SPELLOPTIONS, this.MenuClick);
					_spellMenu.MenuItems.Add(TH_SPELLALOUD, this.MenuClick);

					if( bIsVideoToursEnabled )
					{
						// A caption of "-" makes WinForms draw a separator line instead of a text
						// item.
						_spellMenu.MenuItems.Add("-", this.MenuClick);
						_spellMenu.MenuItems.Add(TH_SPELLVIDEOTOUR, this.MenuClick);
					}

					_spellMenu.MenuItems[0].Checked = _settings.Spelling.SpellAsIType;

					// For network users, Spelling Options is disabled when the internal feature
					// setting "Spelling" is off. Users who are not on the network always keep it
					// enabled.
					if (_settings.CurrentUserState.NetworkUser)
						if (
							!_settings.FeatureSet.GetFeatureSettingInternal(
								"Spelling"))
							_spellMenu.MenuItems[1].Enabled = false;
				}



				//////////////////////////////////////////////////////////////
				////////////////// 	PARAGRAPH TRANSLATOR  ////////////////////
				//////////////////////////////////////////////////////////////
				if (Activation.IsFeatureActivated(FEATURE.PARAGRAPH_TRANSLATOR))
				{
					// need to do this because the header for Fusion users will change
					Licence licenceTrans = Licence.GetInstance();

					// Home and VersionUnlimited licences get only the optional tour items in this
					// menu, without the translation choices or their options item.
					if (licenceTrans.Type != Licence.LicenceType.Home &&
						licenceTrans.Type != Licence.LicenceType.VersionUnlimited)
					{

						// SimpleTranslation picks which radio item starts checked: true checks
						// Single word translation, false checks Paragraph translation. When this
						// block runs the layout is 0 single word, 1 paragraph, 2 separator, 3
						// options.
						if (_settings.Translation.SimpleTranslation)
						{
							menuItem = _paragraphTranslationMenu.MenuItems.Add(TH_SINGLEWORDTRANSLATION, this.MenuClick);
							menuItem.RadioCheck = true;
							menuItem.Checked = true;
							_paragraphTranslationMenu.MenuItems.Add(TH_PARAGRAPHTRANSLATION, this.MenuClick);
						}
						else
						{
							_paragraphTranslationMenu.MenuItems.Add(TH_SINGLEWORDTRANSLATION, this.MenuClick);
							menuItem = _paragraphTranslationMenu.MenuItems.Add(TH_PARAGRAPHTRANSLATION, this.MenuClick);
							menuItem.RadioCheck = true;
							menuItem.Checked = true;
						}

						_paragraphTranslationMenu.MenuItems.Add("-", this.MenuClick);
						_paragraphTranslationMenu.MenuItems.Add(TH_PARAGRAPHTRANSLATIONOPTIONS, this.MenuClick);
					}

					if( bIsVideoToursEnabled )
					{
						_paragraphTranslationMenu.MenuItems.Add("-", this.MenuClick);
						_paragraphTranslationMenu.MenuItems.Add(TH_TRANSLATIONVIDEOTOUR, this.MenuClick);
					}

					// Index 3 is the options item in the layout above; the "Paragraph_Translator"
					// network setting controls it.
					if (_settings.CurrentUserState.NetworkUser)
						if (
							!_settings.FeatureSet.GetFeatureSettingInternal(
								"Paragraph_Translator"))
							_paragraphTranslationMenu.MenuItems[3].Enabled = false;
				}



				//////////////////////////////////////////////////////////////
				////////////////// 	PREDICTION MENU  /////////////////////
				//////////////////////////////////////////////////////////////
				if( Activation.IsFeatureActivated(FEATURE.PREDICTION) )
				{
					// Prediction layout: 0 Prediction Options, the item the network check
					// disables; 1 word bank from the clipboard; 2 download word banks.
					_predictionMenu.MenuItems.Add(TH_PREDICTIONOPTIONS, this.MenuClick);
					_predictionMenu.MenuItems.Add(TH_PREDICTIONLEARNCLPBRD, this.MenuClick);
					_predictionMenu.MenuItems.Add(TH_DOWNLOADPREDFILES, this.MenuClick);

					if( bIsVideoToursEnabled )
					{
						_predictionMenu.MenuItems.Add("-", this.MenuClick);
						_predictionMenu.MenuItems.Add(TH_PREDICTIONVIDEOTOUR, this.MenuClick);
					}

					if (_settings.CurrentUserState.NetworkUser)
						if (!_settings.FeatureSet.GetFeatureSettingInternal("Prediction_Options"))
							_predictionMenu.MenuItems[0].Enabled = false;
				}



				//////////////////////////////////////////////////////////////
				/////////////////// 	DICTIONARY MENU  /////////////////////
				//////////////////////////////////////////////////////////////
				if( Activation.IsFeatureActivated(FEATURE.DICTIONARY) )
				{

					// Read from the admin folder's Dictionary.ini. For example,
					// DictionaryBasicOnly=True under [Dictionary] becomes "true" after ToLower and
					// switches on basic-only mode. A missing file or key leaves the default "" and
					// the normal menu.
					bool basicOnly = false;

					if(File.Exists(ApplicationSettings.Instance.CurrentPath.AdminPath + "\\Dictionary.ini"))
					{     
						StringBuilder buffer = new StringBuilder(255);
						GetPrivateProfileString("Dictionary", "DictionaryBasicOnly", "", buffer, 255,
							ApplicationSettings.Instance.CurrentPath.AdminPath + "\\Dictionary.ini");

						if(buffer.ToString().ToLower() == "true")
							basicOnly = true;
					}


					// Basic-only mode overwrites the saved DictionaryType with 0. It keeps the
					// Advanced and Web items but disables them, so the three definition items sit
					// at indexes 0 to 2 in both modes.
					if(basicOnly)
					{                 
						_settings.Dictionary.DictionaryType = 0;

						// this for handling the licenceing check
						_dictionaryMenu.MenuItems.Add(TH_ADVANCEDDEFINITIONS, this.MenuClick);
						_dictionaryMenu.MenuItems[0].Enabled = false;

						menuItem = _dictionaryMenu.MenuItems.Add(TH_BASICDEFINITIONS, this.MenuClick);
						menuItem.RadioCheck = true;
						menuItem.Checked = true;

						// this for handling the licenceing check
						_dictionaryMenu.MenuItems.Add(TH_WEBDEFINITIONS, this.MenuClick);
						_dictionaryMenu.MenuItems[2].Enabled = false;

					}
					else
					{

						// DictionaryType chooses the checked radio: 1 Advanced, 0 Basic, 2 Web.
						// Any other value matches no case, no definition items are added, and
						// Popup Dictionary becomes item 0.
						switch (_settings.Dictionary.DictionaryType)
						{
							case 1: // Advanced
								menuItem = _dictionaryMenu.MenuItems.Add(TH_ADVANCEDDEFINITIONS, this.MenuClick);
								menuItem.RadioCheck = true;
								menuItem.Checked = true;
								_dictionaryMenu.MenuItems.Add(TH_BASICDEFINITIONS, this.MenuClick);
								_dictionaryMenu.MenuItems.Add(TH_WEBDEFINITIONS, this.MenuClick);
								break;
							case 0: // Basic
								_dictionaryMenu.MenuItems.Add(TH_ADVANCEDDEFINITIONS, this.MenuClick);
								menuItem = _dictionaryMenu.MenuItems.Add(TH_BASICDEFINITIONS, this.MenuClick);
								menuItem.RadioCheck = true;
								menuItem.Checked = true;
								_dictionaryMenu.MenuItems.Add(TH_WEBDEFINITIONS, this.MenuClick);
								break;
							case 2: // Web
								_dictionaryMenu.MenuItems.Add(TH_ADVANCEDDEFINITIONS, this.MenuClick);
								_dictionaryMenu.MenuItems.Add(TH_BASICDEFINITIONS, this.MenuClick);
								menuItem = _dictionaryMenu.MenuItems.Add(TH_WEBDEFINITIONS, this.MenuClick);
								menuItem.RadioCheck = true;
								menuItem.Checked = true;
								break;
						}
					}

					// Popup Dictionary is an independent check item, outside the radio group, and
					// mirrors the PopupDictionary setting.
					menuItem = _dictionaryMenu.MenuItems.Add(TH_POPUPDICTIONARY, this.MenuClick);
					menuItem.Checked = ApplicationSettings.Instance.Dictionary.PopupDictionary;

					// Word Wizard is offered only outside Home, VersionUnlimited and BECTA builds.
					// The network check disables it only when the WORDWIZARD feature is also
					// activated, and it calls GetFeatureSetting rather than
					// GetFeatureSettingInternal.
					if( licence.Type != Licence.LicenceType.Home &&
						licence.Type != Licence.LicenceType.VersionUnlimited &&
						!Licence.IsBECTABuild )
					{
						_dictionaryMenu.MenuItems.Add("-", this.MenuClick);
						menuItem = _dictionaryMenu.MenuItems.Add(TH_WORDWIZARD, this.MenuClick);

						if( Activation.IsFeatureActivated(FEATURE.WORDWIZARD) )
							if (_settings.CurrentUserState.NetworkUser)
								if (!_settings.FeatureSet.GetFeatureSetting("Word_Wizard"))
									menuItem.Enabled = false;
					}

					if( bIsVideoToursEnabled )
					{
						_dictionaryMenu.MenuItems.Add("-", this.MenuClick);
						_dictionaryMenu.MenuItems.Add(TH_DICTIONARYVIDEOTOUR, this.MenuClick);
					}
				}



				//////////////////////////////////////////////////////////////
				/////////////////// 	IMAGE DICTIONARY MENU  /////////////////////
				//////////////////////////////////////////////////////////////
				if( Activation.IsFeatureActivated(FEATURE.IMAGEDICTIONARY) )
				{
					// load in a saved option of what the last option was
					switch ( _settings.ImageDictionary.ImageDictionaryType )
					{
						// ImageDictionaryType 1 checks "Use word on clipboard"; 0 and every other
						// value check "Use selected word". menuItem is assigned in every branch,
						// so the radio check after the switch always lands on one of the two
						// items.
						case 0:
							menuItem = _imageDictionaryMenu.MenuItems.Add(TH_IMAGEDICTIONARYSELECTION, this.MenuClick);
							_imageDictionaryMenu.MenuItems.Add(TH_IMAGEDICTIONARYCLIPBOARD, this.MenuClick);
							break;

						case 1:
							_imageDictionaryMenu.MenuItems.Add(TH_IMAGEDICTIONARYSELECTION, this.MenuClick);
							menuItem = _imageDictionaryMenu.MenuItems.Add(TH_IMAGEDICTIONARYCLIPBOARD, this.MenuClick);
							break;

						default:
							menuItem = _imageDictionaryMenu.MenuItems.Add(TH_IMAGEDICTIONARYSELECTION, this.MenuClick);
							_imageDictionaryMenu.MenuItems.Add(TH_IMAGEDICTIONARYCLIPBOARD, this.MenuClick);
							break;
					}

					menuItem.RadioCheck = true;
					menuItem.Checked = true;

					if( bIsVideoToursEnabled )
					{
						_imageDictionaryMenu.MenuItems.Add("-", this.MenuClick);
						_imageDictionaryMenu.MenuItems.Add(TH_IMAGEDICTIONARYVIDEO, this.MenuClick);
					}
				}


				//////////////////////////////////////////////////////////////
				/////////////////// 	HOMOPHONES MENU  /////////////////////
				//////////////////////////////////////////////////////////////
				if( Activation.IsFeatureActivated(FEATURE.HOMOPHONES) )
				{
					// Homophone layout: 0 Edit, 1 separator, 2 Show, 3 Hide, 4 separator, 5
					// Include confusables. ShowMenu relies on indexes 2, 3 and 5.
					menuItem = _homophoneMenu.MenuItems.Add(TH_EDITHOMOPHONES, this.MenuClick);

					// Editing homophones is gated by the "General_Options" network setting, the
					// same key that gates General Options in the main menu.
					if (_settings.CurrentUserState.NetworkUser)
						if (!_settings.FeatureSet.GetFeatureSettingInternal("General_Options"))
							menuItem.Enabled = false;

					_homophoneMenu.MenuItems.Add("-", this.MenuClick);
					_homophoneMenu.MenuItems.Add(TH_SHOWHOMOPHONES, this.MenuClick);
					_homophoneMenu.MenuItems.Add(TH_HIDEHOMOPHONES, this.MenuClick);
					_homophoneMenu.MenuItems.Add("-", this.MenuClick);

					menuItem = _homophoneMenu.MenuItems.Add(TH_INCLUDECONFUSABLES, this.MenuClick);
					if( _settings.Homophones.IncludeConfusables )
						menuItem.Checked = true;
					else
						menuItem.Checked = false;

					if( bIsVideoToursEnabled )
					{
						_homophoneMenu.MenuItems.Add("-", this.MenuClick);
						_homophoneMenu.MenuItems.Add(TH_HOMOPHONESVIDEOTOUR, this.MenuClick);
					}
				}


				//////////////////////////////////////////////////////////////
				////////////////// 	CALCULATOR MENU   /////////////////////
				//////////////////////////////////////////////////////////////
				if( Activation.IsFeatureActivated(FEATURE.CALCULATOR) )
				{

					// Calculator items raise MenuCalcClick instead of MenuClick. The Convert tree
					// built below is a fixed starting tree: BuildConversionMenu clears this menu
					// and rebuilds it from Conversions.xml on every show, so edits to this tree
					// are not what users end up seeing.
					menuItem = _calculatorMenu.MenuItems.Add(TH_STANDARDCALC, this.MenuCalcClick);
					menuItem.RadioCheck = true;
          // Standard and Scientific are opposite readings of UseScientific, so exactly one of the
          // two starts checked.
          menuItem.Checked = !_settings.Calculator.UseScientific;
					
					menuItem = _calculatorMenu.MenuItems.Add(TH_SCIENTIFICCALC, this.MenuCalcClick);
					menuItem.RadioCheck = true;
          menuItem.Checked = _settings.Calculator.UseScientific;

					_calculatorMenu.MenuItems.Add("-", this.MenuCalcClick);
					_calculatorMenu.MenuItems.Add(TH_EVALINDOC, this.MenuCalcClick);
					_calculatorMenu.MenuItems.Add("-", this.MenuCalcClick);

					MenuItem conversions = _calculatorMenu.MenuItems.Add("Convert", this.MenuCalcClick);

					MenuItem Heading;
					Heading = conversions.MenuItems.Add("Length", this.MenuCalcClick);
					MenuItem From;
					From = Heading.MenuItems.Add("millimeters", this.MenuCalcClick);
					From.MenuItems.Add("to centimeters", this.MenuCalcClick);

					Heading = conversions.MenuItems.Add("Mass", this.MenuCalcClick);
					Heading = conversions.MenuItems.Add("Velocity", this.MenuCalcClick);
					Heading = conversions.MenuItems.Add("Time", this.MenuCalcClick);
					Heading = conversions.MenuItems.Add("Temperature", this.MenuCalcClick);

					if( bIsVideoToursEnabled )
					{
						_calculatorMenu.MenuItems.Add("-", this.MenuCalcClick);
						_calculatorMenu.MenuItems.Add(TH_CALCVIDEOTOUR, this.MenuCalcClick);
					}
				}

				//////////////////////////////////////////////////////////////
				////////////////// 	SPEECH MAKER MENU    /////////////////////
				//////////////////////////////////////////////////////////////
				if( Activation.IsFeatureActivated(FEATURE.SPEECH) )
				{
					// The Speech Maker menu is filled before the speech menu because the speech
					// menu merges it into its own Speech Maker submenu further down. Filling it
					// afterwards would merge an empty menu.
					menuItem = _speechMakerMenu.MenuItems.Add(TH_SPEECHMAKER_RUNSILENT, this.MenuClick);
					menuItem.Checked = _settings.SpeechMaker.RunSilent;

					if( bIsVideoToursEnabled )
					{
						_speechMakerMenu.MenuItems.Add("-", this.MenuClick);
						_speechMakerMenu.MenuItems.Add(TH_SPEECHMAKERVIDEOTOUR, this.MenuClick);
					}
				}



				//////////////////////////////////////////////////////////////
				////////////////////  	SPEECH MENU    ///////////////////
				//////////////////////////////////////////////////////////////

				if( Activation.IsFeatureActivated(FEATURE.SPEECH) )
				{
					// SelectionType 0, 1 and 2 check word, sentence or paragraph. Any other value
					// adds none of the three, which shifts every later fixed index that ShowMenu
					// and the network check use.
					switch(_settings.Speech.SelectionType)
					{
						case 0:
							menuItem = _speechMenu.MenuItems.Add(TH_READBYWORD, this.MenuClick);
							menuItem.RadioCheck = true;
							menuItem.Checked = true;
							_speechMenu.MenuItems.Add(TH_READBYSENTENCE, this.MenuClick);
							_speechMenu.MenuItems.Add(TH_READBYPARAGRAPH, this.MenuClick);
							break;

						case 1:
							_speechMenu.MenuItems.Add(TH_READBYWORD, this.MenuClick);
							menuItem = _speechMenu.MenuItems.Add(TH_READBYSENTENCE, this.MenuClick);
							menuItem.RadioCheck = true;
							menuItem.Checked = true;
							_speechMenu.MenuItems.Add(TH_READBYPARAGRAPH, this.MenuClick);
							break;

						case 2:
							_speechMenu.MenuItems.Add(TH_READBYWORD, this.MenuClick);
							_speechMenu.MenuItems.Add(TH_READBYSENTENCE, this.MenuClick);
							menuItem = _speechMenu.MenuItems.Add(TH_READBYPARAGRAPH, this.MenuClick);
							menuItem.RadioCheck = true;
							menuItem.Checked = true;
							break;
					}

					// Layout from here when SelectionType is 0 to 2: 3 separator, 4 Speak As I
					// Type, 5 Use Screen Reading, 6 automatic reading, 7 Read the web, 8
					// separator, 9 Speech Options, 10 Open in Text Reader.
					_speechMenu.MenuItems.Add("-");

					menuItem = _speechMenu.MenuItems.Add(TH_SPEAKASITYPE, this.MenuClick);
					menuItem.Checked = _settings.Speech.SpeakAsIType;

					menuItem = _speechMenu.MenuItems.Add(TH_SCREENREADING, this.MenuClick);
					menuItem.Checked = _settings.Speech.ScreenReadingEnabled;

					menuItem = _speechMenu.MenuItems.Add(TH_AUTOREADING, this.MenuClick);
					menuItem.Checked = _settings.Speech.ContinuousReading;

					menuItem = _speechMenu.MenuItems.Add(TH_WEBHIGHLIGHTING, this.MenuClick);
					menuItem.Checked = _settings.Speech.ReadTheWeb;

					_speechMenu.MenuItems.Add("-");
					_speechMenu.MenuItems.Add(TH_SPEECHOPTIONS, this.MenuClick);

					// Text reader changes
					MenuItem menu;
					// A submenu whose two children, text file and clipboard, carry the click
					// handler and reach ClickButton with their own captions.
					menu = _speechMenu.MenuItems.Add("Open in Text Reader", this.MenuClick);
					menu.MenuItems.Add(TH_OPENFILEINTEXTREADER, this.MenuClick);
					menu.MenuItems.Add(TH_OPENTEXTREADERFROMCLIPBOARD, this.MenuClick);

					// Daisy Reader
					if( licence.Type != Licence.LicenceType.Home &&
						licence.Type != Licence.LicenceType.VersionUnlimited &&
						!Licence.IsBECTABuild )
					{
						// Daisy Reader needs a licence other than Home and VersionUnlimited, a
						// build that is not BECTA, and the DAISY feature. For network users it
						// also needs the "Daisy_Reader" feature setting to stay enabled.
						if( Activation.IsFeatureActivated(FEATURE.DAISY) )
						{
							menuItem = _speechMenu.MenuItems.Add(TH_OPENDAISYREADER, this.MenuClick);

							if (_settings.CurrentUserState.NetworkUser)
								if (!_settings.FeatureSet.GetFeatureSetting("Daisy_Reader"))
									menuItem.Enabled = false;
						}
					}

					// Runs for every licence except Stick, and for Stick only in a BECTA build.
					if( licence.Type != Licence.LicenceType.Stick || Licence.IsBECTABuild )
					{
						_speechMenu.MenuItems.Add("-", this.MenuClick);

						if( Activation.IsFeatureActivated(FEATURE.SPEECH_MAKER) )
						{
							// The submenu holds the Speech Maker... item first, followed by the
							// items merged from _speechMakerMenu. Network users without the
							// "Speech_Maker" setting get the whole submenu disabled.
							MenuItem _speechMakerMM = _speechMenu.MenuItems.Add("Speech Maker", this.MenuClick);
							_speechMakerMM.MenuItems.Add(TH_SPEECHMAKER, this.MenuClick);
							_speechMakerMM.MergeMenu(_speechMakerMenu);

							if (_settings.CurrentUserState.NetworkUser)
								if (!_settings.FeatureSet.GetFeatureSetting("Speech_Maker"))
									_speechMakerMM.Enabled = false;
						}

						if( licence.Type != Licence.LicenceType.Home &&
							licence.Type != Licence.LicenceType.VersionUnlimited &&
							!Licence.IsBECTABuild )
						{
							// The Pronunciation Tutor item is added after the Speech Maker
							// submenu, so it is not among the fixed indexes 0 to 10 listed above.
							if( Activation.IsFeatureActivated(FEATURE.PRONOUNCE) )
							{
								menuItem = _speechMenu.MenuItems.Add(TH_PRONUNCIATIONTUTOR, this.MenuClick);

								if (_settings.CurrentUserState.NetworkUser)
									if (!_settings.FeatureSet.GetFeatureSetting("Pronunciation_Tutor"))
										menuItem.Enabled = false;
							}
						}
					}

					// Dragon integration
					if(_hClass.IsDragonInstalled())
					{
						// Dragon integration
						_speechMenu.MenuItems.Add("-");
						// The Dragon item is added only when the engine reports Dragon installed,
						// and its position is recorded immediately afterwards.
						menu = _speechMenu.MenuItems.Add(TH_DRAGON_INTEGRATION, this.MenuClick);
						_iDragonMenuIndex = _speechMenu.MenuItems.Count - 1;
						Trace.WriteLine("_iDragonMenuIndex : " + _iDragonMenuIndex);

						// When the saved setting asks for Dragon, a running process named natspeak
						// marks the engine as Dragon-activated. If the engine still reports Dragon
						// inactive, the item is unchecked and the setting is cleared, so the user
						// has to turn it on again once Dragon runs.
						if(_settings.Speech.UseSpeechWithDragon)
						{
							bool active = false;

							// GetProcessesByName already filters by name; the loop stops at the
							// first match, so one running instance is enough.
							foreach(Process p in Process.GetProcessesByName("natspeak"))	
							{
								if (p.ProcessName == "natspeak")
								{
									active = true;
									break;
								}
							}

							if(active)
								_hClass.DragonActivated = true;

							if(_hClass.DragonActivated)
								menu.Checked = true;
							else
							{
								menu.Checked = false;
								_settings.Speech.UseSpeechWithDragon = false;
							}
						}
						else
							menu.Checked = false;
					}

					if( bIsVideoToursEnabled )
					{
						_speechMenu.MenuItems.Add("-");
						_speechMenu.MenuItems.Add(TH_SPEECHVIDEOTOUR, this.MenuClick);
					}

					// Index 9 is Speech Options in the layout above; the "Speech_Options" network
					// setting gates it.
					if (_settings.CurrentUserState.NetworkUser)
						if (!_settings.FeatureSet.GetFeatureSettingInternal("Speech_Options"))
							_speechMenu.MenuItems[9].Enabled = false;
				}



				//////////////////////////////////////////////////////////////
				/////////////////////// 	SCAN MENU  ////////////////////////
				//////////////////////////////////////////////////////////////
				if( Activation.IsFeatureActivated(FEATURE.RECOGNITION) )
				{
										// Only the optional tour items are added here. The network
										// check is guarded by Count, so a menu with fewer than ten
										// items is left as it is.
										if( bIsVideoToursEnabled )
										{
											_scanningMenu.MenuItems.Add("-");
											_scanningMenu.MenuItems.Add(TH_SCANNINGVIDEOTOUR, this.MenuClick);
										}

										if (_settings.CurrentUserState.NetworkUser)
											if (
												!_settings.FeatureSet.GetFeatureSettingInternal(
													"Scanning"))
										if (_scanningMenu.MenuItems.Count > 9)
											_scanningMenu.MenuItems[9].Enabled = false;
				}

				
				//////////////////////////////////////////////////////////////
				// SCREENSHOT SCANNER MENU
				//////////////////////////////////////////////////////////////
				if( Activation.IsFeatureActivated(FEATURE.SCREENREADER) )
				{
					// The three capture modes are radio items. Each is checked when CaptureBy
					// equals its own Screenshot constant.
					menuItem = _screenshotReader.MenuItems.Add(TH_SCREENSHOT_CAPTURE_RECT, this.MenuClick);
					menuItem.RadioCheck = true;
					menuItem.Checked = _settings.ScreenshotReader.CaptureBy == Screenshot.CaptureByRectangle ? true : false;

					menuItem = _screenshotReader.MenuItems.Add(TH_SCREENSHOT_CAPTURE_HOVER, this.MenuClick);
					menuItem.RadioCheck = true;
					menuItem.Checked = _settings.ScreenshotReader.CaptureBy == Screenshot.CaptureByHover ? true : false;

					menuItem = _screenshotReader.MenuItems.Add(TH_SCREENSHOT_CAPTURE_FREEHAND, this.MenuClick);
					menuItem.RadioCheck = true;
					menuItem.Checked = _settings.ScreenshotReader.CaptureBy == Screenshot.CaptureByFreehand ? true : false;

					_screenshotReader.MenuItems.Add("-");

					// Layout: 0 rectangle, 1 hover, 2 freehand, 3 separator, 4 Text Reader toggle,
					// 5 Screenshot to MS Word, 6 options. Index 6 is the item the
					// "ScreenShot_Reader" network check disables.
					menuItem = _screenshotReader.MenuItems.Add(TH_SCREENSHOTREADING, this.MenuClick);
					// RadioCheck false makes this item show a tick instead of a dot, marking it as
					// a toggle independent of the capture mode group.
					menuItem.RadioCheck = false;
					menuItem.Checked = _settings.ScreenshotReader.ScreenshotTo == Screenshot.ScreenshotToTextReader;

					menuItem = _screenshotReader.MenuItems.Add(TH_SCREENSHOT_MSWORD, this.MenuClick);

					_screenshotReader.MenuItems.Add(TH_SCREENSHOTREADING_OPTIONS, this.MenuClick);

					if( bIsVideoToursEnabled )
					{
						_screenshotReader.MenuItems.Add("-");
						_screenshotReader.MenuItems.Add(TH_SCREENSHOTREADINGVIDEOTOUR, this.MenuClick);
					}

                    if (_settings.CurrentUserState.NetworkUser)
                        if (!_settings.FeatureSet.GetFeatureSettingInternal("ScreenShot_Reader"))
                            _screenshotReader.MenuItems[6].Enabled = false;
				}



				//////////////////////////////////////////////////////////////
				///////////////////	 FACT FOLDER 	   /////////////////////
				//////////////////////////////////////////////////////////////
				if( Activation.IsFeatureActivated(FEATURE.FACTFOLDER) )
				{
					// Add Web Image is placed at index 0 because ShowMenu enables or disables that
					// position according to the listener's web hover state.
					_factfolderMenu.MenuItems.Add(TH_FACTFOLDERADDIMAGE, this.MenuClick);
					_factfolderMenu.MenuItems.Add(TH_FACTFOLDERADDFROMCLIPBOARD, this.MenuClick);
					_factfolderMenu.MenuItems.Add("-");
					_factfolderMenu.MenuItems.Add(TH_FACTFOLDERREVIEWFACTS, this.MenuClick);

					if( bIsVideoToursEnabled )
					{
						_factfolderMenu.MenuItems.Add("-");
						_factfolderMenu.MenuItems.Add(TH_FACTFOLDERVIDEOTOUR, this.MenuClick);
					}
				}



				//////////////////////////////////////////////////////////////
				/////////////////////// 	FACT FINDER 	   ////////////////////////
				//////////////////////////////////////////////////////////////
				LoadFactFinderSites();
				// LoadFactFinderSites runs just before this check whether or not Fact Finder is
				// activated; it replaces the shared AdminFactFinderSettings when FactFinder.xml
				// exists.
				if( Activation.IsFeatureActivated(FEATURE.FACTFINDER) )
				{
					_factfinderMenu.MenuItems.Add(TH_FACTFINDEROPTIONS, this.MenuFactFinderClick);
					_factfinderMenu.MenuItems.Add(TH_FACTFINDER_MANUALTTEXTENTRY, this.MenuFactFinderClick);
					_factfinderMenu.MenuItems.Add("-", this.MenuFactFinderClick);

					// The "BBC website" entry is a checked starting item. BuildFactFinderMenu
					// clears this menu and rebuilds it from the loaded sites whenever it is shown.
					MenuItem searchText = _factfinderMenu.MenuItems.Add("Search using ");
					MenuItem searchSite = searchText.MenuItems.Add("BBC website", this.MenuFactFinderClick);
					searchSite.Checked = true;

					if( bIsVideoToursEnabled )
					{
						_factfinderMenu.MenuItems.Add("-");
						_factfinderMenu.MenuItems.Add(TH_FACTFINDERVIDEOTOUR, this.MenuFactFinderClick);
					}

					if (_settings.CurrentUserState.NetworkUser)
						if (!_settings.FeatureSet.GetFeatureSettingInternal("Fact_Finder"))
							_factfinderMenu.MenuItems[0].Enabled = false;

				}


				//////////////////////////////////////////////////////////////
				////////////////// 	SCREEN MASKING MENU    /////////////////
				//////////////////////////////////////////////////////////////

				if( Activation.IsFeatureActivated(FEATURE.SCREENMASK) )
				{
					// Item 0 is the options item, gated by the "Screen_Masking" network setting.
					_screenMasking.MenuItems.Add(TH_SCREENMASKING_OPTIONS, this.MenuClick);

					if( bIsVideoToursEnabled )
					{
						_screenMasking.MenuItems.Add("-", this.MenuClick);
						_screenMasking.MenuItems.Add(TH_SCREENMASKINGVIDEOTOUR, this.MenuClick);
					}

					if (_settings.CurrentUserState.NetworkUser)
						if (!_settings.FeatureSet.GetFeatureSettingInternal("Screen_Masking"))
							_screenMasking.MenuItems[0].Enabled = false;

				}


				//////////////////////////////////////////////////////////////
				/////////////////////// 	SPEECH INPUT MENU  ////////////////////////
				//////////////////////////////////////////////////////////////				
				// Windows Vista and later only
				if( Activation.IsFeatureActivated(FEATURE.SPEECHINPUT) && Environment.OSVersion.Version.Major >= 6 )
				{
					// The guard above requires a major OS version of 6 or more, Windows Vista and
					// later. On older systems this menu stays empty, and ShowMenu does not show it
					// at all.
					_speechRecogVista.MenuItems.Add(TH_SPEECHRECOG_OPEN_DICT, this.MenuClick);
					_speechRecogVista.MenuItems.Add(TH_SPEECHRECOG_TRAIN_PROFILE, this.MenuClick);
					_speechRecogVista.MenuItems.Add(TH_SPEECHRECOG_TRAIN_MIC, this.MenuClick);
					_speechRecogVista.MenuItems.Add(TH_SPEECHRECOG_SWITCH_PROFILE, this.MenuClick);

					if( bIsVideoToursEnabled )
					{
						_speechRecogVista.MenuItems.Add("-", this.MenuClick);
						_speechRecogVista.MenuItems.Add(TH_SPEECHINPUT_VIDEO_TOUR, this.MenuClick);
					}
				}


				//////////////////////////////////////////////////////////////
				//////////////////////  	STUDY LIST    /////////////////////
				//////////////////////////////////////////////////////////////
				if( Activation.IsFeatureActivated(FEATURE.STUDYSKILLS))
				{
					// The tour item is always added when Study Skills is activated. Without video
					// tours it appears disabled instead of being hidden.
					if( bIsVideoToursEnabled )
						_collectHighlights.MenuItems.Add(TH_WATCH_STUDYSKILLS_VIDEOTOUR, this.MenuClick);
					else
					{
						menuItem = _collectHighlights.MenuItems.Add(TH_WATCH_STUDYSKILLS_VIDEOTOUR, this.MenuClick);
						menuItem.Enabled = false;
					}
				}

				if(Activation.IsFeatureActivated(FEATURE.WORDCLOUD))
				{
					// Word Cloud layout: 0 open, 1 separator, 2 options (gated by "Word_Cloud"), 3
					// separator, 4 tour. This tour item is added without checking the video tour
					// flag.
					_wordCloudMenu.MenuItems.Add(TH_WORD_CLOUD_OPEN, this.MenuClick);
					_wordCloudMenu.MenuItems.Add("-");
					_wordCloudMenu.MenuItems.Add(TH_WORD_CLOUD_OPTIONS, this.MenuClick);
					_wordCloudMenu.MenuItems.Add("-");
					_wordCloudMenu.MenuItems.Add(TH_WORDCLOUDVIDEO, this.MenuClick);

					if (_settings.CurrentUserState.NetworkUser)
						if (!_settings.FeatureSet.GetFeatureSettingInternal("Word_Cloud"))
							_wordCloudMenu.MenuItems[2].Enabled = false;
				}


				if (Activation.IsFeatureActivated(FEATURE.VOICENOTE))
				{
					// Voice Note gets only its tour item, also added without checking the video
					// tour flag.
					_voiceNoteMenu.MenuItems.Add(TH_VOICENOTEVIDEO, this.MenuClick);
				}

				MenuItem sub;

				// Licences other than Stick list the groups in the order All, Reading, Writing,
				// Research, My, then Study Skills when activated. ChangeCurrentToolbarToNext moves
				// the radio dot by these positions.
				if(licence.Type != Licence.LicenceType.Stick )
				{
					sub = _jalnetroMenu.MenuItems.Add("Current Toolbar");

					menuItem = sub.MenuItems.Add(TH_ALLFEATURES, this.MenuClick);
					menuItem.RadioCheck = true;
					// Each group radio is checked only when the saved name equals its text
					// exactly. A saved name that matches none leaves every group unchecked.
					if(_settings.AppBar.optToolbarButtonGroupNameCurrent == TH_ALLFEATURES)
						menuItem.Checked = true;

					menuItem = sub.MenuItems.Add(TH_READINGFEATURES, this.MenuClick);
					menuItem.RadioCheck = true;
					if(_settings.AppBar.optToolbarButtonGroupNameCurrent == TH_READINGFEATURES)
						menuItem.Checked = true;

					menuItem = sub.MenuItems.Add(TH_WRITINGFEATURES, this.MenuClick);
					menuItem.RadioCheck = true;
					if(_settings.AppBar.optToolbarButtonGroupNameCurrent == TH_WRITINGFEATURES)
						menuItem.Checked = true;

					menuItem = sub.MenuItems.Add(TH_RESEARCHFEATURES, this.MenuClick);
					menuItem.RadioCheck = true;
					if(_settings.AppBar.optToolbarButtonGroupNameCurrent == TH_RESEARCHFEATURES)
						menuItem.Checked = true;

					menuItem = sub.MenuItems.Add(TH_MYFEATURES, this.MenuClick);
					menuItem.RadioCheck = true;
					if(_settings.AppBar.optToolbarButtonGroupNameCurrent == TH_MYFEATURES)
						menuItem.Checked = true;

					if(Activation.IsFeatureActivated(FEATURE.STUDYSKILLS))
					{
						menuItem = sub.MenuItems.Add(TH_STUDYSKILLS, this.MenuClick);
						menuItem.RadioCheck = true;
						if(_settings.AppBar.optToolbarButtonGroupNameCurrent == TH_STUDYSKILLS)
							menuItem.Checked = true;
					}
				}
				else
				{
					// Stick licences offer only All, My and Study Skills. optExisting records
					// whether the saved group is one of those, with Study Skills counting only
					// when activated.
					bool optExisting = false;

					if( _settings.AppBar.optToolbarButtonGroupNameCurrent == TH_ALLFEATURES ||
						_settings.AppBar.optToolbarButtonGroupNameCurrent == TH_MYFEATURES)
						optExisting = true;
					else if( _settings.AppBar.optToolbarButtonGroupNameCurrent == TH_STUDYSKILLS &&
						Activation.IsFeatureActivated(FEATURE.STUDYSKILLS))
						optExisting = true;

					sub = _jalnetroMenu.MenuItems.Add("Current Toolbar");

					menuItem = sub.MenuItems.Add(TH_ALLFEATURES, this.MenuClick);
					menuItem.RadioCheck = true;
					// A saved group that Stick does not offer is replaced by All Features. For
					// example, a saved "Reading Features" gives optExisting false, so the setting
					// becomes All Features and item 0 is checked.
					if(_settings.AppBar.optToolbarButtonGroupNameCurrent == TH_ALLFEATURES ||
						!optExisting)
					{
						_settings.AppBar.optToolbarButtonGroupNameCurrent = TH_ALLFEATURES;
						menuItem.Checked = true;
					}

					menuItem = sub.MenuItems.Add(TH_MYFEATURES, this.MenuClick);
					menuItem.RadioCheck = true;
					if(_settings.AppBar.optToolbarButtonGroupNameCurrent == TH_MYFEATURES)
						menuItem.Checked = true;

					if(Activation.IsFeatureActivated(FEATURE.STUDYSKILLS))
					{
						menuItem = sub.MenuItems.Add(TH_STUDYSKILLS, this.MenuClick);
						menuItem.RadioCheck = true;
						if(_settings.AppBar.optToolbarButtonGroupNameCurrent == TH_STUDYSKILLS)
							menuItem.Checked = true;
					}
				}

				// The notification toggle follows the groups after a separator inside the same
				// submenu, so the group radios stay at 0 to 5, or 0 to 2 on Stick.
				sub.MenuItems.Add("-");
				menuItem = sub.MenuItems.Add(TH_TOOLBARCHANGENOTIFY, this.MenuClick);
				menuItem.Checked = _settings.AppBar.ToolBarChangeNotification;



				////////////////////////
				// mnuChangeToolbarColour
				sub = _jalnetroMenu.MenuItems.Add(TH_TOOLBAR_COLOUR);

				menuItem = sub.MenuItems.Add(TH_TOOLBAR_COLOUR_BLACK, this.MenuClick);
				menuItem.RadioCheck = true;
				if(_settings.AppBar.optToolbarBackColour == TH_TOOLBAR_COLOUR_BLACK)
					menuItem.Checked = true;

				menuItem = sub.MenuItems.Add(TH_TOOLBAR_COLOUR_BLUE, this.MenuClick);
				menuItem.RadioCheck = true;
				if(_settings.AppBar.optToolbarBackColour == TH_TOOLBAR_COLOUR_BLUE)
					menuItem.Checked = true;

				menuItem = sub.MenuItems.Add(TH_TOOLBAR_COLOUR_BROWN, this.MenuClick);
				menuItem.RadioCheck = true;
				if(_settings.AppBar.optToolbarBackColour == TH_TOOLBAR_COLOUR_BROWN)
					menuItem.Checked = true;

				menuItem = sub.MenuItems.Add(TH_TOOLBAR_COLOUR_GRAY, this.MenuClick);
				menuItem.RadioCheck = true;
				if(_settings.AppBar.optToolbarBackColour == TH_TOOLBAR_COLOUR_GRAY)
					menuItem.Checked = true;

				menuItem = sub.MenuItems.Add(TH_TOOLBAR_COLOUR_GREEN, this.MenuClick);
				menuItem.RadioCheck = true;
				if(_settings.AppBar.optToolbarBackColour == TH_TOOLBAR_COLOUR_GREEN)
					menuItem.Checked = true;

				menuItem = sub.MenuItems.Add(TH_TOOLBAR_COLOUR_LIME, this.MenuClick);
				menuItem.RadioCheck = true;
				if(_settings.AppBar.optToolbarBackColour == TH_TOOLBAR_COLOUR_LIME)
					menuItem.Checked = true;

				menuItem = sub.MenuItems.Add(TH_TOOLBAR_COLOUR_ORANGE, this.MenuClick);
				menuItem.RadioCheck = true;
				if(_settings.AppBar.optToolbarBackColour == TH_TOOLBAR_COLOUR_ORANGE)
					menuItem.Checked = true;

				menuItem = sub.MenuItems.Add(TH_TOOLBAR_COLOUR_PURPLE, this.MenuClick);
				menuItem.RadioCheck = true;
				if(_settings.AppBar.optToolbarBackColour == TH_TOOLBAR_COLOUR_PURPLE)
					menuItem.Checked = true;

				menuItem = sub.MenuItems.Add(TH_TOOLBAR_COLOUR_PINK, this.MenuClick);
				menuItem.RadioCheck = true;
				if(_settings.AppBar.optToolbarBackColour == TH_TOOLBAR_COLOUR_PINK)
					menuItem.Checked = true;

				menuItem = sub.MenuItems.Add(TH_TOOLBAR_COLOUR_RED, this.MenuClick);
				menuItem.RadioCheck = true;
				if(_settings.AppBar.optToolbarBackColour == TH_TOOLBAR_COLOUR_RED)
					menuItem.Checked = true;

				menuItem = sub.MenuItems.Add(TH_TOOLBAR_COLOUR_SKYBLUE, this.MenuClick);
				menuItem.RadioCheck = true;
				if(_settings.AppBar.optToolbarBackColour == TH_TOOLBAR_COLOUR_SKYBLUE)
					menuItem.Checked = true;

				menuItem = sub.MenuItems.Add(TH_TOOLBAR_COLOUR_TEAL, this.MenuClick);
				menuItem.RadioCheck = true;
				if(_settings.AppBar.optToolbarBackColour == TH_TOOLBAR_COLOUR_TEAL)
					menuItem.Checked = true;

				menuItem = sub.MenuItems.Add(TH_TOOLBAR_COLOUR_CLASSIC, this.MenuClick);
				menuItem.RadioCheck = true;
				if(_settings.AppBar.optToolbarBackColour == TH_TOOLBAR_COLOUR_CLASSIC)
					menuItem.Checked = true;

				_jalnetroMenu.MenuItems.Add("-");

				// With Current Toolbar at 0, colours at 1 and the separator at 2, General Options
				// lands at index 3, the index the network check at the end disables.
				_jalnetroMenu.MenuItems.Add(TH_GENERALOPTIONS, this.MenuClick);

				_jalnetroMenu.MenuItems.Add("-");

				if( bIsVideoToursEnabled )
				{
						// The All Video Tours submenu lists tours according to the licence. Stick
						// drops Picture Dictionary, Verb Checker, Screenshot Reader, Speech Maker,
						// Pronunciation, the research tours, Translator, Vocabulary, Word Cloud
						// and Voice Note. Family drops Screenshot Reader and Scanning.
						MenuItem videotours = _jalnetroMenu.MenuItems.Add(TH_ALL_VIDEO_TOURS);
						videotours.MenuItems.Add(TH_ENDMENUVIDEO_SPELLING, this.MenuClick);
						videotours.MenuItems.Add(TH_ENDMENUVIDEO_PREDICTION, this.MenuClick);
						videotours.MenuItems.Add(TH_ENDMENUVIDEO_DICTIONARY, this.MenuClick);	
						
						if( Licence.GetInstance().Type != Licence.LicenceType.Stick)
						{
							videotours.MenuItems.Add(TH_ENDMENUVIDEO_PICTUREDICT, this.MenuClick);
						}
						
						if( Licence.GetInstance().Type != Licence.LicenceType.Home &&
							Licence.GetInstance().Type != Licence.LicenceType.VersionUnlimited )
						{
							videotours.MenuItems.Add(TH_ENDMENUVIDEO_WORDWIZARD, this.MenuClick);
						}
                    
						videotours.MenuItems.Add(TH_ENDMENUVIDEO_HOMOPHONES, this.MenuClick);
						
						if( Licence.GetInstance().Type != Licence.LicenceType.Stick)
						{
							videotours.MenuItems.Add(TH_ENDMENUVIDEO_VERBCHECKER, this.MenuClick);
						}
						
						if( Licence.GetInstance().Type != Licence.LicenceType.Home &&
								Licence.GetInstance().Type != Licence.LicenceType.VersionUnlimited)
						{
							videotours.MenuItems.Add(TH_ENDMENUVIDEO_CALCULATOR, this.MenuClick);
						}
						
						videotours.MenuItems.Add(TH_ENDMENUVIDEO_SPEECH, this.MenuClick);
						
							if( Licence.GetInstance().Type != Licence.LicenceType.Stick)
							{
								// Screenshot Reader is not in the Family license
								if( Licence.GetInstance().Type != Licence.LicenceType.Home &&
									Licence.GetInstance().Type != Licence.LicenceType.VersionUnlimited &&
									Licence.GetInstance().Type != Licence.LicenceType.Family )
									videotours.MenuItems.Add(TH_ENDMENUVIDEO_SCREENSHOTREADER, this.MenuClick);

								videotours.MenuItems.Add(TH_ENDMENUVIDEO_SPEECHMAKER, this.MenuClick);
							}

							if( Licence.GetInstance().Type != Licence.LicenceType.Home &&
								Licence.GetInstance().Type != Licence.LicenceType.VersionUnlimited)
							{
									videotours.MenuItems.Add(TH_ENDMENUVIDEO_DAISYREADER, this.MenuClick);
							}

							if( Licence.GetInstance().Type != Licence.LicenceType.Stick)
							{
								videotours.MenuItems.Add(TH_ENDMENUVIDEO_PRONOUNCE, this.MenuClick);

								if( Licence.GetInstance().Type != Licence.LicenceType.Home &&
									Licence.GetInstance().Type != Licence.LicenceType.VersionUnlimited)
								{
									if( Licence.GetInstance().Type != Licence.LicenceType.Family )
										videotours.MenuItems.Add(TH_ENDMENUVIDEO_SCANNING, this.MenuClick);

									videotours.MenuItems.Add(TH_ENDMENUVIDEO_FACTFINDER, this.MenuClick);
									videotours.MenuItems.Add(TH_ENDMENUVIDEO_FACTFOLDER, this.MenuClick);
									videotours.MenuItems.Add(TH_ENDMENUVIDEO_FACTMAPPER, this.MenuClick);
									videotours.MenuItems.Add(TH_ENDMENUVIDEO_SCREENMASKING, this.MenuClick);
									videotours.MenuItems.Add(TH_ENDMENUVIDEO_SPEECHINPUT, this.MenuClick);
								}

								videotours.MenuItems.Add(TH_ENDMENUVIDEO_TRANSLATOR, this.MenuClick);
							}

						if( Licence.GetInstance().Type == Licence.LicenceType.Stick)
						{
							// On Stick, the PDF Aloud tour is listed only when the locale folder
							// is United Kingdom or Australia. Every other licence always gets it.
							if( (Locale)Licence.GetInstance().LocaleFromLocaleFolder == Locale.UnitedKingdom ||
								(Locale)Licence.GetInstance().LocaleFromLocaleFolder == Locale.Australia)
								videotours.MenuItems.Add(TH_ENDMENUVIDEO_PDFALOUD, this.MenuClick);
						}
						else
							videotours.MenuItems.Add(TH_ENDMENUVIDEO_PDFALOUD, this.MenuClick);

						videotours.MenuItems.Add(TH_ENDMENUVIDEO_STUDYSKILLS, this.MenuClick);
						if( Licence.GetInstance().Type != Licence.LicenceType.Stick)
						{
							videotours.MenuItems.Add(TH_ENDMENUVIDEO_VOCABULARY, this.MenuClick);
						}

						if( Licence.GetInstance().Type != Licence.LicenceType.Stick)
						{
							videotours.MenuItems.Add(TH_ENDMENUVIDEO_WORDCLOUD, this.MenuClick);

							videotours.MenuItems.Add(TH_ENDMENUVIDEO_VOICENOTE, this.MenuClick);							
						}

						videotours.MenuItems.Add(TH_ENDMENUVIDEO_TOOLBAR, this.MenuClick);

						_jalnetroMenu.MenuItems.Add("-");
				}

				_jalnetroMenu.MenuItems.Add(TH_QUICK_REF_CARD , this.MenuClick);

				_jalnetroMenu.MenuItems.Add("-");

				menuItem = _jalnetroMenu.MenuItems.Add(TH_SHOWTOOLTIPS, this.MenuClick);
				menuItem.Checked = _settings.AppBar.optToolbarShowToolTips;

				// The Show windows behind item and its separator are left out when IsWindows8
				// reports Windows 8 or later.
				if(!IsWindows8())
				{
					_jalnetroMenu.MenuItems.Add("-");
					_jalnetroMenu.MenuItems.Add(TH_SHOWWINDOWSBEHIND, this.MenuClick);
				}

				_jalnetroMenu.MenuItems.Add("-");
				_jalnetroMenu.MenuItems.Add(TH_LOAD_MY_SETTINGS, this.MenuClick);
				_jalnetroMenu.MenuItems.Add(TH_TAKE_SETTINGS_HOME, this.MenuClick);
				_jalnetroMenu.MenuItems.Add(TH_RESET_TO_DEFAULT_SETTINGS, this.MenuClick);


				// Nimas converter
				if(File.Exists(Application.StartupPath + "\\nimas2h.exe"))
				{
					_jalnetroMenu.MenuItems.Add("-");
					_jalnetroMenu.MenuItems.Add(TH_NIMAS_CONVERTER, this.MenuClick);
				}

				// PDF Aloud
				if(Licence.GetInstance().Type != Licence.LicenceType.Stick)
				{
					_jalnetroMenu.MenuItems.Add("-");

					// The check mirrors UsePdfAloud, but a thpdfviewer.dat file in the admin
					// folder forces it on. SettingShown applies the same rule when checks are
					// refreshed after a click.
					menuItem = _jalnetroMenu.MenuItems.Add(TH_USE_STANDARD_PDF, this.MenuClick);
					menuItem.Checked = _settings.AppBar.UsePdfAloud;

					if( File.Exists(_settings.CurrentPath.AdminPath + "\\thpdfviewer.dat"))
						menuItem.Checked = true;
				}


				_jalnetroMenu.MenuItems.Add("-");
				_jalnetroMenu.MenuItems.Add(TH_ABOUT, this.MenuClick);
				_jalnetroMenu.MenuItems.Add("-");
				_jalnetroMenu.MenuItems.Add(TH_CLOSE, this.MenuClick);

				if( bIsVideoToursEnabled )
				{
					_jalnetroMenu.MenuItems.Add("-");
					_jalnetroMenu.MenuItems.Add(TH_WATCH_TOOLBAR_VIDEOTOUR, this.MenuClick);
				}

				// Index 3 is General Options, placed there by the fixed order of the first
				// main-menu items.
				if (_settings.CurrentUserState.NetworkUser)
					if (!_settings.FeatureSet.GetFeatureSettingInternal("General_Options"))
						_jalnetroMenu.MenuItems[3].Enabled = false;


				//////////////////
				// test rig menu
				/////////////
				_testRigMenu.MenuItems.Add("Small without text", this.MenuClick);
				_testRigMenu.MenuItems.Add("Small with text", this.MenuClick);
				_testRigMenu.MenuItems.Add("Large without text", this.MenuClick);
				_testRigMenu.MenuItems.Add("Large with text", this.MenuClick);
				_testRigMenu.MenuItems.Add("Toggle AutoHide", this.MenuClick);
				_testRigMenu.MenuItems.Add("Toggle Translucency", this.MenuClick);
				_testRigMenu.MenuItems.Add("Use Professional IconSet", this.MenuClick);
				_testRigMenu.MenuItems.Add("Use Fun IconSet", this.MenuClick);
				_testRigMenu.MenuItems.Add("Use Clear Style IconSet", this.MenuClick);
				_testRigMenu.MenuItems.Add("Use Clear Style Color IconSet", this.MenuClick);
				menuItem = _testRigMenu.MenuItems.Add("Toggle Spell Visibility", this.MenuClick);menuItem.Checked = true;
				menuItem = _testRigMenu.MenuItems.Add("Toggle Play Visibility", this.MenuClick);menuItem.Checked = true;
				menuItem = _testRigMenu.MenuItems.Add("Toggle Scan Visibility", this.MenuClick);menuItem.Checked = true;
				menuItem = _testRigMenu.MenuItems.Add("Toggle Help Visibility", this.MenuClick);menuItem.Checked = true;

				menuItem = _testRigMenu.MenuItems.Add("Show Tooltips", this.MenuClick);
				menuItem.Checked = true;
				_testRigMenu.MenuItems.Add("Toggle Keyboard Focus on Toolbar", this.MenuClick);
			}
			catch(Exception e)
			{
				// Any failure while building is only traced; the menus built so far stay as they
				// are.
				Trace.WriteLine("Error in method : " + e.ToString());
			}
		}

		/// <summary>
		/// Checks if the Windows version is Windows 8 or above
		/// </summary>
		/// <returns>true if we are, false if we're not</returns>
		private bool IsWindows8()
		{
			bool isWin8 = false;

			try
			{
				// Tests major version 6 or more together with minor version 2 or more. 6.2 and 6.3
				// give true; 6.1 gives false.
				if(Environment.OSVersion.Version.Major >= 6 &&
					Environment.OSVersion.Version.Minor >= 2)
				{
					isWin8 = true;
				}

				return isWin8;
			}
			catch(Exception e)
			{
				Trace.WriteLine("Error in method : " + e.ToString());
				// A failure while reading the version is traced, and the method answers false.
				return isWin8;
			}
		}

		/// <summary>
		/// Displays the side button context menu
		/// </summary>
		/// <param name="buttonString">name of the button</param>
		/// <param name="form">parent form of the button</param>
		/// <param name="pos">position of the button</param>
		internal virtual  void ShowMenu(string buttonString, System.Windows.Forms.Form form, System.Drawing.Point pos)
		{
			try
			{
				// buttonString picks the menu to show. A string that matches no case shows
				// nothing, and errors are traced, not rethrown.
				switch(buttonString)
				{
					case "Spell":
						_spellMenu.Show(form, pos);
						break;

					case "Translation":
						_paragraphTranslationMenu.Show(form, pos);
						break;

					case "Prediction":
						_predictionMenu.Show(form, pos);
						break;

					case "Dictionary":
						_dictionaryMenu.Show(form, pos);
						break;

					case "ImageDictionary":
						_imageDictionaryMenu.Show(form, pos);
						break;

					case "DisplayHomophones":
						// Show and Hide Homophones (indexes 2 and 3) are enabled only while the
						// engine reports MS Word capability for the current window. Include
						// confusables (index 5) is re-read from settings on every show.
						if(!_hClass.CheckWindowCapability(HighlightingEngine.Capabilities.MsWord))
						{
							_homophoneMenu.MenuItems[2].Enabled = false;
							_homophoneMenu.MenuItems[3].Enabled = false;
						}
						else
						{
							_homophoneMenu.MenuItems[2].Enabled = true;
							_homophoneMenu.MenuItems[3].Enabled = true;
						}

						if(_settings.Homophones.IncludeConfusables)
						{
							_homophoneMenu.MenuItems[5].Checked = true;
						}
						else
						{
							_homophoneMenu.MenuItems[5].Checked = false;
						}

						_homophoneMenu.Show(form, pos);
						break;

					case "Calculator":
						// Rebuilding first picks up any change to Conversions.xml and resets the
						// Standard/Scientific checks and the network-gated states before the menu
						// opens.
						BuildConversionMenu();
						_calculatorMenu.Show(form, pos);
						break;
                
					case "Play":
						// Automatic reading (index 6) is re-enabled first, so a previous show that
						// disabled it does not leave it stuck. Under Window highlighting it is
						// unchecked and disabled, and ContinuousReading is switched off. Items 4,
						// 5 and 7 are re-synced with their settings.
						_speechMenu.MenuItems[6].Enabled = true;

						if(_settings.Speech.ScreenReadingEnabled)
							_speechMenu.MenuItems[5].Checked = true;
						else
							_speechMenu.MenuItems[5].Checked = false;

						if(_settings.Speech.SpeakAsIType)
							_speechMenu.MenuItems[4].Checked = true;
						else
							_speechMenu.MenuItems[4].Checked = false;

						if(_hClass.HighlightType == HighlightingEngine.HighLightingType.Window)
						{
							_speechMenu.MenuItems[6].Checked = false;
							_speechMenu.MenuItems[6].Enabled = false;
							_settings.Speech.ContinuousReading = false;
						}
						_speechMenu.MenuItems[7].Checked = _settings.Speech.ReadTheWeb;
                      
						_speechMenu.Show(form, pos);
						break;

					case "Scan":
						_scanningMenu.Show(form, pos);
						break;

					case "ScreenshotReader_":
					{
						_screenshotReader.Show(form, pos);
						break;
					}

					case "FactFolder":
					{
						// Add Web Image (index 0) is disabled while the listener's web hover mode
						// is active and enabled otherwise.
						if(_appBarListener.blnWebHoverActive)
						{
							_factfolderMenu.MenuItems[0].Enabled = false;
						}
						else
						{
							_factfolderMenu.MenuItems[0].Enabled = true;
						}
						_factfolderMenu.Show(form, pos);
						break;
					}
					case "FactFinder":
						// Rebuilt on every show from FactFinder.xml and the user's own sites, so
						// the checked default search is current.
						BuildFactFinderMenu();
						_factfinderMenu.Show(form, pos);
						break;
					
					case "SpeechInput":
						// Pre-Vista systems, major version below 6, get no speech input menu.
						if(Environment.OSVersion.Version.Major < 6)
							break;

						_speechRecogVista.Show(form, pos);
						break;

					case "jalnetro":
						_jalnetroMenu.Show(form, pos);
						break;

					case "testRig":
						// The test-rig button does not open a menu; it moves the toolbar to the
						// next group and shows the notification.
						ChangeCurrentToolbarToNext();
						break;

					case "SpeechMaker":
                        _speechMakerMenu.Show(form, pos);
                    
						break;

					case "ScreenMasking":
						_screenMasking.Show(form, pos);
						break;

					case "MindMapper":
						_mindmapMenu.Show(form, pos);
						break;

					case "StudyCollect":
						_collectHighlights.Show(form, pos);
						break;

					case "WordCloud":
						_wordCloudMenu.Show(form, pos);
						break;

					case "VoiceNote":
						_voiceNoteMenu.Show(form, pos);
						break;

				}
			}
			catch(Exception e)
			{
				Trace.WriteLine("Error in method : " + e.ToString());
			}
		}



		/// <summary>
		/// Changes the toolbar from one to another and displays a notification to the user
		/// </summary>
		private void ChangeCurrentToolbarToNext()
		{
			try
			{
				// Cycle on licences other than Stick: All, Reading, Writing, Research, My, then
				// Study Skills if activated, otherwise back to All; Study Skills also returns to
				// All. On Stick: All, My, then Study Skills or All, and Study Skills back to All.
				Licence licence = Licence.GetInstance();

				string nextToolbar = "";

				if( licence.Type != Licence.LicenceType.Stick)
				{

					if( _settings.AppBar.optToolbarButtonGroupNameCurrent == TH_ALLFEATURES)
					{
						nextToolbar = TH_READINGFEATURES;
					}
					else if( _settings.AppBar.optToolbarButtonGroupNameCurrent == TH_READINGFEATURES)
					{
						nextToolbar = TH_WRITINGFEATURES;
					}
					else if( _settings.AppBar.optToolbarButtonGroupNameCurrent == TH_WRITINGFEATURES)
					{
						nextToolbar = TH_RESEARCHFEATURES;
					}
					else if( _settings.AppBar.optToolbarButtonGroupNameCurrent == TH_RESEARCHFEATURES)
					{
						nextToolbar = TH_MYFEATURES;
					}
					else if( _settings.AppBar.optToolbarButtonGroupNameCurrent == TH_MYFEATURES)
					{
						if(Activation.IsFeatureActivated(FEATURE.STUDYSKILLS))
						{
							nextToolbar = TH_STUDYSKILLS;
						}
						else
						{
							nextToolbar = TH_ALLFEATURES;
						}
					}
					else if( _settings.AppBar.optToolbarButtonGroupNameCurrent == TH_STUDYSKILLS)
					{
						nextToolbar = TH_ALLFEATURES;
					}

					// Each case saves the new group name, asks the listener to apply it, then
					// moves the radio dot by position in the Current Toolbar submenu.
					switch(nextToolbar)
					{
						case TH_ALLFEATURES:

							_settings.AppBar.optToolbarButtonGroupNameCurrent = TH_ALLFEATURES;
							_appBarListener.ApplyToolbarButtonGroup();

							// The radio items are found by position under _jalnetroMenu item 0
							// (Current Toolbar). Index 5 exists only when Study Skills is
							// activated, which is why it is guarded.
							_jalnetroMenu.MenuItems[0].MenuItems[0].Checked = true;
							_jalnetroMenu.MenuItems[0].MenuItems[1].Checked = false;
							_jalnetroMenu.MenuItems[0].MenuItems[2].Checked = false;
							_jalnetroMenu.MenuItems[0].MenuItems[3].Checked = false;
							_jalnetroMenu.MenuItems[0].MenuItems[4].Checked = false;

							if(Activation.IsFeatureActivated(FEATURE.STUDYSKILLS))
							{
								// Index 5 exists only when Study Skills is activated, hence the
								// same guard here and in each case below.
								_jalnetroMenu.MenuItems[0].MenuItems[5].Checked = false;
							}
							break;
						case TH_READINGFEATURES:

							_settings.AppBar.optToolbarButtonGroupNameCurrent = TH_READINGFEATURES;
							_appBarListener.ApplyToolbarButtonGroup();

							_jalnetroMenu.MenuItems[0].MenuItems[0].Checked = false;
							_jalnetroMenu.MenuItems[0].MenuItems[1].Checked = true;
							_jalnetroMenu.MenuItems[0].MenuItems[2].Checked = false;
							_jalnetroMenu.MenuItems[0].MenuItems[3].Checked = false;
							_jalnetroMenu.MenuItems[0].MenuItems[4].Checked = false;

							if(Activation.IsFeatureActivated(FEATURE.STUDYSKILLS))
							{
								_jalnetroMenu.MenuItems[0].MenuItems[5].Checked = false;
							}
							break;
						case TH_WRITINGFEATURES:

							_settings.AppBar.optToolbarButtonGroupNameCurrent = TH_WRITINGFEATURES;
							_appBarListener.ApplyToolbarButtonGroup();

							_jalnetroMenu.MenuItems[0].MenuItems[0].Checked = false;
							_jalnetroMenu.MenuItems[0].MenuItems[1].Checked = false;
							_jalnetroMenu.MenuItems[0].MenuItems[2].Checked = true;
							_jalnetroMenu.MenuItems[0].MenuItems[3].Checked = false;
							_jalnetroMenu.MenuItems[0].MenuItems[4].Checked = false;

							if(Activation.IsFeatureActivated(FEATURE.STUDYSKILLS))
							{
								_jalnetroMenu.MenuItems[0].MenuItems[5].Checked = false;
							}
							break;
						case TH_RESEARCHFEATURES:

							_settings.AppBar.optToolbarButtonGroupNameCurrent = TH_RESEARCHFEATURES;
							_appBarListener.ApplyToolbarButtonGroup();

							_jalnetroMenu.MenuItems[0].MenuItems[0].Checked = false;
							_jalnetroMenu.MenuItems[0].MenuItems[1].Checked = false;
							_jalnetroMenu.MenuItems[0].MenuItems[2].Checked = false;
							_jalnetroMenu.MenuItems[0].MenuItems[3].Checked = true;
							_jalnetroMenu.MenuItems[0].MenuItems[4].Checked = false;

							if(Activation.IsFeatureActivated(FEATURE.STUDYSKILLS))
							{
								_jalnetroMenu.MenuItems[0].MenuItems[5].Checked = false;
							}
							break;
						case TH_MYFEATURES:

							_settings.AppBar.optToolbarButtonGroupNameCurrent = TH_MYFEATURES;
							_appBarListener.ApplyToolbarButtonGroup();

							_jalnetroMenu.MenuItems[0].MenuItems[0].Checked = false;
							_jalnetroMenu.MenuItems[0].MenuItems[1].Checked = false;
							_jalnetroMenu.MenuItems[0].MenuItems[2].Checked = false;
							_jalnetroMenu.MenuItems[0].MenuItems[3].Checked = false;
							_jalnetroMenu.MenuItems[0].MenuItems[4].Checked = true;

							if(Activation.IsFeatureActivated(FEATURE.STUDYSKILLS))
							{
								_jalnetroMenu.MenuItems[0].MenuItems[5].Checked = false;
							}
							break;

						case TH_STUDYSKILLS:

							_settings.AppBar.optToolbarButtonGroupNameCurrent = TH_STUDYSKILLS;
							_appBarListener.ApplyToolbarButtonGroup();

							_jalnetroMenu.MenuItems[0].MenuItems[0].Checked = false;
							_jalnetroMenu.MenuItems[0].MenuItems[1].Checked = false;
							_jalnetroMenu.MenuItems[0].MenuItems[2].Checked = false;
							_jalnetroMenu.MenuItems[0].MenuItems[3].Checked = false;
							_jalnetroMenu.MenuItems[0].MenuItems[4].Checked = false;
							// Written without a guard because this case is reached only when
							// STUDYSKILLS was activated in the check above.
							_jalnetroMenu.MenuItems[0].MenuItems[5].Checked = true;
							break;
					}
				}
				else 
				{
					// Stick layout has only All (0), My (1) and, when activated, Study Skills (2).
					// Example: from My Features without Study Skills, the next group is All
					// Features, so index 0 is checked and index 1 cleared.
					if( _settings.AppBar.optToolbarButtonGroupNameCurrent == TH_ALLFEATURES)
					{
						nextToolbar = TH_MYFEATURES;
					}
					else if( _settings.AppBar.optToolbarButtonGroupNameCurrent == TH_MYFEATURES)
					{
						if(Activation.IsFeatureActivated(FEATURE.STUDYSKILLS))
						{
							nextToolbar = TH_STUDYSKILLS;
						}
						else
						{
							nextToolbar = TH_ALLFEATURES;
						}
					}
					else if( _settings.AppBar.optToolbarButtonGroupNameCurrent == TH_STUDYSKILLS)
					{
						nextToolbar = TH_ALLFEATURES;
					}

					switch(nextToolbar)
					{
						case TH_ALLFEATURES:

							_settings.AppBar.optToolbarButtonGroupNameCurrent = TH_ALLFEATURES;
							_appBarListener.ApplyToolbarButtonGroup();

							_jalnetroMenu.MenuItems[0].MenuItems[0].Checked = true;
							_jalnetroMenu.MenuItems[0].MenuItems[1].Checked = false;

							if(Activation.IsFeatureActivated(FEATURE.STUDYSKILLS))
							{
								_jalnetroMenu.MenuItems[0].MenuItems[2].Checked = false;
							}
							break;
						case TH_MYFEATURES:

							_settings.AppBar.optToolbarButtonGroupNameCurrent = TH_MYFEATURES;
							_appBarListener.ApplyToolbarButtonGroup();

							_jalnetroMenu.MenuItems[0].MenuItems[0].Checked = false;
							_jalnetroMenu.MenuItems[0].MenuItems[1].Checked = true;

							if(Activation.IsFeatureActivated(FEATURE.STUDYSKILLS))
							{
								_jalnetroMenu.MenuItems[0].MenuItems[2].Checked = false;
							}
							break;
						case TH_STUDYSKILLS:

							_settings.AppBar.optToolbarButtonGroupNameCurrent = TH_STUDYSKILLS;
							_appBarListener.ApplyToolbarButtonGroup();

							_jalnetroMenu.MenuItems[0].MenuItems[0].Checked = false;
							_jalnetroMenu.MenuItems[0].MenuItems[1].Checked = false;
							_jalnetroMenu.MenuItems[0].MenuItems[2].Checked = true;
							break;
					}					
				}

				// Called for every outcome. If the saved name matched no group, nextToolbar stays
				// "" and no setting or check changes before the notification.
				ShowToolBarNotification(nextToolbar);
			}
			catch(Exception e)
			{
				Trace.WriteLine("Error in method: " + e.ToString());
			}
		}

		/// <summary>
		/// At most one notification form is kept. Each new notification closes and disposes the
		/// previous one and creates a fresh form.
		/// </summary>
		private ToolbarFadeForm _ToolbarNotification = null;
		private void ShowToolBarNotification(string nextToolbar)
		{
			try
			{
				// Nothing is shown when the user has turned off the toolbar change notification
				// setting.
				if(_settings.AppBar.ToolBarChangeNotification)
				{
					if(_ToolbarNotification == null)
					{
						_ToolbarNotification = new ToolbarFadeForm();
					}
					else
					{
						try
						{
							// ForceClose is set before Close; errors from closing or disposing the
							// old form are ignored, so a form already gone does not block the new
							// notification.
							_ToolbarNotification.ForceClose = true;
							_ToolbarNotification.Close();
							_ToolbarNotification.Dispose();
						}
						catch
						{}
						_ToolbarNotification = null;
						_ToolbarNotification = new ToolbarFadeForm();
					}

					_ToolbarNotification.Message = nextToolbar + " Toolbar";

					// Docked left: the form sits just right of the bar at its bottom. For example,
					// a bar 60 wide and 1040 high with an 80-high form gives Left 60 and Top 960.
					if(_appBarListener._appbar.Edge == AppBarEdge.Left)
					{
						_ToolbarNotification.Left = _appBarListener._appbar.Width;
						_ToolbarNotification.Top = _appBarListener._appbar.Height - _ToolbarNotification.Height;
					}
					else if(_appBarListener._appbar.Edge == AppBarEdge.Right)
					{
						// Docked right: the form sits just left of the bar, at the same
						// bottom-aligned height. A bar at Left 1860 with a 300-wide form gives
						// Left 1560.
						_ToolbarNotification.Left = _appBarListener._appbar.Left - _ToolbarNotification.Width;
						_ToolbarNotification.Top = _appBarListener._appbar.Height - _ToolbarNotification.Height;
					}
					else
					{
						// Other edges: the form is right-aligned with the bar, just below it. A
						// bar at Left 0, Top 0, 1920 wide and 50 high with a 300-wide form gives
						// Left 1620 and Top 50.
						_ToolbarNotification.Left = _appBarListener._appbar.Left + _appBarListener._appbar.Width - _ToolbarNotification.Width;
						_ToolbarNotification.Top = _appBarListener._appbar.Top + _appBarListener._appbar.Height;
					}

					_ToolbarNotification.Show();
				}
			}
			catch(Exception e)
			{
				Trace.WriteLine("Error in method: " + e.ToString());
			}
		}


		/// <summary>
		/// Passes a menu item's text on to ClickButton as its button tag
		/// </summary>
		/// <param name="sender">who sent the message</param>
		/// <param name="e">additional parameters</param>
		private void ApplicationClass_MenuClick(object sender, System.EventArgs e)
		{
			// The item's caption is the tag, so renaming a menu text changes what ClickButton
			// receives.
			MenuItem item = (MenuItem)sender;
			_appBarListener.ClickButton(item.Text, "");

			// The menus are built once, so the clicked item, and the radio group it is in, are
			// shown with their settings' new values.
			foreach (MenuItem sibling in item.Parent.MenuItems)
			{
				// Runs after ClickButton so the refresh reads the values left by the click. Items
				// with no mapped setting return null and keep their current check. For example,
				// after a sentence pick that leaves SelectionType 1, word and paragraph are
				// unchecked and sentence is checked.
				bool? on = SettingShown(sibling.Text);
				if (on.HasValue)
					sibling.Checked = on.Value;
			}
		}

		/// <summary>
		/// The setting a check or radio item shows, by the item's text; null for an item that
		/// shows none.
		/// </summary>
		private bool? SettingShown(string text)
		{
			// Matches on the same constants used as captions. Radio groups compare a stored number
			// or name with each item's own value, so every member of a group gets true or false,
			// never null.
			switch (text)
			{
				case TH_SPELLASITYPE: return _settings.Spelling.SpellAsIType;
				case TH_BASICDEFINITIONS: return _settings.Dictionary.DictionaryType == 0;
				case TH_ADVANCEDDEFINITIONS: return _settings.Dictionary.DictionaryType == 1;
				case TH_WEBDEFINITIONS: return _settings.Dictionary.DictionaryType == 2;
				case TH_POPUPDICTIONARY: return _settings.Dictionary.PopupDictionary;
				case TH_INCLUDECONFUSABLES: return _settings.Homophones.IncludeConfusables;
				case TH_READBYWORD: return _settings.Speech.SelectionType == 0;
				case TH_READBYSENTENCE: return _settings.Speech.SelectionType == 1;
				case TH_READBYPARAGRAPH: return _settings.Speech.SelectionType == 2;
				case TH_SPEAKASITYPE: return _settings.Speech.SpeakAsIType;
				case TH_SCREENREADING: return _settings.Speech.ScreenReadingEnabled;
				case TH_AUTOREADING: return _settings.Speech.ContinuousReading;
				case TH_WEBHIGHLIGHTING: return _settings.Speech.ReadTheWeb;
				case TH_SCREENSHOT_CAPTURE_RECT: return _settings.ScreenshotReader.CaptureBy == Screenshot.CaptureByRectangle;
				case TH_SCREENSHOT_CAPTURE_HOVER: return _settings.ScreenshotReader.CaptureBy == Screenshot.CaptureByHover;
				case TH_SCREENSHOT_CAPTURE_FREEHAND: return _settings.ScreenshotReader.CaptureBy == Screenshot.CaptureByFreehand;
				case TH_SCREENSHOTREADING: return _settings.ScreenshotReader.ScreenshotTo == Screenshot.ScreenshotToTextReader;
				case TH_ALLFEATURES:
				case TH_READINGFEATURES:
				case TH_WRITINGFEATURES:
				case TH_RESEARCHFEATURES:
				case TH_MYFEATURES:
				case TH_STUDYSKILLS:
					return _settings.AppBar.optToolbarButtonGroupNameCurrent == text;
				case TH_TOOLBARCHANGENOTIFY: return _settings.AppBar.ToolBarChangeNotification;
				case TH_SHOWTOOLTIPS: return _settings.AppBar.optToolbarShowToolTips;
				// Mirrors the build rule: the thpdfviewer.dat file in the admin folder forces this
				// item to show as checked.
				case TH_USE_STANDARD_PDF: return _settings.AppBar.UsePdfAloud || File.Exists(_settings.CurrentPath.AdminPath + "\\thpdfviewer.dat");
				default: return null;
			}
		}

		internal double ConvertTemp(string from, string to, string originalValue, out bool fail)
		{
			// double.Parse throws on non-numeric text; the only caller checks IsNumeric first and
			// catches any exception. fail is set only for results below absolute zero. A from/to
			// pair not handled here returns 0 with fail false.
			double result = double.Parse(originalValue);
			fail = false;

			if(from == "Celsius")
			{
				// Celsius to Fahrenheit: 100 gives 100 * 1.8 + 32 = 212.
				if(to == "to Fahrenheit")
					return (result * 1.8) + 32;
				else if(to == "to Kelvin")
				{
					// Example: -300 Celsius gives -26.85 Kelvin, below zero, so fail is set and 0
					// returned.
					if(result + 273.15 < 0)
					{
						fail = true;
						return 0;
					}
					return (result + 273.15);
				}
			}
			else if(from == "Fahrenheit")
			{
				// Example: 212 Fahrenheit gives (212 - 32) * 5/9 = 100 Celsius.
				if(to == "to Celsius")
					return ((result - 32) * (5.0 / 9.0));
				else if(to == "to Kelvin")
				{
					// Converted to Celsius first and then checked against absolute zero. Example:
					// -500 Fahrenheit is about -295.6 Celsius, which is below -273.15, so the
					// conversion fails.
					result = ((result - 32) * (5.0 / 9.0));
					if(result + 273.15 < 0)
					{
						fail = true;
						return 0;
					}
					return (result + 273.15);
				}
			}
			else if(from == "Kelvin")
			{
				if(to == "to Celsius")
				{
					// A negative Kelvin input is rejected before any conversion; 0 Kelvin gives
					// -273.15 Celsius.
					if(result < 0)
					{
						fail = true;
						return 0;
					}
					return (result - 273.15);
				}
				else if(to == "to Fahrenheit")
				{
					if(result < 0)
					{
						fail = true;
						return 0;
					}
					// Example: 373.15 Kelvin gives 100 Celsius, then 212 Fahrenheit.
					result = (result - 273.15);
					return (result * 1.8) + 32;
				}
			}
			return 0;
		}

		/// <summary>
		/// Handles clicks on the calculator menu
		/// </summary>
		/// <param name="sender">who sent the message</param>
		/// <param name="e">additional parameters</param>
		private void ApplicationClass_MenuCalcClick(object sender, System.EventArgs e)
		{
			MenuItem item = (MenuItem)sender;
			// Fixed items are handled by caption; anything else is treated as a conversion target
			// whose parent item names the source unit.
			switch(((MenuItem)sender).Text)
			{
				case TH_STANDARDCALC:

					_settings.Calculator.UseScientific = false;

					// Indexes 0 and 1 are Standard and Scientific in the layout
					// BuildConversionMenu creates. Both choices then open the calculator through
					// the "Calculator" tag.
					_calculatorMenu.MenuItems[0].Checked = true;
					_calculatorMenu.MenuItems[1].Checked = false;

					_appBarListener.ClickButton("Calculator", "");
					break;
				case TH_SCIENTIFICCALC:

					_settings.Calculator.UseScientific = true;

					_calculatorMenu.MenuItems[0].Checked = false;
					_calculatorMenu.MenuItems[1].Checked = true;

					_appBarListener.ClickButton("Calculator", "");
					break;
				case TH_EVALINDOC:
					_appBarListener.ClickButton("EvaluateInDocument", "");
					break;
				case TH_CALCVIDEOTOUR:
					_appBarListener.ClickButton(TH_CALCVIDEOTOUR, "");
					break;

				default:
					// get the parent menu item, and watch how the 
					// the children handle the conversion process
					try
					{
						// The clicked item is a target such as "to Kelvin", and its parent is the
						// source unit. Every heading is searched for a source whose MenuText
						// equals the parent's text; if several match, the last conversion computed
						// wins.
						MenuItem parent = (MenuItem)item.Parent;
						AdminConversions adminConversions = AdminConversions.Instance;
						bool conversion = false;
						double result = 0;

						foreach( AdminConversionHeading conversionHeading in adminConversions.AdminConversionHeadings)
						{
							foreach (AdminConversionFrom conversionFrom in conversionHeading.AdminConversionFroms)
							{
								// we have found the correct from type, in this case mm
								if(conversionFrom.MenuText == parent.Text)
								{
									foreach (AdminConversionTo conversionTo in conversionFrom.AdminConversionTos)
									{


										if(item.Text == conversionTo.MenuText)
										{
											// starts here
											string original = _hClass.GetSelectionText(false);

											if( _hClass.IsNumeric(original) && original != string.Empty)
											{														  
												// work out the to value
												if(conversionTo.MenuText == "to Celsius" ||
													conversionTo.MenuText == "to Kelvin" ||
													conversionTo.MenuText == "to Fahrenheit")
												{
													bool fail = false;
													result = ConvertTemp(parent.Text,conversionTo.MenuText,original, out fail);

													if(fail)
													{
														// A temperature below absolute zero shows a message
														// and returns at once, so the selection keeps its
														// original text.
														MessageBoxDialog msgDlg = new MessageBoxDialog();
														msgDlg.MessageText = "There cannot be a Kelvin temperature of less than 0.";
														msgDlg.WindowTitle = _settings.ApplicationTitle;

														msgDlg.Show();
														return;
													}

													conversion = true;
												}
												else
												{
													// Other units multiply by the target's Multiplier
													// and round to the SmpDecimalPlaces setting, 2 when
													// empty or null. decimal.Round rounds halves to
													// even: 2.345 gives 2.34 at two places, while 2.355
													// gives 2.36.
													result = double.Parse(original) * conversionTo.Multiplier;
													string strDecimalPlaces = global::ApplicationSettings.Instance.Calculator.SmpDecimalPlaces;

													if (strDecimalPlaces == string.Empty || strDecimalPlaces == null)
													{
														strDecimalPlaces = "2";
													}

													decimal convert = decimal.Round(decimal.Parse(result.ToString()),int.Parse(strDecimalPlaces));
													result = double.Parse(convert.ToString());

													conversion = true;
												}
											}
                                       

										}                                
									}

                   

								}
							}
						}

						if(conversion)
						{
							// The selection is replaced only after a successful conversion; an
							// error anywhere in the search is traced and the selection is left as
							// it was.
							_hClass.SetSelectionText(result.ToString());
						}
					}
					catch(Exception ex)
					{
						Trace.WriteLine(ex.ToString());
					}
					break;
			}
		}

		/// <summary>
		/// Fires a message indicating the user has clicked a side button
		/// </summary>
		/// <param name="buttonString">Name of the button</param>
		/// <param name="form">Caller form</param>
		/// <param name="pos">Position of the button</param>
		protected virtual void _appBarListener_DisplayMenuEvent(string buttonString, System.Windows.Forms.Form form, System.Drawing.Point pos)
		{
			 // Called when the listener raises DisplayMenuEvent; it passes the button name, form
			 // and position straight to ShowMenu, which a subclass may override.
			 ShowMenu(buttonString, form, pos);
		}

		/// <summary>
		/// Sets up the fact finder menu
		/// </summary>
		private void BuildFactFinderMenu()
		{
			
			// The extender owner-draws the heading items with icons. Each heading adds one image,
			// and index counts headings, so the image index given to a heading matches the image
			// added for it.
			MenuExtender.MenuExtender extender = new MenuExtender.MenuExtender();
			ImageList images = new ImageList();
			extender.ImageList = images;
			extender.bIsFactFinder = true;
			
			// Reloads FactFinder.xml before the rebuild, so edits to the file show up the next
			// time the menu opens.
			LoadFactFinderSites();

			// Cleared and refilled, so Fact Finder Options always returns to index 0, where the
			// network check below expects it.
			_factfinderMenu.MenuItems.Clear();
			_factfinderMenu.MenuItems.Add(TH_FACTFINDEROPTIONS, this.MenuFactFinderClick);
			_factfinderMenu.MenuItems.Add(TH_FACTFINDER_MANUALTTEXTENTRY, this.MenuFactFinderClick);
			_factfinderMenu.MenuItems.Add("-", this.MenuFactFinderClick);

			MenuItem searchText = _factfinderMenu.MenuItems.Add("Search using ");
			
			AdminFactFinderSettings adminFactFinderSettings = AdminFactFinderSettings.Instance;
			MenuItem newItem = null;
			int index = 0;
                
			foreach( AdminFactFinderHeading afh in adminFactFinderSettings.AdminFactFinderHeadings )
			{          
				newItem = searchText.MenuItems.Add(afh.Text,this.MenuFactFinderClick);
				// The icon is loaded from the current icon set folder under the startup path. A
				// missing file makes Image.FromFile throw, which ends the rebuild and is caught by
				// the caller.
				images.Images.Add(Image.FromFile(Application.StartupPath + "\\iconsets\\" + _settings.AppBar.ToolbarIconSet + "\\" + afh.Icon));
				extender.SetExtEnable(newItem, true);
				extender.SetImageIndex(newItem, index);
				newItem.OwnerDraw = true;
				// The Select handler lets screen reading speak the heading when it is highlighted.
				newItem.Select += new EventHandler(newItem_Select);

				int numberOfSelections = afh.AdminFactFinderSites.Count;

				// Lists sites in Position order from 1 to the number of sites. Example: sites with
				// positions 2, 1, 3 appear as 1, 2, 3. A site whose Position is outside that range
				// is skipped, and two sites sharing a position both appear.
				for(int subMenuCnt = 1;subMenuCnt <= numberOfSelections;subMenuCnt++)
				{
					foreach( AdminFactFinderSite afs in afh.AdminFactFinderSites )
					{          
						if(afs.Position == subMenuCnt)
						{
							MenuItem myFFItem = newItem.MenuItems.Add(afs.MenuText,this.MenuFactFinderClick);

							// The site whose text equals DefaultSearch is checked; sites with the
							// same text under several headings are all checked.
							if (_settings.FactFinder.DefaultSearch == afs.MenuText)
							{
								myFFItem.Checked = true;
							}
						}
					}
				}

				// User-added sites from settings follow the admin sites under the heading whose
				// text equals their ParentText. User sites naming no existing heading are not
				// shown.
				foreach( AdminFactFinderSite afs in _settings.FactFinder.AdminFactFinderSites )
				{          
					if(afs.ParentText == afh.Text)
					{
						MenuItem myFFItem = newItem.MenuItems.Add(afs.MenuText,this.MenuFactFinderClick);
						if (_settings.FactFinder.DefaultSearch == afs.MenuText)
						{
							myFFItem.Checked = true;
						}
					}
				}
                    
				index++;
			}

			// Unlike CreateContextMenus, this checks only the VIDEO_TOURS feature, without the
			// licence restriction.
			if( Activation.IsFeatureActivated(FEATURE.VIDEO_TOURS) )
			{
				_factfinderMenu.MenuItems.Add("-");
				_factfinderMenu.MenuItems.Add(TH_FACTFINDERVIDEOTOUR, this.MenuFactFinderClick);
			}

			if (_settings.CurrentUserState.NetworkUser)
				if (!_settings.FeatureSet.GetFeatureSettingInternal("Fact_Finder"))
					_factfinderMenu.MenuItems[0].Enabled = false;
		}

		private void BuildConversionMenu()
		{
			// Rebuilt on each call so the Convert tree follows Conversions.xml. The fixed layout
			// is 0 Standard, 1 Scientific, 2 separator, 3 Evaluate in Document, 4 separator, 5
			// Convert.
			_calculatorMenu.MenuItems.Clear();

			MenuItem menuItem = _calculatorMenu.MenuItems.Add(TH_STANDARDCALC, this.MenuCalcClick);
			menuItem.RadioCheck = true;
			menuItem.Checked = !_settings.Calculator.UseScientific;
					
			MenuItem menuItem1 = _calculatorMenu.MenuItems.Add(TH_SCIENTIFICCALC, this.MenuCalcClick);
			menuItem1.RadioCheck = true;
            menuItem1.Checked = _settings.Calculator.UseScientific;

			_calculatorMenu.MenuItems.Add("-", this.MenuCalcClick);
			_calculatorMenu.MenuItems.Add(TH_EVALINDOC, this.MenuCalcClick);
			_calculatorMenu.MenuItems.Add("-", this.MenuCalcClick);

			MenuItem conversions = _calculatorMenu.MenuItems.Add("Convert", this.MenuCalcClick);

			// Loads the file only after the fixed items are in place. If the file is missing, the
			// previously loaded AdminConversions instance is used.
			LoadConversions();

			AdminConversions adminConversions = AdminConversions.Instance;

			MenuItem thisItem;
			MenuItem thisSubItem;
			MenuItem finalItem;
			

			// Builds three levels, heading then source unit then target.
			// ApplicationClass_MenuCalcClick finds the conversion by matching a clicked target and
			// its parent against these same MenuText values.
			foreach( AdminConversionHeading conversionHeading in adminConversions.AdminConversionHeadings)
			{
				thisItem = conversions.MenuItems.Add(conversionHeading.MenuText, this.MenuCalcClick);

				foreach ( AdminConversionFrom conversionFrom in conversionHeading.AdminConversionFroms )
				{
					thisSubItem = thisItem.MenuItems.Add(conversionFrom.MenuText, this.MenuCalcClick);

					foreach( AdminConversionTo conversionTo in conversionFrom.AdminConversionTos )
					{
						finalItem = thisSubItem.MenuItems.Add(conversionTo.MenuText, this.MenuCalcClick);
					}
				}

			}
			
			// As in the Fact Finder menu, only the VIDEO_TOURS feature is checked here.
			if( Activation.IsFeatureActivated(FEATURE.VIDEO_TOURS) )
			{
				_calculatorMenu.MenuItems.Add("-", this.MenuCalcClick);
				_calculatorMenu.MenuItems.Add(TH_CALCVIDEOTOUR, this.MenuCalcClick);
			}

			// Index 5 is the Convert submenu, disabled for network users without
			// "Calculator_Conversion_Tool".
			if (_settings.CurrentUserState.NetworkUser)
				if (!_settings.FeatureSet.GetFeatureSettingInternal("Calculator_Conversion_Tool"))
					_calculatorMenu.MenuItems[5].Enabled = false;

			if (_settings.CurrentUserState.NetworkUser)
				if (!_settings.FeatureSet.GetFeatureSettingInternal("Scientific_Calculator"))
				{
					// Without "Scientific_Calculator", network users lose both Scientific (1) and
					// Evaluate in Document (3).
					_calculatorMenu.MenuItems[1].Enabled = false;
					_calculatorMenu.MenuItems[3].Enabled = false;
				}
		}


		/// <summary>
		/// Itercates over the side menu buttons creating their context menus
		/// </summary>
		/// <param name="toolbar">the toolbar holding the buttons</param>
		/// <param name="form">parent form of the button</param>
		/// <param name="pos">position of the button</param>
		protected virtual void _appBarListener_BuildSideMenuEvent(THControls.IToolBarControl toolbar, System.Windows.Forms.Form form, System.Drawing.Point pos)
		{
			// Lists every toolbar button that is hidden but enabled by the feature set, each with
			// its feature menu as a submenu, then shows the list at the given position. Errors are
			// traced, and the menu is not shown.
			try
			{
				Licence licence;

				MenuExtender.MenuExtender extender = new MenuExtender.MenuExtender();
				ImageList images = new ImageList();

				// The side menu is drawn in the toolbar's colour, taken from the same setting as
				// the colour submenu.
				extender.sBackColour = _settings.AppBar.optToolbarBackColour;

				// Collects every non-null button image; each entry is later given the button's
				// index i as its image index.
				for (int i = 0; i <= toolbar.Count - 1; i++)
				{
					if (toolbar.getImage(i) != null)
					{
						images.Images.Add(toolbar.getImage(i));
					}
				}

				licence = Licence.GetInstance();

				extender.ImageList = images;

				// Cleared each time so the list reflects which buttons are hidden at the moment of
				// the request.
				_sideButtonMenu.MenuItems.Clear();

				for (int i = 0; i <= toolbar.Count - 1; i++)
				{
					// Buttons with empty text are skipped, as are buttons that are visible or
					// turned off by the feature set.
					if(!toolbar.getViewable(i) && toolbar.getFeatureSetEnabled(i) && toolbar.getText(i) != "")
					{
						MenuItem newItem = null;

						// PadRight(25) pads the caption to at least 25 characters; the padded text
						// is what ClickButton receives when this entry is clicked.
						MenuItem mi = _sideButtonMenu.MenuItems.Add(toolbar.getText(i).PadRight(25), this.MenuClick);
						extender.SetExtEnable(mi, true);
						extender.SetImageIndex(mi, i);
						mi.OwnerDraw = true;                        
						mi.Select += new EventHandler(newItem_Select);
						// Recognised captions merge the matching feature menu into the entry and
						// insert a copy of the button at position 0, so the submenu starts with
						// the button itself. Other captions give a plain entry with no submenu.
						switch (toolbar.getText(i))
						{
							case "Spell Check":
								mi.MergeMenu(_spellMenu);

								newItem = new MenuItem(toolbar.getText(i).PadRight(25), this.MenuClick);
								extender.SetExtEnable(newItem, true);
								extender.SetImageIndex(newItem, i);
								newItem.OwnerDraw = true;                        

								mi.MenuItems.Add(0, newItem);
								break;
							case "Prediction":
								mi.MergeMenu(_predictionMenu);

								newItem = new MenuItem(toolbar.getText(i).PadRight(25), this.MenuClick);
								extender.SetExtEnable(newItem, true);
								extender.SetImageIndex(newItem, i);
								newItem.OwnerDraw = true;                        

								mi.MenuItems.Add(0, newItem);
								break;
							case "Dictionary":
								mi.MergeMenu(_dictionaryMenu);

								newItem = new MenuItem(toolbar.getText(i).PadRight(25), this.MenuClick);
								extender.SetExtEnable(newItem, true);
								extender.SetImageIndex(newItem, i);
								newItem.OwnerDraw = true;                        

								mi.MenuItems.Add(0, newItem);
								break;
							case "Image Dictionary":
							case "Picture Dictionary":
								mi.MergeMenu(_imageDictionaryMenu);

								newItem = new MenuItem(toolbar.getText(i).PadRight(25), this.MenuClick);
								extender.SetExtEnable(newItem, true);
								extender.SetImageIndex(newItem, i);
								newItem.OwnerDraw = true;                        

								mi.MenuItems.Add(0, newItem);
								break;
							case "Sounds Like":
								mi.MergeMenu(_homophoneMenu);

								newItem = new MenuItem(toolbar.getText(i).PadRight(25), this.MenuClick);
								extender.SetExtEnable(newItem, true);
								extender.SetImageIndex(newItem, i);
								newItem.OwnerDraw = true;                        

								mi.MenuItems.Add(0, newItem);
								break;
							case "Calculator":
								// Calculator and Fact Finder are rebuilt before merging so the
								// submenu carries the current conversions and sites.
								BuildConversionMenu();

								mi.MergeMenu(_calculatorMenu);

								newItem = new MenuItem(toolbar.getText(i).PadRight(25), this.MenuClick);
								extender.SetExtEnable(newItem, true);
								extender.SetImageIndex(newItem, i);
								newItem.OwnerDraw = true;                        

								mi.MenuItems.Add(0, newItem);
								break;
							case "Play":
								mi.MergeMenu(_speechMenu);

								newItem = new MenuItem(toolbar.getText(i).PadRight(25), this.MenuClick);
								extender.SetExtEnable(newItem, true);
								extender.SetImageIndex(newItem, i);
								newItem.OwnerDraw = true;                        

								mi.MenuItems.Add(0, newItem);
								break;
							case "Screenshot Reader":
								mi.MergeMenu(_screenshotReader);

								newItem = new MenuItem(toolbar.getText(i).PadRight(25), this.MenuClick);
								extender.SetExtEnable(newItem, true);
								extender.SetImageIndex(newItem, i);
								newItem.OwnerDraw = true;                        

								mi.MenuItems.Add(0, newItem);
								break;
							case "Scan":
								mi.MergeMenu(_scanningMenu);

								newItem = new MenuItem(toolbar.getText(i).PadRight(25), this.MenuClick);
								extender.SetExtEnable(newItem, true);
								extender.SetImageIndex(newItem, i);
								newItem.OwnerDraw = true;                        

								mi.MenuItems.Add(0, newItem);
								break;
							case "Fact Folder":
								mi.MergeMenu(_factfolderMenu);

								newItem = new MenuItem(toolbar.getText(i).PadRight(25), this.MenuClick);
								extender.SetExtEnable(newItem, true);
								extender.SetImageIndex(newItem, i);
								newItem.OwnerDraw = true;                        

								mi.MenuItems.Add(0, newItem);
								break;
							case "Fact Finder":
								BuildFactFinderMenu();

								mi.MergeMenu(_factfinderMenu);

								newItem = new MenuItem(toolbar.getText(i).PadRight(25), this.MenuClick);
								extender.SetExtEnable(newItem, true);
								extender.SetImageIndex(newItem, i);
								newItem.OwnerDraw = true;                        

								mi.MenuItems.Add(0, newItem);
								break;
							case "Fact Mapper":
								mi.MergeMenu(_mindmapMenu);

								newItem = new MenuItem(toolbar.getText(i).PadRight(25), this.MenuClick);
								extender.SetExtEnable(newItem, true);
								extender.SetImageIndex(newItem, i);
								newItem.OwnerDraw = true;                        

								mi.MenuItems.Add(0, newItem);
								break;
							case "Speech Maker":
								mi.MergeMenu(_speechMakerMenu);

								newItem = new MenuItem(toolbar.getText(i).PadRight(25), this.MenuClick);
								extender.SetExtEnable(newItem, true);
								extender.SetImageIndex(newItem, i);
								newItem.OwnerDraw = true;                        

								mi.MenuItems.Add(0, newItem);
								break;
							case "Speech Input":
                                // On systems before Vista the entry stays in the list but gets no
                                // submenu.
                                if(Environment.OSVersion.Version.Major < 6)
									break;

								mi.MergeMenu(_speechRecogVista);

								newItem = new MenuItem(toolbar.getText(i).PadRight(25), this.MenuClick);
								extender.SetExtEnable(newItem, true);
								extender.SetImageIndex(newItem, i);
								newItem.OwnerDraw = true;                        

								mi.MenuItems.Add(0, newItem);
								break;
							case "Screen Masking":

								mi.MergeMenu(_screenMasking);

								newItem = new MenuItem(toolbar.getText(i).PadRight(25), this.MenuClick);
								extender.SetExtEnable(newItem, true);
								extender.SetImageIndex(newItem, i);
								newItem.OwnerDraw = true;                        

								mi.MenuItems.Add(0, newItem);
								break;

							case "Translator":
								mi.MergeMenu(_paragraphTranslationMenu);

								newItem = new MenuItem(toolbar.getText(i).PadRight(25), this.MenuClick);
								extender.SetExtEnable(newItem, true);
								extender.SetImageIndex(newItem, i);
								newItem.OwnerDraw = true;                        

								mi.MenuItems.Add(0, newItem);
								break;

							case TH_WORD_CLOUD:
								mi.MergeMenu(_wordCloudMenu);

								newItem = new MenuItem(toolbar.getText(i).PadRight(25), this.MenuClick);
								extender.SetExtEnable(newItem, true);
								extender.SetImageIndex(newItem, i);
								newItem.OwnerDraw = true;                        

								mi.MenuItems.Add(0, newItem);
								break;

							case "Voice Note":
								mi.MergeMenu(_voiceNoteMenu);

								newItem = new MenuItem(toolbar.getText(i).PadRight(25), this.MenuClick);
								extender.SetExtEnable(newItem, true);
								extender.SetImageIndex(newItem, i);
								newItem.OwnerDraw = true;                        

								mi.MenuItems.Add(0, newItem);
								break;

						}

						// this for creating a new event to handle the read when clicked
						if(newItem != null)
							newItem.Select += new EventHandler(newItem_Select);
					}
				}

                // Shown only after every hidden button has been added; an exception earlier means
                // no menu appears.
                _sideButtonMenu.Show(form, pos);
			}
			catch(Exception e)
			{
				Trace.WriteLine("Error in method : " + e.ToString());
			}
		}

		// this fires when the side menus are selected and readign through the screen reading
		private void newItem_Select(object sender, System.EventArgs e)
		{
			try
			{
				MenuItem item = (MenuItem)sender;

				// Highlighted items are spoken only while screen reading is on; otherwise
				// selection does nothing.
				if( _settings.Speech.ScreenReadingEnabled)
				{
					_hClass.ScreenRead(item.Text);
				}
			}
			catch(Exception err)
			{
				Trace.WriteLine("Error in method : " + err.ToString());
			}
		}

		/// <summary>
		/// Handles clicks on the fact finder menu
		/// </summary>
		/// <param name="sender">who sent the message</param>
		/// <param name="e">additional parameters</param>
		private void MenuListener_MenuFactFinderClick(object sender, System.EventArgs e)
		{
			AdminFactFinderSettings adminFactFinderSettings = AdminFactFinderSettings.Instance;

			MenuItem item = (MenuItem)sender;

			// Options, manual search and the tour map to fixed tags. Any other caption, such as a
			// site name, is sent with an "FF" prefix; for example "BBC website" becomes "FFBBC
			// website".
			switch (item.Text)
			{
				case TH_FACTFINDEROPTIONS:
					_appBarListener.ClickButton("FactFinderOptions", "");
					break;

				case TH_FACTFINDER_MANUALTTEXTENTRY:
					_appBarListener.ClickButton("ManualTextEntry", "");
					break;

				case TH_FACTFINDERVIDEOTOUR:					
					_appBarListener.ClickButton(TH_FACTFINDERVIDEOTOUR, "");
					break;

				default:
					_appBarListener.ClickButton("FF" + item.Text, "");
					break;
			}
		}

		/// <summary>
		/// Loads in the settings from xml file
		/// </summary>
		public void LoadConversions()
		{
            // Replaces the shared AdminConversions instance only when Conversions.xml exists in
            // the admin folder; otherwise the previous instance stays. Errors from reading or
            // deserializing are not caught here.
            string fileName = _settings.CurrentPath.AdminPath + "\\Conversions.xml";
            if (File.Exists(fileName))
            {
				XmlSerializer xmlS = new XmlSerializer(typeof(AdminConversions));
				TextReader tr = new StreamReader(fileName);
				AdminConversions.Instance = (AdminConversions)xmlS.Deserialize(tr);
				tr.Close();
            }
		}

		/// <summary>
		/// Loads in the fact finder sites
		/// </summary>
		public void LoadFactFinderSites()
		{
			// Replaces the shared AdminFactFinderSettings instance when FactFinder.xml exists;
			// otherwise the previously loaded sites stay in use.
			string fileName = ApplicationSettings.Instance.CurrentPath.AdminPath + "\\FactFinder.xml";

			if (File.Exists(fileName))
			{
				XmlSerializer xmlS = new XmlSerializer(typeof(AdminFactFinderSettings));
				TextReader tr = new StreamReader(fileName);
				AdminFactFinderSettings.Instance = (AdminFactFinderSettings)xmlS.Deserialize(tr);
				tr.Close();
				tr = null;
				// Return all memory used by the deserializing process
				GC.Collect();
			}
		}

		/// <summary>
		/// Does nothing
		/// </summary>
		public void Dispose()
        {
        }
    }
}
