using System.Collections.Generic;
using System.Threading.Tasks;
using AutoCorrect.Core.Dto;

namespace AutoCorrect.Core.RecordCorrections
{
    /// <summary>
    /// Records corrections in the history and reads back what was corrected to a word.
    /// </summary>
    public interface IRecordCorrections
    {
        void Add(string incorrectWord, string correctWord, string source);
        Task<IEnumerable<string>> GetAnyIncorrectWordsCorrectedTo(string correctWord);
        Task<IEnumerable<IncorrectWordData>> GetAnyIncorrectWordsDataCorrectedTo(string correctWord);
        void Delete(string correctWord);
        void AddToTotalCount(int ammount);
        void ResetAllCountsFor(string word);
    }
}
