using System;
using System.Collections;
using System.Security;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Speech.Objects
{
    public enum CurSpeech
    {
        stopped,
        InProgress,
        paused
    }

    /// <summary>
    /// The user's voice preferences. Speed, Pitch and Volume run 0 to 100 (50 is the voice's own
    /// speed and pitch); WordPause is the silence after each word in ms.
    /// </summary>
    public interface IPreferences
    {
        string VoiceID { get; set; }
        int Speed { get; set; }
        int Pitch { get; set; }
        int Volume { get; set; }
        int WordPause { get; set; }
    }

    /// <summary>
    /// Gets the number of the word whose bookmark speech has reached, or
    /// SpeechManager.EndOfSpeechBookmark when the speech has ended.
    /// </summary>
    public delegate void WordBookmarkDelegate(int bookmarkId);

    public interface ISpeechManager : IDisposable
    {
        event WordBookmarkDelegate WordBookmark;
        string PrefVoiceID { get; set; }
        int PrefSpeed { get; set; }
        bool IsOnlineVoice { get; }

        /// <summary>
        /// "InProgress" while speaking, "paused" while held, else "stopped".
        /// </summary>
        string CurrentSpeech();

        void Speak(IList words, bool purgeBeforeSpeak);

        bool Stop();

        bool Pause();

        bool Resume();
    }

    /// <summary>
    /// Speaks a list of words as SAPI XML, a bookmark numbered after its place in the list in
    /// front of each word and EndOfSpeechBookmark after the last, and raises WordBookmark as each
    /// is reached.
    /// </summary>
    public abstract class SpeechManager : ISpeechManager
    {
        public const int EndOfSpeechBookmark = 999999999;

        /// <summary>
        /// A list entry that keeps its place but is neither spoken nor bookmarked.
        /// </summary>
        public const string NoBookmarkWord = "-No Bookmark Please-";

        private readonly IPreferences _preferences;
        protected CurSpeech _myCurSpeech = CurSpeech.stopped;

        protected SpeechManager(IPreferences preferences)
        {
            _preferences = preferences;
            LoadEngine();
        }

        public event WordBookmarkDelegate WordBookmark;

        public string PrefVoiceID { get { return _preferences.VoiceID; } set { _preferences.VoiceID = value; } }

        public int PrefSpeed { get { return _preferences.Speed; } set { _preferences.Speed = value; } }

        public int PrefVolume { get { return _preferences.Volume; } set { _preferences.Volume = value; } }

        /// <summary>
        /// The SAPI pitch tag for the preferred pitch.
        /// </summary>
        protected string pitchTag
        {
            get { return $"<pitch absmiddle='{(_preferences.Pitch - 50) / 5}'/>"; }
        }

        public abstract bool IsOnlineVoice { get; }

        public abstract string CurrentVoiceVendor { get; }

        public abstract Task<bool> ConvertToWav(string wavText, string engineName, string wavPath, CancellationToken? cancellationToken = null);

        public abstract ArrayList GetEngineNames();

        public abstract bool ReloadEngine();

        public abstract bool Stop();

        public abstract bool Pause();

        public abstract bool Resume();

        protected abstract void CallSpeechEngine(string textToSpeak, SpeechLib.SpeechVoiceSpeakFlags flags);

        protected abstract bool LoadEngine();

        public string CurrentSpeech()
        {
            return _myCurSpeech.ToString();
        }

        public void Speak(IList words, bool purgeBeforeSpeak)
        {
            var text = new StringBuilder(pitchTag);
            text.Append($"<rate absspeed='{(PrefSpeed - 50) / 5}'/><volume level='{PrefVolume}'/>");
            for (int i = 0; i < words.Count; i++)
            {
                string word = words[i] as string;
                if (word == NoBookmarkWord) continue;
                text.Append($"<bookmark mark='{i}'/>").Append(SecurityElement.Escape(word)).Append(' ');
                if (_preferences.WordPause > 0) text.Append($"<silence msec='{_preferences.WordPause}'/>");
            }
            text.Append($"<bookmark mark='{EndOfSpeechBookmark}'/>");

            if (purgeBeforeSpeak) Stop();
            _myCurSpeech = CurSpeech.InProgress;
            CallSpeechEngine(text.ToString(), SpeechLib.SpeechVoiceSpeakFlags.SVSFlagsAsync | SpeechLib.SpeechVoiceSpeakFlags.SVSFIsXML);
        }

        /// <summary>
        /// Handles the engine's bookmark event; the end bookmark ends the speech.
        /// </summary>
        protected void Speech_Bookmark(int StreamNumber, object StreamPosition, string Bookmark, int BookmarkId)
        {
            if (BookmarkId == EndOfSpeechBookmark) _myCurSpeech = CurSpeech.stopped;
            WordBookmark?.Invoke(BookmarkId);
        }

        public void Dispose()
        {
            Stop();
        }
    }
}
