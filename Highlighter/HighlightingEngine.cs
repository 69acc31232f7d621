// Stand-in for the Windows highlighting engine, which reads the selection in other programs
// through Windows hooks that cannot be had here. In this plain form the selection is the text
// on the clipboard; the toolbar's issue adds the rest of the engine.
using System.Windows.Forms;
using Jalnetro_Application_Services;
using Jalnetro_Technical_Services.General;

namespace RW8
{
	public class HighlightingEngine
	{
		/// <summary>
		/// How spoken text is highlighted; SpeechSettings.HighlightingMethod holds it as a number.
		/// </summary>
		public enum HighLightingType
		{
			HighlightAndSpeak,
			TextReader,
			OneWordDisplay,
			Window
		}

		private static HighlightingEngine m_instance;
		private int m_processToIgnore;

		public static HighlightingEngine Instance
		{
			get { return m_instance; }
			set { m_instance = value; }
		}

		/// <summary>
		/// The process whose own selection is never read (the caller's window).
		/// </summary>
		public void MTASetProcessToIgnore(int processId)
		{
			m_processToIgnore = processId;
		}

		/// <summary>
		/// Gives the selected text, or null when there is none. The Windows engine's option has
		/// nothing to choose between in the clipboard form.
		/// </summary>
		public string GetSelectionText(bool option)
		{
			DragDropData clipboardData = MTAClipboard.Instance.GetClipboardData();
			return clipboardData.GetData(DataFormats.Text) as string;
		}
	}
}
