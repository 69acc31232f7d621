namespace RW8
{
    /// <summary>
    /// Speaks single words (typed words, words read one at a time) through the speech hook's
    /// engine.
    /// </summary>
    public class Speech
    {
        public delegate void AudioMeterDelegate(bool keyPressed, int level);

        private static Speech _instance;

        /// <summary>
        /// Set by an audio meter to hear of key presses during speech.
        /// </summary>
        public AudioMeterDelegate AudioMeterKeyPressed;

        public static Speech GetInstance()
        {
            return _instance ?? (_instance = new Speech());
        }

        /// <summary>
        /// Whether the engine is ThAnaciton's, which pauses on request; the SAPI engine is not.
        /// </summary>
        public bool IsThAnacitonTTS
        {
            get { return false; }
        }

        public bool SpeechReady
        {
            get { return SpeechHookListener.Instance.SpeechManager != null; }
        }

        /// <summary>
        /// Set while screen reading rich text, when every word is spoken, typed or not.
        /// </summary>
        public bool ScreenReadingRTF { get; set; }

        /// <summary>
        /// Set while a click is being spoken, when words are not.
        /// </summary>
        public bool Clicked { get; set; }

        /// <summary>
        /// Holds the speech where it is (pause), or goes on from there.
        /// </summary>
        public void PossPause(bool pause)
        {
            if (pause)
                SpeechHookListener.Instance.SpeechManager.Pause();
            else
                SpeechHookListener.Instance.SpeechManager.Resume();
        }

        public bool Paused
        {
            get { return SpeechHookListener.Instance.SpeechManager.CurrentSpeech() == "paused"; }
        }

        /// <summary>
        /// Speaks the text word by word, so that each word's number is raised as it is reached.
        /// compressWav applies to the ThAnaciton engine's audio only.
        /// </summary>
        public void Speak(string text, bool purgeBeforeSpeak, bool compressWav = true)
        {
            SpeechHookListener.Instance.SpeechManager.Speak(text.Split(new[] { ' ', '\t', '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries), purgeBeforeSpeak);
        }
    }
}
