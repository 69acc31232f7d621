using System;
using System.Collections.Generic;
using System.IO;

namespace RW8.Homophones
{
	/// <summary>
	/// The homophones of the install's language and their meanings, read from
	/// locale\&lt;language&gt;\homophones.txt: one word a line, a tab, then its meaning.
	/// </summary>
	public class Homophones : IDisposable
	{
		public enum LocalType { en, es, fr }

		private static readonly Homophones instance = new Homophones();
		private readonly Dictionary<string, string> meanings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		public static Homophones Instance
		{
			get { return instance; }
		}

		public LocalType LocationType { get; set; }

		/// <summary>
		/// Loads the word list of LocationType's language; a missing list leaves no homophones.
		/// </summary>
		public void Initialise()
		{
			meanings.Clear();
			string fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "locale", LocationType.ToString(), "homophones.txt");
			if (!File.Exists(fileName))
				return;
			foreach (string line in File.ReadAllLines(fileName))
			{
				string[] parts = line.Split('\t');
				if (parts.Length == 2)
					meanings[parts[0].Trim()] = parts[1].Trim();
			}
		}

		public void ReloadHomophones()
		{
			Initialise();
		}

		public bool isHomophone(string word)
		{
			return meanings.ContainsKey(word);
		}

		/// <summary>
		/// The word's meaning, or an empty string for a word that is not a homophone.
		/// </summary>
		public string GetHomophoneMeaning(string word)
		{
			string meaning;
			return meanings.TryGetValue(word, out meaning) ? meaning : string.Empty;
		}

		public void Dispose()
		{
			meanings.Clear();
		}
	}
}
