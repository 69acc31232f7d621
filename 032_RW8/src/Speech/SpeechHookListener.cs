using System;
using System.Collections;
using Speech.Objects;

namespace RW8
{
    /// <summary>
    /// Holds the speech engine and the user's voice preferences, speaks prediction items and the
    /// screenshot reader's words, and passes on where the speech has got to (other speech's words
    /// to the highlighting engine).
    /// </summary>
    public class SpeechHookListener : IPreferences, IDisposable
    {
        public enum SAPIType
        {
            SAPI4,
            SAPI5
        }

        public delegate void SimpleDelegate();
        public delegate void OpenSpellDialogDelegate(object sender, SpellDialogEventArgs e);
        public delegate void ScreenshotHighlightDelegate(object sender, ScreenshotEventArgs e);
        public delegate void delegTextReaderOpenedMessage();

        /// <summary>
        /// Raised when a prediction item has been spoken to its end.
        /// </summary>
        public event SimpleDelegate PredictionListItemSpoken;

        /// <summary>
        /// Raised with each screenshot word's index as it is spoken, and with
        /// SpeechManager.EndOfSpeechBookmark (999999999) at the end.
        /// </summary>
        public event ScreenshotHighlightDelegate ScreenshotHightlightEvent;

        // Raised by the Windows keyboard and window hooks, which Linux lacks.
        public event SimpleDelegate WordTyped;
        public event OpenSpellDialogDelegate OpenSpellDialogEvent;
        public event delegTextReaderOpenedMessage TextReaderOpenedMessage;

        private static SpeechHookListener _instance;
        private VoicesRegistryRedirect _voicesRegistryRedirect;
        private bool _speakingScreenShot;

        public static SpeechHookListener Instance
        {
            get { return _instance ?? (_instance = new SpeechHookListener()); }
        }

        public SAPIType SAPIversion { get; set; }
        public string VoiceID { get; set; }
        public int Speed { get; set; }
        public int Pitch { get; set; }
        public int Volume { get; set; }
        public int WordPause { get; set; }

        /// <summary>
        /// The screen's DPI ratio, for the hooks' screen positions.
        /// </summary>
        public double DPIRatio { get; set; }

        public ISpeechManager SpeechManager { get; private set; }

        /// <summary>
        /// Makes the bundled voices known to SAPI.
        /// </summary>
        public void Initialise()
        {
            _voicesRegistryRedirect = new VoicesRegistryRedirect();
            _voicesRegistryRedirect.PopulateRedirectedRegistry();
        }

        /// <summary>
        /// Loads the engine with the local SAPI voices and the preferences set before.
        /// </summary>
        public void LoadSpeechEngine()
        {
            SpeechManager = new SpeechManagerFactory().CreateSpeechManager(this, _voicesRegistryRedirect.ProtectedVoicesRegistryKeyPath, false, false, null, null);
            SpeechManager.WordBookmark += SpeechManager_WordBookmark;
        }

        public void SpeakPredictionItem(string text)
        {
            _speakingScreenShot = false;
            SpeechManager.Speak(new ArrayList { text }, true);
        }

        public void SpeakScreenShot(ArrayList words)
        {
            _speakingScreenShot = true;
            SpeechManager.Speak(words, true);
        }

        public void StopSpeech()
        {
            SpeechManager.Stop();
        }

        /// <summary>
        /// Hooks the function keys to speak prediction items: a Windows keyboard hook, which Linux
        /// lacks.
        /// </summary>
        public void PredictFunctionKeyHook(bool hook)
        {
        }

        private void SpeechManager_WordBookmark(int bookmarkId)
        {
            if (_speakingScreenShot)
            {
                ScreenshotHightlightEvent?.Invoke(this, new ScreenshotEventArgs(bookmarkId));
            }
            else if (bookmarkId == global::Speech.Objects.SpeechManager.EndOfSpeechBookmark)
            {
                PredictionListItemSpoken?.Invoke();
            }
            else
            {
                HighlightingEngine.Instance.WordSpoken(bookmarkId + 1);
            }
        }

        public void Dispose()
        {
            SpeechManager?.Dispose();
        }
    }
}
