using System;
using System.Threading.Tasks;
using AutoCorrect.Core.Pronunciations;
using GlobalAutoCorrect.Core.UserSettings;

namespace AutoCorrect.Core.Providers
{
    /// <summary>
    /// Speaks any text through the speech synthesizer, at the rate and volume in the settings.
    /// </summary>
    internal class TextToSpeechPronunciationProvider : IPronunciationProvider
    {
        private readonly IUserSettingsRepository userSettingsRepository;

        public TextToSpeechPronunciationProvider(IUserSettingsRepository userSettingsRepository)
        {
            this.userSettingsRepository = userSettingsRepository ?? throw new ArgumentNullException(nameof(userSettingsRepository));
        }

        public bool HasPronunciation(string text)
        {
            return !string.IsNullOrWhiteSpace(text);
        }

        public Task<IPlayablePronunciation> GetPronciation(string text)
        {
            try
            {
                return Task.FromResult<IPlayablePronunciation>(new PlayableTextToSpeech(userSettingsRepository, text));
            }
            catch (Exception e)
            {
                throw new PronunciationException("No speech synthesizer for: " + text, e);
            }
        }
    }
}
