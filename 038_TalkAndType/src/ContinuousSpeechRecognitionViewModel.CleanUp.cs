namespace TalkAndType
{
    public partial class ContinuousSpeechRecognitionViewModel
    {
        private void CleanUpSpeechRecognizer()
        {
            Listening = false;

            if (_speechRecognizer != null)
            {
                _speechRecognizer.StateChanged -= SpeechRecognizer_StateChanged;
                _speechRecognizer.ContinuousRecognitionSession.Completed -= ContinuousRecognitionSession_Completed;
                _speechRecognizer.ContinuousRecognitionSession.ResultGenerated -= ContinuousRecognitionSession_ResultGenerated;
                _speechRecognizer.HypothesisGenerated -= SpeechRecognizer_HypothesisGenerated;
                _speechRecognizer.RecognitionQualityDegrading -= _speechRecognizer_RecognitionQualityDegrading;
                _speechRecognizer.Dispose();
                _speechRecognizer = null;
            }
        }
    }
}
