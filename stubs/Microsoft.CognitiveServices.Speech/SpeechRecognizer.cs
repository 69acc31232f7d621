// Stand-in for the Azure Speech SDK's Microsoft.CognitiveServices.Speech.SpeechRecognizer and its
// results (not served here). There is no microphone or service: what is "heard" is the text file
// named by the SPEECH_PHRASES environment variable, one result a line, each heard once per process;
// with no such file, starting fails as with no capture device.
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.CognitiveServices.Speech.Audio;

namespace Microsoft.CognitiveServices.Speech
{
    public class SpeechRecognizer : IDisposable
    {
        readonly CancellationTokenSource _stop = new CancellationTokenSource();
        Task _listening = Task.FromResult(0);

        public SpeechRecognizer(SpeechConfig speechConfig, AudioConfig audioConfig)
        {
            SpeechRecognitionLanguage = speechConfig.SpeechRecognitionLanguage;
        }

        public string SpeechRecognitionLanguage { get; }

        public event EventHandler<SpeechRecognitionEventArgs> Recognizing;
        public event EventHandler<SpeechRecognitionEventArgs> Recognized;

        public Task StartContinuousRecognitionAsync()
        {
            if (!HeardPhrases.Available)
                return Task.Run(() => throw new ApplicationException("Exception with an error code: 0xe (SPXERR_MIC_NOT_AVAILABLE)"));
            _listening = Task.Run(() =>
            {
                string phrase;
                while (!_stop.IsCancellationRequested && (phrase = HeardPhrases.Next()) != null)
                {
                    Recognizing?.Invoke(this, new SpeechRecognitionEventArgs(new SpeechRecognitionResult(ResultReason.RecognizingSpeech, phrase)));
                    Recognized?.Invoke(this, new SpeechRecognitionEventArgs(new SpeechRecognitionResult(ResultReason.RecognizedSpeech, phrase)));
                }
            });
            return Task.FromResult(0);
        }

        public Task StopContinuousRecognitionAsync()
        {
            _stop.Cancel();
            return _listening;
        }

        public void Dispose()
        {
            _stop.Cancel();
        }
    }

    public class SpeechRecognitionEventArgs : EventArgs
    {
        internal SpeechRecognitionEventArgs(SpeechRecognitionResult result)
        {
            Result = result;
        }

        public SpeechRecognitionResult Result { get; }
    }

    public class SpeechRecognitionResult
    {
        internal SpeechRecognitionResult(ResultReason reason, string text)
        {
            Reason = reason;
            Text = text;
        }

        public ResultReason Reason { get; }
        public string Text { get; }
    }

    public enum ResultReason
    {
        RecognizingSpeech = 2,
        RecognizedSpeech = 3,
    }
}
