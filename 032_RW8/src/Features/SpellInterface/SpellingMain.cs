using System.Collections;
using AxBelsaLix;
using RW8;

namespace SpellInterface
{
	/// <summary>
	/// The toolbar's one speller. It drives the spell-checker control (the COM server of 007/016),
	/// created on first use as on Windows; its vocabularies are switched by a bit mask, bit n for
	/// vocabulary n, and the user's custom words are its custom dictionary 0.
	/// </summary>
	public class SpellingMain : ISpellingOptionsInterface
	{
		private const short UserCustomDictionary = 0;

		/// <summary>
		/// The engine's vocabularies by index, with whether each is in use.
		/// </summary>
		public class SPELL_VOCABS_IN_USE
		{
			public ArrayList _VocabName = new ArrayList();
			public ArrayList _InUse = new ArrayList();
		}

		private static SpellingMain _instance;
		private readonly ApplicationSettings _settings;
		private AxDalvefening _engine;

		/// <summary>
		/// Holds the proper nouns and prohibited words the speller leaves alone.
		/// </summary>
		public Storage StorageProperty { get; set; }

		private SpellingMain(ApplicationSettings settings)
		{
			_settings = settings;
		}

		public static SpellingMain GetInstance(ApplicationSettings settings)
		{
			if (_instance == null)
			{
				_instance = new SpellingMain(settings);
			}
			return _instance;
		}

		/// <summary>
		/// Replaces the speller, so the next use starts the engine again with the settings' current
		/// vocabularies (the professional ones are already in that mask).
		/// </summary>
		public static void SetNewInstance(ApplicationSettings settings, bool professionalDictionaries, string startupPath)
		{
			_instance = new SpellingMain(settings);
		}

		private AxDalvefening Engine
		{
			get
			{
				if (_engine == null)
				{
					_engine = new AxDalvefening();
					_engine.CreateControl();
					_engine.vocabMask = _settings.Spelling.optVocabMask;
					_engine.ignoreMixedDigits = _settings.Spelling.optIgnoreMixedDigits;
				}
				return _engine;
			}
		}

		public SPELL_VOCABS_IN_USE VocabsGetAll()
		{
			SPELL_VOCABS_IN_USE vocabs = new SPELL_VOCABS_IN_USE();
			int mask = Engine.vocabMask;
			for (short i = 0; i < Engine.getNumVocabs(); i++)
			{
				vocabs._VocabName.Add(Engine.getVocabName(i));
				vocabs._InUse.Add((mask & (1 << i)) != 0);
			}
			return vocabs;
		}

		/// <summary>
		/// The settings page leaves English out of its list; its bit is put back here so English
		/// stays in use whatever else is chosen.
		/// </summary>
		public int ReviseVocabMaskForEnglish(int vocabMask)
		{
			for (short i = 0; i < Engine.getNumVocabs(); i++)
			{
				if (Engine.getVocabName(i).ToLower() == "english")
				{
					vocabMask |= 1 << i;
				}
			}
			return vocabMask;
		}

		public void VocabChanged(int vocabMask)
		{
			Engine.vocabMask = vocabMask;
		}

		public ArrayList CustomDicGetAll()
		{
			ArrayList words = new ArrayList();
			int count = Engine.cusCount(UserCustomDictionary);
			for (short i = 0; i < count; i++)
			{
				words.Add(Engine.cusGet(UserCustomDictionary, i));
			}
			return words;
		}

		/// <summary>
		/// True when the engine reports success (status 0).
		/// </summary>
		public bool CustomAddWord(string word)
		{
			return Engine.cusAdd(UserCustomDictionary, word) == 0;
		}

		/// <summary>
		/// The engine's suggestions for the word when it is checked with its soundex (sounds-like)
		/// matching on.
		/// </summary>
		public ArrayList GetSoundexSuggestions(string word)
		{
			ArrayList suggestions = new ArrayList();
			bool doSoundex = Engine.doSoundex;
			Engine.doSoundex = true;
			Engine.checkWord(word);
			for (short i = 0; i < Engine.getNumSuggestions(); i++)
			{
				suggestions.Add(Engine.getSuggestion(i));
			}
			Engine.doSoundex = doSoundex;
			return suggestions;
		}

		public void CustomDeleteWord(string word)
		{
			Engine.cusDelete(UserCustomDictionary, word);
		}
	}
}
