using System;
using System.Collections;

namespace Jalnetro_Application_Services
{
	/// <summary>
	/// The places a note's content came from: documents, files or web addresses.
	/// </summary>
	[Serializable]
	public class Sources
	{
		private ArrayList m_sources = new ArrayList();

		/// <summary>
		/// Adds a source; with unique set, a source already listed is not added again.
		/// </summary>
		public void AddSource(bool unique, string source)
		{
			if (unique == false || m_sources.Contains(source) == false)
			{
				m_sources.Add(source);
			}
		}

		/// <summary>
		/// One source a line.
		/// </summary>
		public override string ToString()
		{
			return string.Join(Environment.NewLine, (string[])m_sources.ToArray(typeof(string)));
		}
	}
}
