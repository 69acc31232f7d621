using Jalnetro_Application_Services;

namespace RW8
{
	/// <summary>
	/// What the note creators use of the highlighting engine: the selected text and where it
	/// came from.
	/// </summary>
	public class Highlighter
	{
		private static Highlighter m_instance;
		private HighlightingEngine m_highlightingEngine;
		private int m_processToIgnore;

		public Highlighter(HighlightingEngine highlightingEngine)
		{
			m_highlightingEngine = highlightingEngine;
		}

		public static Highlighter Instance
		{
			get { return m_instance; }
			set { m_instance = value; }
		}

		public int ProcessToIgnore
		{
			get { return m_processToIgnore; }
			set
			{
				m_processToIgnore = value;
				m_highlightingEngine.MTASetProcessToIgnore(value);
			}
		}

		public string GetSelectionText()
		{
			return m_highlightingEngine.GetSelectionText(false);
		}

		/// <summary>
		/// The clipboard does not tell which document the selection came from, so no source is
		/// listed.
		/// </summary>
		public Sources GetSources()
		{
			return new Sources();
		}
	}
}
