using System.Collections;

namespace SpellInterface
{
	/// <summary>
	/// What the spelling settings page asks of the speller: its vocabularies and the user's
	/// custom words.
	/// </summary>
	public interface ISpellingOptionsInterface
	{
		SpellingMain.SPELL_VOCABS_IN_USE VocabsGetAll();

		int ReviseVocabMaskForEnglish(int vocabMask);

		void VocabChanged(int vocabMask);

		ArrayList CustomDicGetAll();

		bool CustomAddWord(string word);

		void CustomDeleteWord(string word);
	}
}
