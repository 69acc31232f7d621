// Stand-in for the Windows highlighting engine, which reads the selection in other programs
// through Windows hooks that cannot be had here. In this plain form the selection is the text
// on the clipboard, a replaced selection is put on the clipboard, and speech is handed to the
// toolbar through HighlightSpeechEvent and HighlightPlayEvent; hooks it has no source for
// (typing, focus, right-click, Dragon, Chrome, Word) raise nothing.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Jalnetro_Application_Services;
using Jalnetro_Technical_Services.General;
using Word = Microsoft.Office.Interop.Word;

namespace RW8
{
	public class HighlightingEngine : IDisposable
	{
		/// <summary>
		/// How spoken text is highlighted; SpeechSettings.HighlightingMethod holds it as a number.
		/// Window highlighting is the one-word display: the words read, one at a time, in a window.
		/// </summary>
		public enum HighLightingType
		{
			HighlightAndSpeak,
			TextReader,
			OneWordDisplay,
			Window = OneWordDisplay
		}

		/// <summary>What auto-read reads; SpeechSettings.SelectionType holds it as a number.</summary>
		public enum SelectionType { Word, Sentence, Paragraph, Justread }

		public enum HighlightingMethod { Word, Sentence, Paragraph }

		public enum SpeechFunction { NONE, PLAY, PAUSE, SsStop, sfComplete }

		public enum Capabilities { MsWord }

		/// <summary>The highlight colours by the names SpeechSettings holds.</summary>
		public enum BackColors { Yellow, Lime, Aqua, Fuchsia, Black }

		/// <summary>Numbered as BackColors, which the homophone colour is read through.</summary>
		public enum HomophoneFontColorType { Yellow, Lime, Aqua, Fuchsia, Black }

		public delegate void SimpleDelegate();
		public delegate void MessageDelegate(string message);
		public delegate void RightClickSpellCheck(string word);
		public delegate void RightClickHomophoneCheck(string word);
		public delegate bool CheckScreenReading();
		public delegate bool SpellingIgnoreWordsWithNumbers();
		public delegate void SpeechEvent(string text);
		public delegate void SpeechPlayEvent(SpeechFunction function);
		public delegate bool HomophoneCheck(string word);
		public delegate void InsertPredictionDelegate(string word);
		public delegate void KnowledgeChange();
		public delegate void SpellAloudDelegate(int id);
		public delegate void HighlightWordInWindowDelegate(int wordNumber, Word.WdColor foreColor, Word.WdColor previousColor);

		public event MessageDelegate MessageEvent;
		public event RightClickSpellCheck DisplaySpellCheckWindow;
		public event RightClickHomophoneCheck DisplayHomophoneWindow;
		public event SimpleDelegate FocusWindowChanged;
		public event SimpleDelegate RemoveHighlightInWindow;
		public event SimpleDelegate OfflineSpeechActivated;
		public event SimpleDelegate WordTyped;
		public event CheckScreenReading ScreenReadingCheck;
		public event SpellingIgnoreWordsWithNumbers SpellIgnoreNumbers;
		public event SpeechEvent HighlightSpeechEvent;
		public event SpeechPlayEvent HighlightPlayEvent;
		public event HomophoneCheck isThisAHomophone;
		public event InsertPredictionDelegate PredictionInsert;
		public event KnowledgeChange PredictionKnowledgeChanged;
		public event SpellAloudDelegate HighlightLetter;
		public event HighlightWordInWindowDelegate HighlightWordInWindow;

		/// <summary>SpellAloudForm.HighlightLetter shows the whole word for this number.</summary>
		private const int WholeWord = 888;

		private static HighlightingEngine m_instance;
		private int m_processToIgnore;
		private uint m_targetWindow;
		private bool m_reading;

		public static HighlightingEngine Instance
		{
			get { return m_instance; }
			set { m_instance = value; }
		}

		public bool SpeakAsIType { get; set; }
		public bool SpeakOnEachSentence { get; set; }
		public bool SpeakOnEachWord { get; set; }
		public bool SpeakOnEachLetter { get; set; }
		public bool EnterpriseCloseProgressWindow { get; set; }
		public ThreadPriority OriginalThreadPriority { get; set; }
		public bool BlockSupportExtensionInChrome { get; set; }
		public bool SpellingMedicalUpgrade { get; set; }
		public bool WebHighlighting { get; set; }
		public bool AutoReadNextBlock { get; set; }
		public bool DragonActivated { get; set; }
		public bool PredictionOpen { get; set; }
		public bool SpellAloudOpen { get; set; }
		public bool PopupDictionary { get; set; }
		public string PredictionKnowledge { get; set; }
		public IntPtr MultiLineFocusHandle { get; set; }
		public HighLightingType HighlightType { get; set; }
		public HomophoneFontColorType HomophoneFontColor { get; set; }
		public BackColors BackColor { get; set; }
		public BackColors InternalBackColor { get; set; }

		/// <summary>
		/// There are no hooks to set; the engine is ready once made.
		/// </summary>
		public void Initialise()
		{
			m_reading = false;
		}

		/// <summary>
		/// There are no hooks to release.
		/// </summary>
		public void Dispose()
		{
		}

		/// <summary>
		/// The process whose own selection is never read (the caller's window).
		/// </summary>
		public void MTASetProcessToIgnore(int processId)
		{
			m_processToIgnore = processId;
		}

		/// <summary>
		/// The window a replaced selection goes back to; the clipboard form has no use for it.
		/// </summary>
		public void SetTargetWindow(uint handle)
		{
			m_targetWindow = handle;
		}

		/// <summary>
		/// Gives the selected text, or "" when there is none. The Windows engine's option has
		/// nothing to choose between in the clipboard form.
		/// </summary>
		public string GetSelectionText(bool option)
		{
			DragDropData clipboardData = MTAClipboard.Instance.GetClipboardData();
			return clipboardData.GetData(DataFormats.Text) as string ?? string.Empty;
		}

		/// <summary>
		/// Replaces the selection: here the text goes on the clipboard for pasting.
		/// </summary>
		public void SetSelectionText(string text)
		{
			Thread thread = new Thread(delegate() { Clipboard.SetText(text); });
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			thread.Join();
		}

		/// <summary>
		/// PLAY reads the selection aloud; the other functions go to the speech through
		/// HighlightPlayEvent, and stopping or completing also takes the highlights away.
		/// </summary>
		public void SpeechOperation(SpeechFunction function)
		{
			if (function == SpeechFunction.PLAY)
			{
				string text = GetSelectionText(false);
				if (!string.IsNullOrEmpty(text))
				{
					m_reading = true;
					Speak(text);
				}
				return;
			}
			if (HighlightPlayEvent != null)
				HighlightPlayEvent(function);
			if (function == SpeechFunction.SsStop || function == SpeechFunction.sfComplete)
				RemoveAllHighlights();
		}

		/// <summary>
		/// Speaks text that is not in a document (menu items, calculator results).
		/// </summary>
		public void ScreenRead(string text)
		{
			Speak(text);
		}

		/// <summary>
		/// Spells the word letter by letter, showing the letters so far, then says the whole word.
		/// </summary>
		public void SpellAloudText(string text)
		{
			for (int letter = 1; letter <= text.Length; letter++)
			{
				if (HighlightLetter != null)
					HighlightLetter(letter);
				Speak(text.Substring(letter - 1, 1));
			}
			if (HighlightLetter != null)
				HighlightLetter(WholeWord);
			Speak(text);
		}

		/// <summary>
		/// The speech has reached word wordNumber (from 1) of the text read: in window highlighting
		/// the one-word window shows it.
		/// </summary>
		public void WordSpoken(int wordNumber)
		{
			if (HighlightType == HighLightingType.Window && HighlightWordInWindow != null)
				HighlightWordInWindow(wordNumber, default(Word.WdColor), default(Word.WdColor));
		}

		public void RemoveAllHighlights()
		{
			if (RemoveHighlightInWindow != null)
				RemoveHighlightInWindow();
		}

		/// <summary>
		/// The text reader's highlight is cleared with the window's; reading is over.
		/// </summary>
		public void UnhighlightTextreader()
		{
			m_reading = false;
		}

		/// <summary>
		/// True once the text being read has been read to its end.
		/// </summary>
		public bool IsEndofDocument()
		{
			return !m_reading;
		}

		public bool IsNumeric(string text)
		{
			double number;
			return double.TryParse(text, out number);
		}

		/// <summary>
		/// No program's window can be driven here, Word's included.
		/// </summary>
		public bool CheckWindowCapability(Capabilities capability)
		{
			return false;
		}

		/// <summary>
		/// Dragon runs on Windows only.
		/// </summary>
		public bool IsDragonInstalled()
		{
			return false;
		}

		public void Chrome_ToggleWebHighlighting(bool on)
		{
			WebHighlighting = on;
		}

		public void InsertPrediction(string word, string fragment, bool spaceAfter)
		{
			string text = word.StartsWith(fragment) ? word.Substring(fragment.Length) : word;
			SetSelectionText(spaceAfter ? text + " " : text);
		}

		// The study-skills highlights and the dictionary live in documents and windows this form
		// cannot reach.
		public void StudySkillsClearAll()
		{
		}

		public void StudySkillsAutoSummarize(int percent)
		{
		}

		public void Dictionary_Connect(SpeechSettings speechSettings, int option)
		{
		}

		public void ElectronReader_SendPicturesToDict(List<byte[]> pictures)
		{
		}

		private void Speak(string text)
		{
			if (HighlightSpeechEvent != null)
				HighlightSpeechEvent(text);
		}
	}
}
