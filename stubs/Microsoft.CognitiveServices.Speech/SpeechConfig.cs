// Stand-in for the Azure Speech SDK's Microsoft.CognitiveServices.Speech.SpeechConfig and
// Audio.AudioConfig (Microsoft.CognitiveServices.Speech, not served here). There is no service
// and no microphone (see SpeechRecognizer).
using System;

namespace Microsoft.CognitiveServices.Speech
{
    public class SpeechConfig
    {
        SpeechConfig()
        {
        }

        public static SpeechConfig FromSubscription(string subscriptionKey, string region)
        {
            if (string.IsNullOrEmpty(subscriptionKey))
                throw new ArgumentNullException(nameof(subscriptionKey));
            return new SpeechConfig();
        }

        public string SpeechRecognitionLanguage { get; set; }

        // Dictation mode and service properties shape the service's replies; there is no service.
        public void EnableDictation()
        {
        }

        public void SetServiceProperty(string name, string value, ServicePropertyChannel channel)
        {
        }
    }

    public enum ServicePropertyChannel
    {
        UriQueryParameter = 0,
    }
}

namespace Microsoft.CognitiveServices.Speech.Audio
{
    public sealed class AudioConfig : IDisposable
    {
        AudioConfig()
        {
        }

        public static AudioConfig FromDefaultMicrophoneInput()
        {
            return new AudioConfig();
        }

        public void Dispose()
        {
        }
    }
}
