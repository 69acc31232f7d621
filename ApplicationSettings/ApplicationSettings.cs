using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using RW8;

/// <summary>
/// The program's settings, one instance for the whole process. Each group is a plain object whose
/// values start at the defaults below; pairs of names that differ only in case are one value.
/// RW8's Storage writes the whole instance with XmlSerializer as RWSettings.xml.
/// </summary>
public class ApplicationSettings : IApplicationSettings
{
	private static readonly ApplicationSettings instance = new ApplicationSettings();

	public static ApplicationSettings Instance
	{
		get { return instance; }
	}

	public string ApplicationTitle { get; set; } = "Read&Write";

	public PathSettings CurrentPath { get; set; } = new PathSettings();

	public AppBarSettings AppBar { get; set; } = new AppBarSettings();

	public ScanningSettings Scanning { get; set; } = new ScanningSettings();

	public ScreenshotReaderSettings ScreenshotReader { get; set; } = new ScreenshotReaderSettings();

	public SpeechSettings Speech { get; set; } = new SpeechSettings();

	public PredictionSettings Prediction { get; set; } = new PredictionSettings();

	/// <summary>
	/// The dev or live configuration, chosen at start from the Environment app setting.
	/// </summary>
	[XmlIgnore]
	public ConfigApplicationSettings ConfigSettings { get; set; } = new LiveConfigApplicationSettings();

	public ScreenMaskingSettings ScreenMasking { get; set; } = new ScreenMaskingSettings();

	public SpellingSettings Spelling { get; set; } = new SpellingSettings();

	public FactFinderSettings FactFinder { get; set; } = new FactFinderSettings();

	/// <summary>
	/// The state of the signed-in user; set at start, never saved.
	/// </summary>
	[XmlIgnore]
	public CurrentUserStateSettings CurrentUserState { get; set; } = new CurrentUserStateSettings();

	/// <summary>
	/// The features a network administrator has switched on or off for network users.
	/// </summary>
	public FeatureSetSettings FeatureSet { get; set; } = new FeatureSetSettings();

	public HomophonesSettings Homophones { get; set; } = new HomophonesSettings();

	public CalculatorSettings Calculator { get; set; } = new CalculatorSettings();

	public TranslationSettings Translation { get; set; } = new TranslationSettings();

	public DictionarySettings Dictionary { get; set; } = new DictionarySettings();

	public ImageDictionarySettings ImageDictionary { get; set; } = new ImageDictionarySettings();

	public SpeechMakerSettings SpeechMaker { get; set; } = new SpeechMakerSettings();

	public SpellAloudSettings SpellAloud { get; set; } = new SpellAloudSettings();

	public StudySkillsSettings StudySkills { get; set; } = new StudySkillsSettings();

	public VocabularySettings Vocabulary { get; set; } = new VocabularySettings();

	public VoiceNoteSettings VoiceNote { get; set; } = new VoiceNoteSettings();

	public TypingSettings Typing { get; set; } = new TypingSettings();

	public bool ShowDebugWindow { get; set; }

	public bool AutoCheckForUpdates { get; set; } = true;

	/// <summary>
	/// An enterprise install; not a user setting.
	/// </summary>
	[XmlIgnore]
	public bool IsEnterprise { get; set; }
}

/// <summary>
/// A group whose property setters raise PropertyChanged.
/// </summary>
public abstract class NotifyingSettingsGroup : INotifyPropertyChanged
{
	public event PropertyChangedEventHandler PropertyChanged;

	protected void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
	{
		if (EqualityComparer<T>.Default.Equals(field, value))
			return;
		field = value;
		OnPropertyChanged(propertyName);
	}

	protected void OnPropertyChanged(string propertyName)
	{
		PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
	}
}

public class PathSettings : ICurrentPaths
{
	/// <summary>
	/// The folder of the files an administrator sets up, such as ScanningLanguages.ini.
	/// </summary>
	public string AdminPath { get; set; } = AppDomain.CurrentDomain.BaseDirectory;

	/// <summary>
	/// The user's folder, which holds RWSettings.xml. Empty until the program is given one.
	/// </summary>
	public string UserPath { get; set; } = string.Empty;

	public string ExamSettingsFilePath { get; set; } = string.Empty;
}

public class AppBarSettings : NotifyingSettingsGroup, IToolbarSettings, ILanguageSettings, IHotKeySettings
{
	/// <summary>
	/// The market the toolbar's theme and features follow; None until the licence sets it.
	/// </summary>
	public enum Marketplace
	{
		None,
		US,
		All,
		Local,
		LTI,
		Sen
	}

	private string language = "en-UK";
	private bool lockDownMode;
	private bool examMode;
	private bool useWorkplaceTheme;
	private int dockType = 1;
	private string activeHighlighter = string.Empty;
	private Marketplace market;

	/// <summary>
	/// The name of the folder under iconsets that holds the toolbar's icons.
	/// </summary>
	public string ToolbarIconSet { get; set; } = "Default";

	public string Language { get { return language; } set { Set(ref language, value); } }

	public bool LockDownMode { get { return lockDownMode; } set { Set(ref lockDownMode, value); } }

	public bool ExamMode { get { return examMode; } set { Set(ref examMode, value); } }

	/// <summary>
	/// Exam mode comes from the exam settings file alone, so RWSettings.xml never keeps it.
	/// </summary>
	public bool ShouldSerializeExamMode()
	{
		return false;
	}

	public bool UseWorkplaceTheme { get { return useWorkplaceTheme; } set { Set(ref useWorkplaceTheme, value); } }

	/// <summary>
	/// THControls' AppBarEdge as a number (Left 0, Top 1, Right 2, Bottom 3, Float).
	/// </summary>
	public int DockType { get { return dockType; } set { Set(ref dockType, value); } }

	/// <summary>
	/// The button tag of the highlighter last picked from the highlighter drop-down.
	/// </summary>
	public string ActiveHighlighter { get { return activeHighlighter; } set { Set(ref activeHighlighter, value); } }

	public Marketplace Market { get { return market; } set { Set(ref market, value); } }

	public string WorkplaceTheme { get; set; } = "Blue";

	public string optToolbarBackColour { get; set; } = "Blue";

	public string optToolbarButtonGroupNameCurrent { get; set; } = "All Features";

	public bool optToolbarAutoHide { get; set; }

	public bool optToolbarTranslucent { get; set; }

	public bool optToolbarShowToolTips { get; set; } = true;

	public bool ToolBarChangeNotification { get; set; } = true;

	public bool UsePdfAloud { get; set; }

	public bool RunOnStartUp { get; set; }

	public int Width { get; set; } = 800;

	public int FloatWidth { get; set; } = 800;

	/// <summary>
	/// The encrypted password of the administrator's settings window.
	/// </summary>
	public string SettingsWindow { get; set; } = string.Empty;

	public DateTime? ExamModeStartDate { get; set; }

	public DateTime? ExamModeEndDate { get; set; }

	/// <summary>
	/// The start date as the exam settings file writes it (universal date format); empty clears it.
	/// </summary>
	[XmlIgnore]
	public string ExamModeStartDateString
	{
		get { return FormatDate(ExamModeStartDate); }
		set { ExamModeStartDate = ParseDate(value); }
	}

	[XmlIgnore]
	public string ExamModeEndDateString
	{
		get { return FormatDate(ExamModeEndDate); }
		set { ExamModeEndDate = ParseDate(value); }
	}

	public string DefaultExamFilesDirectoryPath { get; set; } = string.Empty;

	public List<FeatureItem> FeatureItems { get; set; } = new List<FeatureItem>();

	public List<UserControls.thButton> thButtons { get; set; } = new List<UserControls.thButton>();

	public UserControls.HotKeyItem[] HotKeyItems { get; set; } = new UserControls.HotKeyItem[0];

	public List<ButtonGroupItem> ButtonGroupItems { get; set; } = new List<ButtonGroupItem>();

	public bool FeatureItemExists(FeatureItem item)
	{
		return FeatureItems.Any(f => f.sName == item.sName);
	}

	public void FeatureAddItem(FeatureItem item)
	{
		FeatureItems.Add(item);
	}

	/// <summary>
	/// Switches the feature named sName on or off; a name not in the list changes nothing.
	/// </summary>
	public void FeatureUpdateItem(string sName, bool sStatus)
	{
		foreach (FeatureItem f in FeatureItems.Where(f => f.sName == sName))
			f.sStatus = sStatus;
	}

	public void FeatureUpdateItem(FeatureItem item)
	{
		FeatureUpdateItem(item.sName, item.sStatus);
	}

	/// <summary>
	/// Replaces the button of the same name with the given one; a name not in the list changes nothing.
	/// </summary>
	public void ButtonUpdateItem(UserControls.thButton button)
	{
		int i = thButtons.FindIndex(b => b.sName == button.sName);
		if (i >= 0)
			thButtons[i] = button;
	}

	private static string FormatDate(DateTime? date)
	{
		return date.HasValue ? date.Value.ToString("s", CultureInfo.InvariantCulture) : string.Empty;
	}

	private static DateTime? ParseDate(string value)
	{
		if (string.IsNullOrEmpty(value))
			return null;
		return DateTime.Parse(value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
	}
}

public class ScreenshotReaderSettings
{
	public bool UseBlock { get; set; }

	public bool AutoCloseAfterReading { get; set; }

	/// <summary>
	/// One of the RW8.Screenshot CaptureBy constants.
	/// </summary>
	public string CaptureBy { get; set; } = Screenshot.CaptureByRectangle;

	/// <summary>
	/// One of the RW8.Screenshot ScreenshotTo constants.
	/// </summary>
	public string ScreenshotTo { get; set; } = Screenshot.ScreenshotToWindow;

	public bool AppendToMsWordDoc { get; set; }
}

public class SpeechSettings : NotifyingSettingsGroup, IAutoReadSettings, IHighlightingSettings, IPronunciationSettings, IRecognitionSettings, IVoiceSettings
{
	/// <summary>
	/// The colour schemes offered for highlighting: the resource key of the scheme's name, then
	/// the back and fore colour names.
	/// </summary>
	public static readonly List<Tuple<string, string, string>> HighlightingColourSchemes = new List<Tuple<string, string, string>>
	{
		Tuple.Create("SettingsSpeechHighlightingColourYellow", "Yellow", "Black"),
		Tuple.Create("SettingsSpeechHighlightingColourGreen", "Lime", "Black"),
		Tuple.Create("SettingsSpeechHighlightingColourBlue", "Aqua", "Black"),
		Tuple.Create("SettingsSpeechHighlightingColourPink", "Fuchsia", "Black"),
		Tuple.Create("SettingsSpeechHighlightingColourBlack", "Black", "White")
	};

	/// <summary>
	/// The colour schemes offered when the text reader highlights.
	/// </summary>
	public static readonly List<Tuple<string, string, string>> TextReaderHighlightingColourSchemes = new List<Tuple<string, string, string>>
	{
		Tuple.Create("SettingsSpeechHighlightingColourYellow", "Yellow", "Black"),
		Tuple.Create("SettingsSpeechHighlightingColourGreen", "Lime", "Black"),
		Tuple.Create("SettingsSpeechHighlightingColourBlue", "Aqua", "Black")
	};

	private int voiceSpeed = 50;
	private int voicePitch = 50;
	private int wordPause;
	private int highlightingMethod;
	private bool screenReadingEnabled;

	/// <summary>
	/// The voice's id; empty for the system's default voice.
	/// </summary>
	public string CurrentVoice { get; set; } = string.Empty;

	/// <summary>
	/// 0 to 100.
	/// </summary>
	public int VoiceSpeed { get { return voiceSpeed; } set { Set(ref voiceSpeed, value); } }

	public int VoiceVolume { get; set; } = 100;

	/// <summary>
	/// 0 to 100; 50 is the voice's own pitch.
	/// </summary>
	public int VoicePitch { get { return voicePitch; } set { Set(ref voicePitch, value); } }

	public int WordPause { get { return wordPause; } set { Set(ref wordPause, value); } }

	/// <summary>
	/// HighlightingEngine.HighLightingType as a number.
	/// </summary>
	public int HighlightingMethod { get { return highlightingMethod; } set { Set(ref highlightingMethod, value); } }

	/// <summary>
	/// Colour names, as in HighlightingColourSchemes.
	/// </summary>
	public string HighlightingBackColour { get; set; } = "Yellow";

	public string HighlightingForeColour { get; set; } = "Black";

	public string TextReaderOneWordFontName { get; set; } = "Arial";

	public int TextReaderOneWordFontSize { get; set; } = 12;

	public bool TextReaderAutoClose { get; set; }

	/// <summary>
	/// A negative position centres the text reader on the screen.
	/// </summary>
	public int TextReaderLeft { get; set; } = -1;

	public int TextReaderTop { get; set; } = -1;

	public int TextReaderWidth { get; set; } = 584;

	public int TextReaderHeight { get; set; } = 400;

	public bool ContinuousReading { get; set; }

	public bool ReadTheWeb { get; set; }

	public bool ScreenReadingEnabled { get { return screenReadingEnabled; } set { Set(ref screenReadingEnabled, value); } }

	/// <summary>
	/// HighlightingEngine.SelectionType as a number.
	/// </summary>
	public int SelectionType { get; set; }

	public bool SpeakAsIType { get; set; }

	public bool SpeakOnEachLetter { get; set; }

	public bool SpeakOnEachWord { get; set; }

	public bool SpeakOnEachSentence { get; set; }

	public bool UseSpeechWithDragon { get; set; }

	public bool OfflineSpeechEnabled { get; set; }

	public ObservableCollection<PronunciationItem> PronunciationItems { get; set; } = new ObservableCollection<PronunciationItem>();

	/// <summary>
	/// Which kinds of screen item (by ScreenReading.RoleTypes name) screen reading reads.
	/// </summary>
	public List<ScreenReadItem> ScreenReadItems { get; set; } = new List<ScreenReadItem>();

	/// <summary>
	/// Tells PronunciationItems' listeners that an item in it was edited.
	/// </summary>
	public void RaisePronunciationChangedEvent()
	{
		OnPropertyChanged("PronunciationItems");
	}

	/// <summary>
	/// Sets whether the named kind of screen item is read, adding it if it is not listed.
	/// </summary>
	public void ToggleScreenReadItem(string itemName, bool readItem)
	{
		ScreenReadItem item = ScreenReadItems.FirstOrDefault(i => i.ItemName == itemName);
		if (item == null)
			ScreenReadItems.Add(new ScreenReadItem { ItemName = itemName, ReadItem = readItem });
		else
			item.ReadItem = readItem;
	}
}

public class PredictionSettings : Jalnetro.ReadAndWrite.RW8.IPredictionSettings
{
	public bool AutoAcceptSugg { get; set; }

	public bool InsertSpaceAfterPred { get; set; } = true;

	public bool PredictOneWordAhead { get; set; } = true;

	public bool AutoHeightAdjust { get; set; } = true;

	public bool FollowCursor { get; set; } = true;

	public bool UseSpellingForPredictions { get; set; } = true;

	public bool SpeakOnWordClick { get; set; } = true;

	public bool InsertOnWordClick { get; set; } = true;

	public bool SpeakPredictionOnMouseHover { get; set; }

	public bool AutoLearnAsType { get; set; }

	public bool SpellCheckBeforeLearn { get; set; } = true;
}

/// <summary>
/// Settings that differ between the development and the live services.
/// </summary>
public abstract class ConfigApplicationSettings
{
	/// <summary>
	/// The most PDF windows the PDF reader service opens at once.
	/// </summary>
	public int MaxPDFWindows { get; set; } = 5;
}

public class DevConfigApplicationSettings : ConfigApplicationSettings
{
}

public class LiveConfigApplicationSettings : ConfigApplicationSettings
{
}

public class ScreenMaskingSettings
{
	/// <summary>
	/// The locale the screen-mask settings were set up for.
	/// </summary>
	[XmlIgnore]
	public Locale Locale { get; private set; } = Locale.UK;

	public void InitialiseSettingsForLocale(Locale locale)
	{
		Locale = locale;
	}

	/// <summary>
	/// The mask in use: ChangePageColour, TintScreen, TintTypingLine, UnderlineCursor or UnderlineTypingLine.
	/// </summary>
	public string MaskType { get; set; } = "TintScreen";

	/// <summary>
	/// Each mask's colour name.
	/// </summary>
	public string ChangePageColour { get; set; } = "Yellow";
	public string TintScreenColour { get; set; } = "Yellow";
	public string TintTypingLineColour { get; set; } = "Yellow";
	public string UnderlineCursorColour { get; set; } = "Red";
	public string UnderlineTypingLineColour { get; set; } = "Red";
}

public class SpellingSettings : ISpellingSettings
{
	public bool SpellAsIType { get; set; }

	public bool optIgnoreMixedDigits { get; set; } = true;

	/// <summary>
	/// The vocabularies in use, one bit per the spelling engine's vocabulary index.
	/// </summary>
	public int optVocabMask { get; set; }

	public bool OrderByContext { get; set; } = true;

	public bool ProfessionalDictionaries { get; set; }

	public bool RightClickMSWord { get; set; }

	public bool SpeakSpellingOnHover { get; set; }

	public bool ShowCheckIt { get; set; }

	/// <summary>
	/// Null until the user chooses; read as false.
	/// </summary>
	public bool? CheckItInDocument { get; set; }
}

public class FactFinderSettings
{
	/// <summary>
	/// The MenuText of the site the fact finder searches by default.
	/// </summary>
	public string DefaultSearch { get; set; } = "BBC website";

	public List<AdminFactFinderSite> AdminFactFinderSites { get; set; } = new List<AdminFactFinderSite>();
}

public class CurrentUserStateSettings
{
	public bool NetworkUser { get; set; }
}

public class FeatureSetSettings
{
	/// <summary>
	/// Features switched on or off by name (sName, sStatus).
	/// </summary>
	public List<FeatureItem> Features { get; set; } = new List<FeatureItem>();

	/// <summary>
	/// Option pages switched on or off by name, such as "Speech_Options".
	/// </summary>
	public List<FeatureItem> InternalFeatures { get; set; } = new List<FeatureItem>();

	/// <summary>
	/// Whether the named feature is on; a feature the administrator has not listed is on.
	/// </summary>
	public bool GetFeatureSetting(string name)
	{
		return GetSetting(Features, name);
	}

	public bool GetFeatureSettingInternal(string name)
	{
		return GetSetting(InternalFeatures, name);
	}

	private static bool GetSetting(List<FeatureItem> items, string name)
	{
		FeatureItem item = items.FirstOrDefault(i => i.sName == name);
		return item == null || item.sStatus;
	}
}

public class HomophonesSettings : IHomophone
{
	public string HighlightColour { get; set; } = "Yellow";

	public bool IncludeConfusables { get; set; }

	public bool MoveNext { get; set; } = true;

	/// <summary>
	/// True for the basic homophone list, false for all homophones.
	/// </summary>
	public bool BasicDatabase { get; set; }

	/// <summary>
	/// The words the homophone checker skips.
	/// </summary>
	public List<string> IgnoreList { get; set; } = new List<string>();

	public void AddToIgnoreList(string word)
	{
		if (!IgnoreList.Contains(word))
			IgnoreList.Add(word);
	}

	public void IgnoreListReset()
	{
		IgnoreList.Clear();
	}

	public string[] getIgnoreArray()
	{
		return IgnoreList.ToArray();
	}
}

/// <summary>
/// The calculators' settings, as the calculators hand them over (all strings); null until saved.
/// </summary>
public class CalculatorSettings
{
	public bool UseScientific { get; set; }

	public string SciAudibleClick { get; set; }
	public string SciBackColor { get; set; }
	public string SciForeColor { get; set; }
	public string SciFunctionColor { get; set; }
	public string SciHeight { get; set; }
	public string SciNumberColor { get; set; }
	public string SciNumberSystem { get; set; }
	public string SciOperatorColor { get; set; }
	public string SciShowAudit { get; set; }
	public string SciSpeechClick { get; set; }
	public string SciSpeechMouse { get; set; }
	public string SciTrigType { get; set; }
	public string SciWidth { get; set; }

	public string SmpAudibleClick { get; set; }
	public string SmpBackColor { get; set; }
	public string SmpDecimalPlaces { get; set; }
	public string SmpFontBold { get; set; }
	public string SmpFontItalic { get; set; }
	public string SmpFontName { get; set; }
	public string SmpFontSize { get; set; }
	public string SmpForeColor { get; set; }
	public string SmpNumberColor { get; set; }
	public string SmpOperatorColor { get; set; }
	public string SmpShowAudit { get; set; }
	public string SmpSize { get; set; }
	public string SmpSpeechClick { get; set; }
	public string SmpSpeechConfirm { get; set; }
	public string SmpSpeechMouse { get; set; }
	public string SmpWidth { get; set; }
}

public class TranslationSettings
{
	public bool SimpleTranslation { get; set; }
}

public class DictionarySettings
{
	/// <summary>
	/// 0 basic, 1 advanced, 2 web.
	/// </summary>
	public int DictionaryType { get; set; }

	public bool PopupDictionary { get; set; }
}

public class ImageDictionarySettings
{
	/// <summary>
	/// 0 uses the selected word, 1 asks for one.
	/// </summary>
	public int ImageDictionaryType { get; set; }
}

public class SpeechMakerSettings
{
	public bool RunSilent { get; set; }
}

/// <summary>
/// The spell-aloud window's colours as ARGB values.
/// </summary>
public class SpellAloudSettings
{
	public int BackgroundColor { get; set; } = System.Drawing.Color.White.ToArgb();

	public int ForegroundColor { get; set; } = System.Drawing.Color.Black.ToArgb();

	public int HighlightColor { get; set; } = System.Drawing.Color.Yellow.ToArgb();
}

public class StudySkillsSettings : IStudySkillsSettings
{
	public enum HighlightSep
	{
		byLine,
		byNone,
		bySpace,
		byTab
	}

	public enum ColorSep
	{
		byNone,
		byPage,
		byParagraph
	}

	public enum HighlightOrderBy
	{
		orderByColor,
		orderByPosition,
		orderByTime
	}

	public HighlightSep HighlightSeparator { get; set; }

	public ColorSep ColorSeparator { get; set; }

	public HighlightOrderBy CollectOrder { get; set; }

	public bool CollectYellowHighlight { get; set; } = true;

	public bool CollectGreenHighlight { get; set; } = true;

	public bool CollectBlueHighlight { get; set; } = true;

	public bool CollectPinkHighlight { get; set; } = true;

	public bool MultiDocHighlighting { get; set; }

	/// <summary>
	/// The summary window's position; 0 keeps the window's own.
	/// </summary>
	public int SummarizeLeft { get; set; }

	public int SummarizeTop { get; set; }

	public int SummarizePercentIndex { get; set; }
}

public class VocabularySettings
{
	public bool ShowVocabWindow { get; set; } = true;

	public bool IncludeImages { get; set; } = true;

	public bool IncludeDefinitions { get; set; } = true;
}

public class VoiceNoteSettings : IVoiceNoteSettings
{
	public bool InsertInDoc { get; set; }
}

public class TypingSettings
{
	public QuickVoice.v4.TypingModeType TypingMode { get; set; }

	public bool multiTouch { get; set; }
}

public class ScanningSettings : IScanningSettings
{
	private static readonly string documents = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

	/// <summary>
	/// The OCR engine's library. Here it names the engine that ships beside the program.
	/// </summary>
	public string EnginePath { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FREngine.dll");

	public bool ADF { get; set; }
	public bool adf { get { return ADF; } set { ADF = value; } }

	public int DPI { get; set; } = 300;
	public int dpi { get { return DPI; } set { DPI = value; } }

	public bool Duplex { get; set; }
	public bool duplex { get { return Duplex; } set { Duplex = value; } }

	public bool HideInterface { get; set; }
	public bool hideif { get { return HideInterface; } set { HideInterface = value; } }

	/// <summary>
	/// Whether multiple-page scans pause for CountdownInterval seconds between pages.
	/// </summary>
	public bool Countdown { get; set; }
	public int CountdownInterval { get; set; } = 10;
	public int countdown { get { return CountdownInterval; } set { CountdownInterval = value; } }

	public bool AutoBright { get; set; } = true;
	public int brightness { get; set; }
	public int contrast { get; set; }
	/// <summary>
	/// "Color", "GrayScale" or "BlackAndWhite".
	/// </summary>
	public string colormode { get; set; } = "Color";
	/// <summary>
	/// "Single", "MultiPagePrompt", "MultiPageCountdown" or "MultiPageADF".
	/// </summary>
	public string multipage { get; set; } = "Single";
	public string scanner { get; set; } = string.Empty;
	public bool wia { get; set; }
	public bool ShowCameras { get; set; }

	public bool ScanToFile { get; set; }
	public bool ScanToBook { get; set; }
	public bool ScanToCamera { get; set; }
	/// <summary>
	/// The output format the scan dialog starts with: "word", "html", "epub" or "pdf".
	/// </summary>
	public string ScanDestination { get; set; } = "word";
	/// <summary>
	/// Where a scan's output goes: "temp", "ask" or "choose" (outputfolder and outputprefix).
	/// </summary>
	public string outputtype { get; set; } = "choose";
	public string outputfolder { get; set; } = documents;
	public string outputprefix { get; set; } = "Scan";

	public bool AutoSave { get; set; }
	public string DefaultFilePath { get; set; } = documents;
	public string DefaultFileName { get; set; } = "Scan";

	public bool MSWordRetainFormat { get; set; } = true;
	/// <summary>
	/// "FullFont" exports text only; anything else puts the page image over the text.
	/// </summary>
	public string PdfFormat { get; set; } = "FullFont";
	public bool PdfTextOnly { get; set; }
	public bool CoverFirstPage { get; set; }
	public bool MultiDocTopMost { get; set; }

	public bool HTMLRetainFormat { get; set; }
	public string HTMLFont { get; set; } = "Arial";
	public int HTMLFontSize { get; set; } = 12;
	public bool HTMLBold { get; set; }
	public bool HTMLItalic { get; set; }
	public bool HTMLUnderline { get; set; }
	public string HTMLTextColor { get; set; } = "Black";
	public string HTMLBackColor { get; set; } = "White";

	/// <summary>
	/// Whether the scan dialog offers the epub and web (html) outputs.
	/// </summary>
	public bool EnableEpub { get; set; } = true;
	public bool EnableWeb { get; set; } = true;
}
