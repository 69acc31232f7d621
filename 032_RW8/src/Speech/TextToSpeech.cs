using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using SpeechLib;

namespace Jalnetro.Components.TextToSpeech
{
    public enum AudioBits { Bits16 = 16 }

    public enum AudioFileType { WAV }

    public enum AudioRate { Rate22 = 22 }

    public enum AudioChannels { Mono }

    public class AudioFormat
    {
        public AudioBits Bits { get; set; }
        public AudioFileType FileType { get; set; }
        public AudioRate Rate { get; set; }
        public AudioChannels Channels { get; set; }
    }

    public class VoiceInfo
    {
        /// <summary>
        /// The voice's token id.
        /// </summary>
        public string Id { get; set; }
        public string Description { get; set; }
        public string Vendor { get; set; }
        public bool IsOnline { get; set; }
    }

    public class WordInfo
    {
        public int Id { get; set; }
    }

    /// <summary>
    /// Raised as speech reaches a bookmark put in front of a word: the bookmark's name, and its
    /// number as the word's id.
    /// </summary>
    public class WordSpokenInfo
    {
        public string Bookmark { get; set; }
        public WordInfo WordInfo { get; set; }
    }

    public interface ITextToSpeechProvider
    {
        event EventHandler<WordSpokenInfo> WordSpoken;

        /// <summary>
        /// Percent of the text written so far by SpeakToFileAsync.
        /// </summary>
        event EventHandler<int> AudioFileGenerationProgress;

        /// <summary>
        /// 0 to 100, 50 being the voice's normal speed.
        /// </summary>
        int Rate { get; set; }

        /// <summary>
        /// 0 to 100.
        /// </summary>
        int Volume { get; set; }

        IReadOnlyCollection<VoiceInfo> GetVoices();

        VoiceInfo CurrentVoice();

        void SetVoice(VoiceInfo voice);

        /// <summary>
        /// Queues SAPI XML text to be spoken and returns at once.
        /// </summary>
        void SpeakAsync(string text);

        Task SpeakToFileAsync(string text, string path, AudioFormat format, CancellationToken? cancellationToken);

        /// <summary>
        /// Drops what is speaking or queued.
        /// </summary>
        void Stop();

        /// <summary>
        /// Holds the speech where it is until Resume.
        /// </summary>
        void Pause();

        void Resume();
    }

    public static class SpeechFactory
    {
        /// <summary>
        /// The SAPI voices, and those under protectedVoicesRegistryPath when it is given.
        /// </summary>
        public static ITextToSpeechProvider CreateCOMSAPIProvider(string protectedVoicesRegistryPath)
        {
            return new ComSapiTextToSpeechProvider(protectedVoicesRegistryPath);
        }

        /// <summary>
        /// The SAPI voices with the online voices of voicesJsonFile. The online voice service
        /// cannot be reached from here, so this gives the SAPI voices only.
        /// </summary>
        public static ITextToSpeechProvider CreateCOMSAPIAndWebServiceProvider(string protectedVoicesRegistryPath, string voicesJsonFile, bool useAiVoiceEngines, Configuration.TextToSpeechAppSettings ttsAppSettings)
        {
            return CreateCOMSAPIProvider(protectedVoicesRegistryPath);
        }
    }

    /// <summary>
    /// Speaks through a SAPI 5 voice (SpeechLib.SpVoice).
    /// </summary>
    internal class ComSapiTextToSpeechProvider : ITextToSpeechProvider
    {
        private readonly SpVoice _voice = new SpVoice();
        private readonly List<SpObjectToken> _tokens = new List<SpObjectToken>();
        private readonly List<VoiceInfo> _voices = new List<VoiceInfo>();

        internal ComSapiTextToSpeechProvider(string protectedVoicesRegistryPath)
        {
            AddVoices(_voice.GetVoices());
            if (!string.IsNullOrEmpty(protectedVoicesRegistryPath))
            {
                var category = new SpObjectTokenCategory();
                category.SetId(protectedVoicesRegistryPath, false);
                AddVoices(category.EnumerateTokens());
            }
            _voice.Bookmark += (stream, position, bookmark, bookmarkId) =>
                WordSpoken?.Invoke(this, new WordSpokenInfo { Bookmark = bookmark, WordInfo = new WordInfo { Id = bookmarkId } });
        }

        public event EventHandler<WordSpokenInfo> WordSpoken;
        public event EventHandler<int> AudioFileGenerationProgress;

        public int Rate { get; set; } = 50;

        public int Volume { get; set; } = 100;

        public IReadOnlyCollection<VoiceInfo> GetVoices()
        {
            return _voices.AsReadOnly();
        }

        public VoiceInfo CurrentVoice()
        {
            return _voices[_tokens.FindIndex(t => t.Id == _voice.Voice.Id)];
        }

        public void SetVoice(VoiceInfo voice)
        {
            _voice.Voice = _tokens[_voices.IndexOf(voice)];
        }

        public void SpeakAsync(string text)
        {
            _voice.Rate = (Rate - 50) / 5;
            _voice.Volume = Volume;
            _voice.Speak(text, SpeechVoiceSpeakFlags.SVSFlagsAsync | SpeechVoiceSpeakFlags.SVSFIsXML);
        }

        public Task SpeakToFileAsync(string text, string path, AudioFormat format, CancellationToken? cancellationToken)
        {
            return Task.Run(() =>
            {
                var stream = new SpFileStream();
                stream.Format.Type = (SpeechAudioFormatType)Enum.Parse(typeof(SpeechAudioFormatType), $"SAFT{(int)format.Rate}kHz{(int)format.Bits}Bit{format.Channels}");
                stream.Open(path, SpeechStreamFileMode.SSFMCreateForWrite, false);
                var fileVoice = new SpVoice { Voice = _voice.Voice, Rate = (Rate - 50) / 5, Volume = Volume, AudioOutputStream = stream };
                fileVoice.Word += (stream2, position, character, length) =>
                    AudioFileGenerationProgress?.Invoke(this, (character + length) * 100 / text.Length);
                using (cancellationToken?.Register(() => fileVoice.Speak("", SpeechVoiceSpeakFlags.SVSFPurgeBeforeSpeak)))
                {
                    fileVoice.Speak(text, SpeechVoiceSpeakFlags.SVSFIsXML);
                }
                stream.Close();
            });
        }

        public void Stop()
        {
            _voice.Speak("", SpeechVoiceSpeakFlags.SVSFPurgeBeforeSpeak);
            _voice.Resume();
        }

        public void Pause()
        {
            _voice.Pause();
        }

        public void Resume()
        {
            _voice.Resume();
        }

        private void AddVoices(ISpeechObjectTokens tokens)
        {
            foreach (SpObjectToken token in tokens)
            {
                _tokens.Add(token);
                _voices.Add(new VoiceInfo { Id = token.Id, Description = token.GetDescription(), Vendor = token.GetAttribute("Vendor"), IsOnline = false });
            }
        }
    }
}

namespace Jalnetro.Components.TextToSpeech.Configuration
{
    /// <summary>
    /// The online voice service's settings (none is reachable here).
    /// </summary>
    public class TextToSpeechAppSettings
    {
    }
}
