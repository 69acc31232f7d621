using System.Collections.Generic;
using System.Threading.Tasks;
using AutoCorrect.Core.Definitions;
using AutoCorrect.Core.WordSenses;

namespace AutoCorrect.Core.Providers
{
    /// <summary>
    /// The senses of a word, with their definitions, examples and similar words.
    /// </summary>
    public interface IDictionaryProvider : IProvideWordDefinitions
    {
        Task<List<WordSense>> GetWordTypeSenseNumberAndIdForWord(string word);
        Task<List<WordSense>> GetDefinitionsForWordSenses(List<WordSense> wordSenses, string word);
        Task<List<WordSense>> GetExamplesForWordSenses(List<WordSense> wordSenses, string word);
        Task<List<WordSense>> GetSimilarWordsForWordSensesFromWordSenseTable(List<WordSense> wordSenses, string word);
        Task<List<WordSense>> GetSimilarWordsForWordSensesFromSimilarTable(List<WordSense> wordSenses, string word);
    }
}
