/*
 * Turns continuous microphone dictation from the Cognitive Services Speech SDK into calls on an
 * ISpeechListener. InitialiseSTT asks for microphone permission and builds the recognizer in the
 * language the model picks. Start begins continuous recognition, and Stop halts it and releases
 * the recognizer and audio input, so InitialiseSTT has to run again before the next Start. Each
 * final result is checked in turn as a command, a text command, punctuation or plain text, and
 * handed to the listener on the WPF dispatcher thread. A rejected result is tried again as
 * punctuation; otherwise the user sees a dialog.
 */
using Microsoft.CognitiveServices.Speech;
using Microsoft.CognitiveServices.Speech.Audio;
using System;
using System.Diagnostics;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using Jalnetro_Presentation_Services.Common_Dialogs;

namespace TalkAndType
{
    class CognitiveServicesSpeechRecognitionViewModel : IContinuousSpeechRecognitionViewModel
    {
        private readonly ContinuousSpeechRecognitionModel _speechModel;
        private readonly ISpeechListener _speechListener;
        private readonly string _languageSettings = "ms-settings:regionlanguage";
        private readonly string _speechTypeSettings = "ms-settings:privacy-speech";
        private readonly string _messageTitle = "Read&Write";
        private readonly string _languageMessage = "TalkAndTypeLanguageMessage";
        private readonly string _languageAdminMessage = "TalkAndTypeLanguageAdminMessage";
        private readonly string _privacyMessage = "TalkAndTypePrivacyMessage";
        private readonly string _privacyAdminMessage = "TalkAndTypePrivacyAdminMessage";
        private readonly string _apikey;
        private TaskCompletionSource<int> _stopRecognitionTCS;
        /// <summary>
        /// Holds one recognized phrase plus a trailing space; it is cleared right after the phrase
        /// is processed, so it never spans two results.
        /// </summary>
        private StringBuilder _dictatedTextBuilder;
        private SpeechRecognizer _speechRecognizer;
        private SpeechConfig _speechConfig;
        private AudioConfig _audioConfig;
        private int _iSoundEndedCount;
        private int _timerRestartCount;
        private bool _blnReInitialiseSpeechToText;
        /// <summary>
        /// Set by a punctuation command that asks for it; the next plain-text phrase then has its
        /// first character upper-cased and the flag resets, while commands, text commands and Stop
        /// clear it.
        /// </summary>
        private bool _capitaliseNextRecognition;
        private int iSameStreamCount = 1;
        /// <summary>
        /// Never assigned here, so it stays false and ProcessRecognitionResult logs only masked
        /// text.
        /// </summary>
        private bool _ShowKeyStrokes;

        /// <summary>
        /// Only ever set to false in this class, by the constructor and CleanUpSpeechRecognizer.
        /// </summary>
        public bool Listening { get; private set; }
        /// <summary>
        /// True only after Start succeeds; Stop clears it before stopping the recognizer.
        /// </summary>
        public bool IsInitialised { get; private set; }

        public CognitiveServicesSpeechRecognitionViewModel(ContinuousSpeechRecognitionModel model, ISpeechListener speechListener, string APIKey)
        {
            _speechModel = model;
            _speechListener = speechListener;
            _dictatedTextBuilder = new StringBuilder();
            // A readonly field may be reassigned in the constructor, so this value replaces the
            // initializer and is the one GetLanguageMessageText uses.
            _languageMessage = "TalkAndTypeDictationLanguageMessage";
            _apikey = APIKey;
            Listening = false;
        }

        public async Task<bool> InitialiseSTT()
        {
            var initVal = true;
            // The permission helper returns a string, and only the exact text "true" counts as
            // granted; anything else skips recognizer setup and yields false.
            var hasPermission = await DictationSetupChecker.MicrophonePermissions.RequestMicrophonePermission() == "true";

            if (hasPermission)
            { 
                try
                { 
                    var lang = _speechModel.GetCognitiveServicesLanguage(); 
                    // InitializeRecognizer either returns true or throws, and any exception from
                    // building the recognizer lands in the catch below and makes the result false.
                    initVal  = InitializeRecognizer(lang);
                    Application.Current?.Dispatcher.Invoke(() =>
                    { 
                        Trace.WriteLine("initialiseSTT - language is " + lang, "Talk And Type"); 
                    });
                }
                catch (Exception e) 
                { 
                    initVal = false;
                    Application.Current?.Dispatcher.Invoke(() =>
                    { 
                        Trace.WriteLine(e.ToString(), "Talk And Type Error"); 
                    });
                }
            }
            else {initVal = false;}
  
            // Logs the same message whether setup succeeded or not.
            Application.Current.Dispatcher.Invoke(() => {
                Trace.WriteLine($"Speech Recognizer Initialised.", "Talk And Type");
            });

            return initVal;
        }

        public async Task<bool> Start()
        {
            try
            {

                // _speechRecognizer is null unless InitialiseSTT built it, in which case this
                // throws, the catch below handles it and Start returns false.
                await _speechRecognizer.StartContinuousRecognitionAsync();
                Application.Current.Dispatcher.Invoke(() =>
                {
                    Trace.WriteLine("Start()  - _speechRecognizer.StartContinuousRecognitionAsync", "Talk And Type"); 
                  
                });
                
                IsInitialised = true;
                return true;
            }
            catch (Exception ex)
            {
                Application.Current?.Dispatcher.Invoke(() =>
                { 
                    Trace.WriteLine(ex.Message, "Talk And Type Error"); 
                });
                    // ShowSpeechInfo is async void and is not awaited, so Start returns false
                    // without waiting for the privacy dialog or the settings page.
                    ShowSpeechInfo(ex.Message);
                return false;
            }
        }

        public async Task Stop()
        {
            try
            {
                // Cleared first so callers see the stopped state even if stopping throws.
                IsInitialised = false;

                if (_speechRecognizer != null)
                {
                    await _speechRecognizer.StopContinuousRecognitionAsync();  
                }
            }
            catch (Exception ex)
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    Trace.WriteLine(ex.Message, "Talk And Type Error");
                });
            }

            // Runs whether or not stopping succeeded, so a later Start needs InitialiseSTT again
            // to rebuild the recognizer.
            CleanUpSpeechRecognizer();
            _capitaliseNextRecognition = false;
        }

        /// <summary>
        /// Routes one recognized phrase, which carries a trailing space: commands go to
        /// ActionSpeechCommand, text commands to AlterSpeechText, punctuation to SetPunctuation,
        /// and anything else, after optional capitalisation and newline mapping, to SetSpeechText.
        /// The checks run in that order, so a phrase matching more than one is handled by the first
        /// match.
        /// </summary>
        private void ProcessRecognitionResult(string value)
        {
            if (Application.Current != null)
            {
                // Task.Run returns at once, so the SDK event thread that raised Recognized does
                // not wait for the UI work inside Invoke.
                Task.Run(() =>
                { 
                    Application.Current.Dispatcher.Invoke(() =>
                    {

                        if (SpeechCommands.IsCommandOrHighlight(value, out string command))
                        {
                            Trace.Write("ProcessRecognitionResult - IsCommandOrHighlight " + command);
                            _speechListener.ActionSpeechCommand(command);

                            _capitaliseNextRecognition = false;
                            return;
                        }
                        else if (SpeechCommands.IsTextCommand(value))
                        {
                            Trace.Write("ProcessRecognitionResult - IsTextCommand " + value);
                            _speechListener.AlterSpeechText(value);

                            _capitaliseNextRecognition = false;
                            return;
                        }
                        else if (SpeechCommands.IsPunctuationCommand(value, _speechRecognizer.SpeechRecognitionLanguage, out bool removeSpace, out string punctuation, out bool capitaliseNextRecognition, out bool noFollowingSpace))
                        {
                            Trace.Write("ProcessRecognitionResult - IsPunctuationCommand " + punctuation);
                            _speechListener.SetPunctuation(removeSpace, punctuation, noFollowingSpace, -1);

                            // The flag takes the command's own capitalisation output rather than
                            // being cleared, so punctuation alone decides whether the next plain
                            // phrase is capitalised.
                            _capitaliseNextRecognition = capitaliseNextRecognition;
                            return;
                        }
                        else
                        {
                            if (_capitaliseNextRecognition)
                            {
                                _capitaliseNextRecognition = false;

                                if (!string.IsNullOrEmpty(value))
                                {
                                    value = value.FirstCharToUpper();
                                }

                            }
                        }


                        // Each result gets a space appended, so a spoken new line arrives as "\n "
                        // and becomes "\r\n"; likewise "\n\n " loses its trailing space.
                        if (value == "\n ")
                        {
                            Trace.WriteLine("ProcessRecognitionResult - new line", "Talk And Type");
                            value = "\r\n";
                        }
                            
                        else if (value == "\n\n ")
                        { 
                            value = "\n\n";
                        }
                        else if (value == "")
                        { 
                            return; 
                        }
                        _speechListener.SetSpeechText(value);

                        if (_ShowKeyStrokes) {
                            Trace.WriteLine("ProcessRecognitionResult - " + value , "Talk And Type");
                        }
                        else {
                            // Masks every non-whitespace character, so "Hello world " is logged as
                            // "***** ***** ".
                            Regex regex = new Regex(@"\S"); // find all non-whitespace characters
                            Trace.WriteLine("ProcessRecognitionResult - " + regex.Replace(value, "*"), "Talk And Type");
    
                        }
                    });
                });
            }
        }
       

        /// <summary>
        /// Replaces any existing recognizer, then builds a new one from the default microphone in
        /// dictation mode with the given language and hooks its events; it returns true on every
        /// path that does not throw.
        /// </summary>
        private bool InitializeRecognizer(string language)
        {
            if (_speechRecognizer != null)
            {
                CleanUpSpeechRecognizer();
            }

            _audioConfig = AudioConfig.FromDefaultMicrophoneInput();

            // The subscription key passed to the constructor is paired with a fixed region string.
            _speechConfig = SpeechConfig.FromSubscription(_apikey, "westus");

            _speechConfig.EnableDictation();
            _speechConfig.SpeechRecognitionLanguage = language;
            // Sent on the service connection as a URI query parameter, not as a recognizer
            // property.
            _speechConfig.SetServiceProperty("punctuation", "explicit", ServicePropertyChannel.UriQueryParameter);
 
            _speechRecognizer = new SpeechRecognizer(_speechConfig, _audioConfig);

            HandleSpeechRecognizerEvents();
            return true;
        }

        private void HandleSpeechRecognizerEvents()
        {
            _speechRecognizer.Recognized += _speechRecognizer_Recognized;
            _speechRecognizer.Recognizing += _speechRecognizer_Recognizing;
        }

        /// <summary>
        /// Fires for interim hypotheses; it only switches the listener's animation on, and the
        /// partial text is not used.
        /// </summary>
        private void _speechRecognizer_Recognizing(object sender, SpeechRecognitionEventArgs e)
        {
            if (Application.Current != null)
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    _speechListener.DictationChangeAnimationState(true);
                    Trace.WriteLine("_speechRecognizer_Recognizing", "Talk And Type"); 
                });
            }
        }

        /// <summary>
        /// Handles final results on an SDK thread: it turns the animation off, passes non-empty
        /// recognized speech through the builder to ProcessRecognitionResult, and sends any other
        /// reason, such as no match, to DiscardLowConfidenceText.
        /// </summary>
        private void _speechRecognizer_Recognized(object sender, SpeechRecognitionEventArgs e)
        {
            if (Application.Current != null)
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    _speechListener.DictationChangeAnimationState(false);

                    Trace.WriteLine("_speechRecognizer_Recognized - animation off", "Talk And Type");
                   
                });
            }

            
            // Recognized speech with empty text is ignored without a dialog.
            if (e.Result.Reason == ResultReason.RecognizedSpeech)
            {
                if (!string.IsNullOrEmpty(e.Result.Text))
                {
                    _dictatedTextBuilder.Append(e.Result.Text + " ");
                    ProcessRecognitionResult(_dictatedTextBuilder.ToString());
                    ClearDictationTextBuilder();
                }
            }
            else
            {
                DiscardLowConfidenceText(e.Result.Text);
                Application.Current.Dispatcher.Invoke(() =>
                {
                    Trace.WriteLine("Discarded due to low/rejected Confidence - " + e.Result.Text, "Talk And Type");
                });
            }
        }

        private void DiscardLowConfidenceText(string discardedText)
        {
            // Punctuation commands are occasionally discarded with low/rejected confidence, so account for this just incase...
            if (IsPunctuation(discardedText))
            {
                return;
            }

            // Not a punctuation command, was probably background noise..
            Application.Current.Dispatcher.Invoke(() =>
            {
                // ShowWindowsDialog dispatches again, and this nested Invoke runs inline on the UI
                // thread; because the dialog is modal, this recognizer event waits until the user
                // closes it.
                ShowWindowsDialog("TalkAndTypeSorryNoCatchPhrase", "Testing", false);
            });

            ClearDictationTextBuilder();
            Trace.WriteLine("Discarded due to low/rejected Confidence - " + discardedText, "Talk And Type");
        }

        private bool IsPunctuation(string discardedText)
        {
            // Uses the same test as ProcessRecognitionResult but ignores the capitalise output, so
            // punctuation recovered here never capitalises the next phrase.
            if (SpeechCommands.IsPunctuationCommand(discardedText, _speechRecognizer.SpeechRecognitionLanguage, out bool removeSpace, out string punctuation, out bool capitaliseNextRecognition, out bool noFollowingSpace))
            {
                Application.Current?.Dispatcher.Invoke(() =>
                {
                    _speechListener.SetPunctuation(removeSpace, punctuation, noFollowingSpace, -1);
                });

                return true;
            }

            return false;
        }

        private void ClearDictationTextBuilder()
        {
            _dictatedTextBuilder.Clear();
        }

        /// <summary>
        /// Only an exception message containing the privacy-policy phrase leads anywhere: it shows
        /// the privacy keys in a dialog and then opens the speech privacy settings page, while
        /// other messages and any failure here are dropped.
        /// </summary>
        private async void ShowSpeechInfo(string exMessage)
        {
            try
            { 
                if (exMessage.Contains("The speech privacy policy was not accepted"))
                { 

                    var speechTypeMessage = _privacyMessage + "\r\n\r\n" + _privacyAdminMessage;

                    ShowWindowsDialog(speechTypeMessage, _messageTitle, false);

                    await Windows.System.Launcher.LaunchUriAsync(new Uri(_speechTypeSettings));
                }
            }
            catch (Exception e)
            {
                
            }
           
        }

        /// <summary>
        /// Joins the language keys and the privacy admin key with blank lines and swaps the
        /// "(languagename)" placeholder for displayName.
        /// </summary>
        private string GetLanguageMessageText(string displayName)
        {
            var message = (_languageMessage + "\r\n\r\n" + _languageAdminMessage + "\r\n\r\n" + _privacyAdminMessage).Replace("(languagename)", displayName); 
            return message;
        }

        /// <summary>
        /// Does nothing when there is no WPF application; otherwise it shows a topmost modal dialog
        /// and blocks the calling thread until the dialog closes.
        /// </summary>
        private void ShowWindowsDialog(string message, string title, bool isYesNo)
        {
            if (Application.Current != null)
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    var dialog = new WindowsDialog(message, title, isYesNo);
                    dialog.Topmost = true;
                    dialog.ShowDialog();
                });
            }
        }
      
        /// <summary>
        /// The null checks let this run twice in a row, and handlers are removed before Dispose so
        /// this view model holds no subscriptions on the discarded recognizer.
        /// </summary>
        private void CleanUpSpeechRecognizer()
        {
            Listening = false;

            if (_speechRecognizer != null)
            {
                _speechRecognizer.Recognized -= _speechRecognizer_Recognized;
                _speechRecognizer.Recognizing -= _speechRecognizer_Recognizing;
                _speechRecognizer.Dispose();
                _speechRecognizer = null;
            }

                if (_audioConfig != null)
            {
                _audioConfig.Dispose();
                _audioConfig = null;
            }
        }
    }
}
