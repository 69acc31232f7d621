using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

// The views of the settings groups that the settings window's view models are given.

public interface IApplicationSettings
{
	bool AutoCheckForUpdates { get; set; }
}

public interface ICurrentPaths
{
	string UserPath { get; set; }
}

public interface IScanningSettings
{
	bool ADF { get; set; }
	bool Duplex { get; set; }
	bool Countdown { get; set; }
	int CountdownInterval { get; set; }
	int DPI { get; set; }
	string colormode { get; set; }
	int brightness { get; set; }
	int contrast { get; set; }
	bool AutoBright { get; set; }
	bool HideInterface { get; set; }
	bool ShowCameras { get; set; }
	bool AutoSave { get; set; }
	string DefaultFilePath { get; set; }
	string DefaultFileName { get; set; }
	bool MSWordRetainFormat { get; set; }
	bool PdfTextOnly { get; set; }
	bool CoverFirstPage { get; set; }
	bool EnableEpub { get; set; }
	bool EnableWeb { get; set; }
}

public interface ISpellingSettings
{
	bool OrderByContext { get; set; }
	bool RightClickMSWord { get; set; }
	bool ProfessionalDictionaries { get; set; }
	bool SpeakSpellingOnHover { get; set; }
	bool ShowCheckIt { get; set; }
	bool? CheckItInDocument { get; set; }
}

public interface IAutoReadSettings : INotifyPropertyChanged
{
	bool SpeakAsIType { get; set; }
	bool SpeakOnEachLetter { get; set; }
	bool SpeakOnEachWord { get; set; }
	bool SpeakOnEachSentence { get; set; }
	bool ScreenReadingEnabled { get; set; }
	bool ContinuousReading { get; set; }
	bool ReadTheWeb { get; set; }
	int SelectionType { get; set; }
	int HighlightingMethod { get; set; }
	List<ScreenReadItem> ScreenReadItems { get; }
	void ToggleScreenReadItem(string itemName, bool readItem);
}

public interface IHighlightingSettings
{
	int HighlightingMethod { get; set; }
	string HighlightingBackColour { get; set; }
	string HighlightingForeColour { get; set; }
	string TextReaderOneWordFontName { get; set; }
	int TextReaderOneWordFontSize { get; set; }
}

public interface IHomophone
{
	string HighlightColour { get; set; }
	bool IncludeConfusables { get; set; }
	bool MoveNext { get; set; }
	bool BasicDatabase { get; set; }
	void AddToIgnoreList(string word);
	void IgnoreListReset();
	string[] getIgnoreArray();
}

/// <summary>
/// The hot-key settings (AppBarSettings.HotKeyItems).
/// </summary>
public interface IHotKeySettings
{
}

public interface IVoiceNoteSettings
{
	bool InsertInDoc { get; set; }
}

public interface IPronunciationSettings
{
	ObservableCollection<PronunciationItem> PronunciationItems { get; }
	void RaisePronunciationChangedEvent();
}

public interface ISayLikeSettings
{
	ArrayList SayLikeOriginals();
}

public interface IStudySkillsSettings
{
	StudySkillsSettings.HighlightSep HighlightSeparator { get; set; }
	StudySkillsSettings.ColorSep ColorSeparator { get; set; }
	StudySkillsSettings.HighlightOrderBy CollectOrder { get; set; }
	bool MultiDocHighlighting { get; set; }
	bool CollectYellowHighlight { get; set; }
	bool CollectBlueHighlight { get; set; }
	bool CollectGreenHighlight { get; set; }
	bool CollectPinkHighlight { get; set; }
}

public interface IVoiceSettings : INotifyPropertyChanged
{
	int VoiceSpeed { get; set; }
}

/// <summary>
/// Whatever changes the voice's speed on its own (such as the speed hot keys).
/// </summary>
public interface IVoiceSpeedChanger
{
	event EventHandler VoiceSpeedChanged;
}

namespace RW8
{
	public interface IToolbarSettings : INotifyPropertyChanged
	{
		AppBarSettings.Marketplace Market { get; set; }
		bool ExamMode { get; set; }
		int DockType { get; set; }
		string ActiveHighlighter { get; set; }
	}

	public interface ILanguageSettings
	{
		string Language { get; }
	}

	public interface IRecognitionSettings
	{
		bool OfflineSpeechEnabled { get; set; }
	}
}

namespace Jalnetro.ReadAndWrite.RW8
{
	public interface IPredictionSettings
	{
		bool PredictOneWordAhead { get; set; }
		bool InsertSpaceAfterPred { get; set; }
		bool AutoHeightAdjust { get; set; }
		bool FollowCursor { get; set; }
		bool UseSpellingForPredictions { get; set; }
		bool SpeakPredictionOnMouseHover { get; set; }
		bool SpeakOnWordClick { get; set; }
		bool InsertOnWordClick { get; set; }
		bool AutoLearnAsType { get; set; }
		bool SpellCheckBeforeLearn { get; set; }
	}
}
