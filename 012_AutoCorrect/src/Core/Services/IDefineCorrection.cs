using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using AutoCorrect.Core.Dto;
using AutoCorrect.Core.IntelligentWordCorrection;

namespace AutoCorrect.Core.Services
{
    /// <summary>
    /// Adding, looking up and removing the user's own corrections.
    /// </summary>
    public interface IDefineCorrection
    {
        Task<IEnumerable<string>> GetIncorrectWordsMappedTo(string possibleCorrectWord);
        Task<IEnumerable<IncorrectWordData>> GetIncorrectWordsAndDataMappedTo(string possibleCorrectWord);
        Task<ISuggestedCorrections> GetPossibleCorrections(string incorrectWord);
        Task<ISuggestedCorrections> GetPossibleCorrections(string incorrectWord, CancellationToken cancellationToken);
        /// <summary>
        /// The user's correction for the word, or an empty string when there is none.
        /// </summary>
        Task<string> GetCurrentCorrection(string incorrectWord);
        Task AddOrReplaceCorrection(string incorrectWord, string correctWord);
        Task RemoveCorrection(string correctWord, List<string> incorrectMappings);
    }
}
