/*
 * Builds the speech-recognition view model for a listener. Both variants wrap a new
 * ContinuousSpeechRecognitionModel created from the listener and
 * ApplicationSettings.Instance.AppBar.
 */
namespace TalkAndType
{
    public static class SpeechFactory
    {
        public static IContinuousSpeechRecognitionViewModel CreateContinuousSpeechRecognitionViewModelInstance(ISpeechListener speechListener, string Apikey = "")
        {
            // A null or empty key selects ContinuousSpeechRecognitionViewModel; any other key
            // selects CognitiveServicesSpeechRecognitionViewModel with that key.
            if (!string.IsNullOrEmpty(Apikey))
            {
                return new CognitiveServicesSpeechRecognitionViewModel(new ContinuousSpeechRecognitionModel(speechListener, ApplicationSettings.Instance.AppBar), speechListener, Apikey);
            }
            else
            {
                return new ContinuousSpeechRecognitionViewModel(new ContinuousSpeechRecognitionModel(speechListener, ApplicationSettings.Instance.AppBar), speechListener);
            }
        }
    }
}
