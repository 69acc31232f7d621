using System;
using System.Threading.Tasks;

namespace AutoCorrect.Core.Pronunciations
{
    public interface IPlayablePronunciation : IDisposable
    {
        /// <summary>
        /// Completes when playback ends.
        /// </summary>
        Task Play();
        void UpdateRate(int newRate);
        void UpdateVolume(int newVolume);
    }
}
