using System.Threading.Tasks;
using AutoCorrect.Core.Pronunciations;

namespace AutoCorrect.Core.Providers
{
    public interface IPronunciationProvider
    {
        bool HasPronunciation(string text);
        /// <summary>
        /// Throws PronunciationException when the text cannot be spoken.
        /// </summary>
        Task<IPlayablePronunciation> GetPronciation(string text);
    }
}
