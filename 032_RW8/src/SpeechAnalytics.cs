/*
 * Reports speech playback activity to the Google Analytics 4 wrapper, always under the Feature
 * category and the Speech feature name. One static dictionary of voice settings is stored by
 * SetSpeechProperties and sent with the playback-started event. The button-click methods build a
 * fresh dictionary on each call and route the event through the private SendGA4SpeechAnalyticEvent
 * helper. All state is static, so the last settings stored are shared by every caller.
 */
using System.Collections.Generic;
using Speech.Objects;

namespace RW8
{
    internal class SpeechAnalytics
    {
        /// <summary>
        /// Stays null until SetSpeechProperties runs or the setter is assigned, so
        /// SendOnSpeechEvent sends null properties before either happens.
        /// </summary>
        private static Dictionary<string, string> _speechProperties;

        // Note the string properties need to match what is defined in the analytics custom property definitions for the tools seen here.
        public static Dictionary<string, string> SpeechProperties { get => _speechProperties; set => _speechProperties = value; }

        /// <summary>
        /// This event fires when playback starts regardless of whether it is TTS or SS
        /// </summary>
        internal static void SendOnSpeechEvent()
        {
            string eventName;

            eventName = Analytics.GoogleAnalytics4.analyticEventNames.TextToSpeechEngaged;
           
            Analytics.GoogleAnalytics4.SendGA4Analytics(
                eventName,
                Analytics.GoogleAnalytics4.analyticCategoryNames.Feature,
                Analytics.GoogleAnalytics4.analyticFeatureNames.Speech,
                SpeechProperties);
        }
        
        internal static void SetSpeechProperties(string voiceName, string voiceVendor, string voiceSpeed, string hightlightType, string speakOnHover, string speakOnSelect)
        {
            // A new dictionary replaces the old one on each call instead of clearing it, so the
            // six distinct keys below never collide or throw a duplicate-key error, and any code
            // still holding the previous dictionary keeps its old values.
            SpeechAnalytics._speechProperties = new Dictionary<string, string>();

            // Null arguments are stored as null values, since Dictionary accepts null values
            // though not null keys.
            SpeechProperties.Add("speech_voice", voiceName);
            SpeechProperties.Add("speech_voice_type", voiceVendor);
            SpeechProperties.Add("speech_rate", voiceSpeed);
            SpeechProperties.Add("speech_highlight_type", hightlightType);
            SpeechProperties.Add("speech_speak_on_hover", speakOnHover);
            SpeechProperties.Add("speech_speak_on_select", speakOnSelect);
        }

        /// <summary>
        /// Voice, speed and online state are read from the speech manager at click time, so they
        /// reflect its current preferences rather than the stored SpeechProperties.
        /// </summary>
        internal static void SendPlayButtonClickEvent(ISpeechManager speechManager, bool buttonClickIsFromScreenShotReader = false)
        {
            Dictionary<string, string> playButtonClickedProps = new Dictionary<string, string>();

            // bool.ToString() yields "True" or "False", so a call that leaves the default sends
            // is_screenshot_reader as "False".
            playButtonClickedProps.Add("is_screenshot_reader", buttonClickIsFromScreenShotReader.ToString());
            playButtonClickedProps.Add("voice", speechManager.PrefVoiceID);
            playButtonClickedProps.Add("speed", speechManager.PrefSpeed.ToString());
            playButtonClickedProps.Add("online", speechManager.IsOnlineVoice.ToString());

            SendGA4SpeechAnalyticEvent(Analytics.GoogleAnalytics4.analyticEventNames.PlayStarted, playButtonClickedProps);
        }

        internal static void SendStopButtonClickEvent(bool buttonClickIsFromScreenShotReader = false)
        {
            Dictionary<string, string> stopButtonClickedProps = new Dictionary<string, string>();

            stopButtonClickedProps.Add("is_screenshot_reader", buttonClickIsFromScreenShotReader.ToString());
            
            SendGA4SpeechAnalyticEvent(Analytics.GoogleAnalytics4.analyticEventNames.PlayStopped, stopButtonClickedProps);
        }

        internal static void SendPauseButtonClickEvent()
        {
            Dictionary<string, string> pauseButtonClickedProps = new Dictionary<string, string>();

            // The pause path has no screenshot-reader parameter, so this flag is fixed at "False".
            pauseButtonClickedProps.Add("is_screenshot_reader", false.ToString());
            SendGA4SpeechAnalyticEvent(Analytics.GoogleAnalytics4.analyticEventNames.PlayPaused, pauseButtonClickedProps);
        }

        internal static void SendForwardButtonClickEvent()
        {
            Dictionary<string, string> forwardButtonClickedProps = new Dictionary<string, string>();

            forwardButtonClickedProps.Add("is_screenshot_reader", false.ToString());

            SendGA4SpeechAnalyticEvent(Analytics.GoogleAnalytics4.analyticEventNames.ForwardClicked);
        }

        internal static void SendRewindButtonClickEvent()
        {
            Dictionary<string, string> rewindButtonClickedProps = new Dictionary<string, string>();

            rewindButtonClickedProps.Add("is_screenshot_reader", false.ToString());

            SendGA4SpeechAnalyticEvent(Analytics.GoogleAnalytics4.analyticEventNames.RewindClicked);
        }

        /// <summary>
        /// Every button event in this class passes through here with the same category and feature,
        /// and properties defaults to null when the caller gives none.
        /// </summary>
        private static void SendGA4SpeechAnalyticEvent(string eventName, Dictionary<string, string> properties = null)
        {
            Analytics.GoogleAnalytics4.SendGA4Analytics(
                eventName,
                Analytics.GoogleAnalytics4.analyticCategoryNames.Feature,
                Analytics.GoogleAnalytics4.analyticFeatureNames.Speech,
                properties);
        }
    }
}
