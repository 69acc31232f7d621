/*
 * Speaks one word through System.Speech. It starts from a rate of -7 and a volume of 50, and
 * stored user settings override either one. The constructor reads the settings and then builds the
 * synthesizer. UpdateRate and UpdateVolume each check their range and build a new synthesizer that
 * keeps the other stored value. Play runs the blocking Speak call on the thread pool.
 */
using AutoCorrect.Database.Queries;
using GlobalAutoCorrect.Core.UserSettings;
using System;
using System.Threading.Tasks;
using AutoCorrect.Core.Logging;
using System.Speech.Synthesis;

namespace AutoCorrect.Core.Pronunciations
{
    /// <summary>
    /// Utilizes TTS to play audio. Requires the speech synthesize.
    /// </summary>
    internal class PlayableTextToSpeech : IPlayablePronunciation, IDisposable
    {
        private SpeechSynthesizer speechSynth;
        private string word;
        /// <summary>
        /// Defaults for when the settings repository holds no value; SpeechSynthesizer accepts a
        /// rate of -10 to 10 and a volume of 0 to 100.
        /// </summary>
        private int rate = -7;
        private int volume = 50;

        public PlayableTextToSpeech(IUserSettingsRepository userSettingsRepo, string word)
        {
            this.word = word;

            int customRate = 0;
            int customVolume = 0;

            // A stored value replaces the default only when TryGet succeeds, and it reaches the
            // synthesizer without the range checks that UpdateRate and UpdateVolume apply.
            if (userSettingsRepo.TryGet(UserSettingKeys.TtsRate, out customRate))
            {
                this.rate = customRate;
            }

            if (userSettingsRepo.TryGet(UserSettingKeys.TtsVolume, out customVolume))
            {
                this.volume = customVolume;
            }

            this.speechSynth = new SpeechSynthesizer
            {
                Rate = rate,
                Volume = volume
            };
        }

        /// <summary>
        /// Speak blocks until the word has been spoken, so the returned task completes when speech
        /// ends.
        /// </summary>
        public Task Play()
        {
            return Task.Run(() =>
            {
                this.speechSynth.Speak(word);
            });
        }

        public void Dispose()
        {
            this.speechSynth?.Dispose();
        }

        public void UpdateRate(int newRate)
        {
            // Matches the SpeechSynthesizer.Rate range; for example, 11 throws before the field or
            // the synthesizer changes.
            if (newRate < -10 || newRate > 10)
            {
                throw new ArgumentOutOfRangeException("newRate");
            }

            this.rate = newRate;

            // The new synthesizer keeps the current volume, so a later UpdateVolume keeps this
            // rate in turn.
            this.speechSynth = new SpeechSynthesizer
            {
                Rate = newRate,
                Volume = this.volume
            };
        }

        public void UpdateVolume(int newVolume)
        {
            // Matches the SpeechSynthesizer.Volume range of 0 to 100; -1 or 101 throws and leaves
            // all state unchanged.
            if (newVolume < 0 || newVolume > 100)
            {
                throw new ArgumentOutOfRangeException("newVolume");
            }

            this.volume = newVolume;

            this.speechSynth = new SpeechSynthesizer
            {
                Rate = this.rate,
                Volume = newVolume
            };
        }
    }
}
