using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace ImageDictionaryDomainLayer.ImageDBSearch
{
	/// <summary>
	/// Finds the picture dictionary's pictures for a word. The picture database is not in the
	/// repository; its pictures are read from the ImageDictionary folder beside the program, one
	/// file per picture named after its word (e.g. cat.png, cat.1.png).
	/// </summary>
	public class ImageDBSearch
	{
		private readonly string _folder = Path.Combine(Application.StartupPath, "ImageDictionary");

		/// <summary>
		/// The bytes of each picture for the word, for the electron reader; none when the word has
		/// no picture.
		/// </summary>
		public List<byte[]> ElectronSearch(string word)
		{
			List<byte[]> pictures = new List<byte[]>();
			if (Directory.Exists(_folder) && word.Trim().Length > 0)
			{
				foreach (string file in Directory.GetFiles(_folder, word.Trim() + ".*"))
				{
					pictures.Add(File.ReadAllBytes(file));
				}
			}
			return pictures;
		}
	}
}
