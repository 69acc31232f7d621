using System.Collections.Generic;

namespace Jalnetro.Components.Common.Text
{
	/// <summary>
	/// Splits text into the words speech highlights one by one.
	/// </summary>
	public interface IJalnetroTextSplitter
	{
		TextData GetTextInfo(string text);
	}

	/// <summary>
	/// A text and its words.
	/// </summary>
	public class TextData
	{
		public string Text { get; set; }

		public List<TextSectionInfo> Words { get; set; }
	}

	/// <summary>
	/// A word, sentence or gap: its 1-based Id and where it lies in the text split.
	/// </summary>
	public class TextSectionInfo
	{
		public int Id { get; set; }

		public int StartIndex { get; set; }

		public int Length { get; set; }

		public string Text { get; set; }

		public bool IsWord { get; set; }
	}
}
