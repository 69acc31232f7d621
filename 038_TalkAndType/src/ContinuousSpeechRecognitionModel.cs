/*
 * Picks the speech recognition language tag from the application's language setting and narrows
 * English to a regional variant. GetCognitiveServicesLanguage passes the application setting
 * itself as the locale. GetCurrentLanguage takes a system tag from the caller, wraps the result in
 * a Windows Language and logs its display name on the dispatcher.
 */
using System.Diagnostics;
using System.Windows;
using Windows.Globalization;

namespace TalkAndType
{
    public class ContinuousSpeechRecognitionModel
    {
        private readonly ISpeechListener _speechListener;

        private readonly RW8.ILanguageSettings _languageSettings;

        private const string _ar = "ar";
        private const string _enUK = "en-UK";
        private const string _enUS = "en-US";
        private const string _es = "es";
        private const string _fr = "fr";
        private const string _enAU = "en-AU";
        private const string _enCA = "en-CA";
        private const string _enGB = "en-GB";
        private const string _frCA = "fr-CA";
        private const string _esMX = "es-MX";

        public ContinuousSpeechRecognitionModel(ISpeechListener speechListener, RW8.ILanguageSettings languageSettings)
        {
            _speechListener = speechListener;
            _languageSettings = languageSettings;
        }

        public Language GetCurrentLanguage(string systemLanguageTag)
        {
            Language selectedLanguage = new Language(GetLanguageTag(systemLanguageTag));

            Application.Current.Dispatcher.Invoke(() => {
                Trace.WriteLine("Selected speech language: " + selectedLanguage.DisplayName);
            });
            
            return selectedLanguage;
        }

        /// <summary>
        /// Because the setting is also the argument, an en-GB setting returns en-GB and an en-UK
        /// setting returns en-UK.
        /// </summary>
        public string GetCognitiveServicesLanguage()
        {
            return GetLanguageTag(_languageSettings.Language);
        }

        /// <summary>
        /// The switch reads the application setting, not the argument, and the argument only
        /// matters when the setting is en-UK or en-GB. For example, a setting of "es" gives "es-MX"
        /// whatever is passed, "en-GB" with "en-AU" gives "en-AU", and "ar" or any unlisted setting
        /// gives "en-GB".
        /// </summary>
        private string GetLanguageTag(string systemLanguageTag)
        {
            var language = string.Empty;

            switch (_languageSettings.Language)
            {
                case _enUK:
                case _enGB:
                    language = GetSystemLocale(systemLanguageTag);
                    break;

                case _enUS:
                    language = _enUS;
                    break;

                case _es:
                    language = _esMX;
                    break;

                case _fr:
                    language = _frCA;
                    break;

                case _ar:
                default:
                    language = _enGB;
                    break;
            }

            return language;
        }

        /// <summary>
        /// Listed English variants are returned as given; any other tag, en-IE included, gives
        /// en-GB.
        /// </summary>
        private string GetSystemLocale(string systemLanguageTag)
        {
            switch (systemLanguageTag)
            {
                case _enCA:
                    return _enCA;
                case _enGB:
                    return _enGB;
                case _enAU:
                    return _enAU;
                case _enUK:
                    return _enUK;
                default:
                    return _enGB;
            }
        }
    }
}
