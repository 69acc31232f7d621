// Stand-in for WinRT's Windows.Media.SpeechRecognition.SpeechRecognizer (Windows SDK contracts).
// There is no microphone here: what is "heard" comes from HeardPhrases. A session with nothing to
// hear fails as Windows does with no capture device.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Globalization;

namespace Windows.Foundation
{
    public delegate void TypedEventHandler<TSender, TResult>(TSender sender, TResult args);
}

namespace Windows.Media.SpeechRecognition
{
    public sealed class SpeechRecognizer : IDisposable
    {
        internal readonly ManualResetEventSlim Closed = new ManualResetEventSlim();

        public SpeechRecognizer(Language language)
        {
            CurrentLanguage = language;
            ContinuousRecognitionSession = new SpeechContinuousRecognitionSession(this);
        }

        public static Language SystemSpeechLanguage =>
            new Language(string.IsNullOrEmpty(CultureInfo.CurrentUICulture.Name) ? "en-US" : CultureInfo.CurrentUICulture.Name);

        public Language CurrentLanguage { get; }
        public SpeechRecognizerState State { get; private set; }
        public SpeechRecognizerTimeouts Timeouts { get; } = new SpeechRecognizerTimeouts();
        public IList<ISpeechRecognitionConstraint> Constraints { get; } = new List<ISpeechRecognitionConstraint>();
        public SpeechContinuousRecognitionSession ContinuousRecognitionSession { get; }

        public event TypedEventHandler<SpeechRecognizer, SpeechRecognizerStateChangedEventArgs> StateChanged;
        public event TypedEventHandler<SpeechRecognizer, SpeechRecognitionHypothesisGeneratedEventArgs> HypothesisGenerated;
        public event TypedEventHandler<SpeechRecognizer, SpeechRecognitionQualityDegradingEventArgs> RecognitionQualityDegrading;

        public IAsyncOperation<SpeechRecognitionCompilationResult> CompileConstraintsAsync()
        {
            return Task.FromResult(new SpeechRecognitionCompilationResult(SpeechRecognitionResultStatus.Success)).AsAsyncOperation();
        }

        internal void SetState(SpeechRecognizerState state)
        {
            State = state;
            StateChanged?.Invoke(this, new SpeechRecognizerStateChangedEventArgs(state));
        }

        internal void Hear(string phrase)
        {
            HypothesisGenerated?.Invoke(this, new SpeechRecognitionHypothesisGeneratedEventArgs(new SpeechRecognitionHypothesis(phrase)));
        }

        public void Dispose()
        {
            Closed.Set();
        }
    }

    public sealed class SpeechContinuousRecognitionSession
    {
        const int NoCaptureDevicesAvailable = unchecked((int)0xC00DABE0);
        readonly SpeechRecognizer _recognizer;

        internal SpeechContinuousRecognitionSession(SpeechRecognizer recognizer)
        {
            _recognizer = recognizer;
        }

        public event TypedEventHandler<SpeechContinuousRecognitionSession, SpeechContinuousRecognitionCompletedEventArgs> Completed;
        public event TypedEventHandler<SpeechContinuousRecognitionSession, SpeechContinuousRecognitionResultGeneratedEventArgs> ResultGenerated;

        public IAsyncAction StartAsync()
        {
            return Task.Run(() =>
            {
                if (!HeardPhrases.Available)
                    throw new COMException("No capture devices are available.", NoCaptureDevicesAvailable);
                _recognizer.SetState(SpeechRecognizerState.Capturing);
                new Thread(Listen) { IsBackground = true }.Start();
            }).AsAsyncAction();
        }

        void Listen()
        {
            string phrase;
            while (!_recognizer.Closed.IsSet && (phrase = HeardPhrases.Next()) != null)
            {
                _recognizer.SetState(SpeechRecognizerState.SoundStarted);
                _recognizer.Hear(phrase);
                ResultGenerated?.Invoke(this, new SpeechContinuousRecognitionResultGeneratedEventArgs(new SpeechRecognitionResult(phrase, SpeechRecognitionConfidence.High)));
                _recognizer.SetState(SpeechRecognizerState.SoundEnded);
            }
            // Silence after the last phrase ends the session once the end-silence timeout passes.
            if (!_recognizer.Closed.Wait(_recognizer.Timeouts.EndSilenceTimeout))
            {
                _recognizer.SetState(SpeechRecognizerState.Idle);
                Completed?.Invoke(this, new SpeechContinuousRecognitionCompletedEventArgs(SpeechRecognitionResultStatus.TimeoutExceeded));
            }
        }
    }

    public sealed class SpeechRecognizerTimeouts
    {
        public TimeSpan BabbleTimeout { get; set; }
        public TimeSpan EndSilenceTimeout { get; set; } = TimeSpan.FromSeconds(5);
        public TimeSpan InitialSilenceTimeout { get; set; }
    }

    public interface ISpeechRecognitionConstraint
    {
    }

    public sealed class SpeechRecognitionTopicConstraint : ISpeechRecognitionConstraint
    {
        // The scenario and topic shape a Windows recognizer's results; the stand-in hears text.
        public SpeechRecognitionTopicConstraint(SpeechRecognitionScenario scenario, string topicHint)
        {
        }
    }

    public sealed class SpeechRecognitionCompilationResult
    {
        internal SpeechRecognitionCompilationResult(SpeechRecognitionResultStatus status)
        {
            Status = status;
        }

        public SpeechRecognitionResultStatus Status { get; }
    }
}
