// Stand-in for WinRT's Windows.Media.SpeechRecognition results, event arguments and enums
// (Windows SDK contracts), numbered as in WinRT.
namespace Windows.Media.SpeechRecognition
{
    public sealed class SpeechRecognitionResult
    {
        internal SpeechRecognitionResult(string text, SpeechRecognitionConfidence confidence)
        {
            Text = text;
            Confidence = confidence;
        }

        public string Text { get; }
        public SpeechRecognitionConfidence Confidence { get; }
    }

    public sealed class SpeechRecognitionHypothesis
    {
        internal SpeechRecognitionHypothesis(string text)
        {
            Text = text;
        }

        public string Text { get; }
    }

    public sealed class SpeechContinuousRecognitionResultGeneratedEventArgs
    {
        internal SpeechContinuousRecognitionResultGeneratedEventArgs(SpeechRecognitionResult result)
        {
            Result = result;
        }

        public SpeechRecognitionResult Result { get; }
    }

    public sealed class SpeechContinuousRecognitionCompletedEventArgs
    {
        internal SpeechContinuousRecognitionCompletedEventArgs(SpeechRecognitionResultStatus status)
        {
            Status = status;
        }

        public SpeechRecognitionResultStatus Status { get; }
    }

    public sealed class SpeechRecognitionHypothesisGeneratedEventArgs
    {
        internal SpeechRecognitionHypothesisGeneratedEventArgs(SpeechRecognitionHypothesis hypothesis)
        {
            Hypothesis = hypothesis;
        }

        public SpeechRecognitionHypothesis Hypothesis { get; }
    }

    public sealed class SpeechRecognizerStateChangedEventArgs
    {
        internal SpeechRecognizerStateChangedEventArgs(SpeechRecognizerState state)
        {
            State = state;
        }

        public SpeechRecognizerState State { get; }
    }

    public sealed class SpeechRecognitionQualityDegradingEventArgs
    {
        public SpeechRecognitionAudioProblem Problem { get; }
    }

    public enum SpeechRecognitionAudioProblem
    {
        None = 0,
    }

    public enum SpeechRecognitionResultStatus
    {
        Success = 0,
        UserCanceled = 5,
        TimeoutExceeded = 7,
    }

    public enum SpeechRecognitionConfidence
    {
        High = 0,
        Medium = 1,
    }

    public enum SpeechRecognizerState
    {
        Idle = 0,
        Capturing = 1,
        SoundStarted = 3,
        SoundEnded = 4,
    }

    public enum SpeechRecognitionScenario
    {
        Dictation = 1,
    }
}
