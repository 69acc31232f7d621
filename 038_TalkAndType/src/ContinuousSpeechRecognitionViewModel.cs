/*
 * A continuous dictation session built on the Windows SpeechRecognizer, with recognised text and
 * commands passed to an ISpeechListener. InitialiseSTT checks microphone permission, builds a
 * recognizer for the system speech language and reads config flags. Start must come after it,
 * because Start reads _speechRecognizer, and then begins the session and a one-second watchdog
 * timer. Medium and high confidence results go through ProcessRecognitionResult, which sorts them
 * into commands, punctuation or plain text and forwards them on the UI dispatcher. Session
 * completion, a result-count limit or a sound-count limit clears Listening, and the timer then
 * tears down and rebuilds the recognizer.
 */
#region Using Directives

using System;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Configuration;

using System.Timers;
using Windows.Media.SpeechRecognition;
using Windows.Globalization;
using Jalnetro_Presentation_Services.Common_Dialogs;
using System.Windows;
using System.Text;
using System.Text.RegularExpressions;
using Windows.System;
using Windows.Foundation;

#endregion Using Directives

namespace TalkAndType
{
    public partial class ContinuousSpeechRecognitionViewModel : IContinuousSpeechRecognitionViewModel
    {
        #region Private Fields

        /// <summary>
        /// Supplies the recognizer language from the system speech language tag in InitialiseSTT.
        /// </summary>
        private readonly ContinuousSpeechRecognitionModel _speechModel;
        /// <summary>
        /// Receives every command, punctuation mark, text insertion and animation change, always
        /// through Application.Current.Dispatcher.
        /// </summary>
        private readonly ISpeechListener _speechListener;
        /// <summary>
        /// Replaced with a new instance on every InitializeRecognizer call, including each watchdog
        /// rebuild.
        /// </summary>
        private SpeechRecognizer _speechRecognizer;
        /// <summary>
        /// Holds the text of a single result. It is cleared right after processing or discarding,
        /// so it never spans two results.
        /// </summary>
        private StringBuilder _dictatedTextBuilder;
        /// <summary>
        /// Watchdog timer, recreated by each successful Start. Stop only disables it, which also
        /// stops automatic rebuilding.
        /// </summary>
        private Timer _checkRecognitionIsRunning;
        /// <summary>
        /// Set true just before StartAsync. Session completion, the result and sound limits and a
        /// failed Start set it false, and the watchdog rebuilds the recognizer whenever it is
        /// false.
        /// </summary>
        public bool Listening { get; private set; }
        public bool IsInitialised { get; private set; }
        /// <summary>
        /// Settings page URIs opened with Launcher.LaunchUriAsync after the language or privacy
        /// dialog has been dismissed.
        /// </summary>
        private readonly string _languageSettings = "ms-settings:regionlanguage";
        private readonly string _speechTypeSettings = "ms-settings:privacy-speech";
        private readonly string _messageTitle = "Read&Write";
        /// <summary>
        /// Resolved at construction; the constructor may replace the language and privacy messages
        /// with alternative resource strings.
        /// </summary>
        private readonly string _languageMessage = CommonControls.Resources.Instance.GetLocalizedValue("TalkAndTypeLanguageMessage");
        private readonly string _languageAdminMessage = CommonControls.Resources.Instance.GetLocalizedValue("TalkAndTypeLanguageAdminMessage");
        private readonly string _privacyMessage = CommonControls.Resources.Instance.GetLocalizedValue("TalkAndTypePrivacyMessage");
        private readonly string _privacyAdminMessage = CommonControls.Resources.Instance.GetLocalizedValue("TalkAndTypePrivacyAdminMessage");
        /// <summary>
        /// Set when a session completes with UserCanceled. It forces the watchdog to rebuild even
        /// while Listening is true, and is cleared before the rebuild.
        /// </summary>
        private bool _blnReInitialiseSpeechToText = false;
        /// <summary>
        /// Counts every result event, whether it succeeds, is low confidence or throws. Once it
        /// exceeds _RecognitionEventLimit the speech runtime is killed and Listening cleared. With
        /// the default 10, that happens on the 11th result.
        /// </summary>
        private int _iRecognitionResultGeneratedCount = 0;
        /// <summary>
        /// Defaults to 10 and can be overridden by the RecognitionEventLimit app setting.
        /// </summary>
        private int _RecognitionEventLimit = 10;
        /// <summary>
        /// Serialises CloseSpeechRuntimeExe, which can be called from the timer, from recognizer
        /// events and from Stop.
        /// </summary>
        private readonly Object _Lock = new Object();
        /// <summary>
        /// When false, traced text has every non-whitespace character replaced by an asterisk.
        /// </summary>
        private bool _ShowKeyStrokes;
        /// <summary>
        /// Counts recognizer state changes since the last result, only while
        /// _RestartOnLargeSoundCount is set. Each result resets it to zero.
        /// </summary>
        private int _soundReceivedCount;
        private bool _RestartOnLargeSoundCount;
        /// <summary>
        /// A long so that Interlocked.Read and Interlocked.Exchange can be used. 1 means a rebuild
        /// is in progress.
        /// </summary>
        private long _recognitionIsReinitialising;
        /// <summary>
        /// Set by punctuation commands that end a sentence. The next plain-text result then gets
        /// its first character upper-cased.
        /// </summary>
        private bool _capitaliseNextRecognition;

        #endregion Private Fields

        #region Constructors

        /// <summary>
        /// The dependencies are stored, the dialog texts are chosen for the market, and the result
        /// limit is read from configuration. The recognizer itself is not created until
        /// InitialiseSTT.
        /// </summary>
        public ContinuousSpeechRecognitionViewModel(ContinuousSpeechRecognitionModel model,
                                                    ISpeechListener speechListener)
        {
            this._speechModel = model;
            this._speechListener = speechListener;
            this._dictatedTextBuilder = new StringBuilder();
            // In the workplace market the language and privacy prompts use dictation-specific
            // resource strings; the admin messages are unchanged.
            if (_speechListener.IsWorkplaceMarket())
            {
                _languageMessage = CommonControls.Resources.Instance.GetLocalizedValue("TalkAndTypeDictationLanguageMessage");
                _privacyMessage = CommonControls.Resources.Instance.GetLocalizedValue("TalkAndTypeDictationPrivacyMessage");
            }
            Listening = false;

            // Int32.Parse throws on a non-numeric value. The exception is caught and traced, and
            // the limit stays at 10.
            try
            {
                string RecognitionEvent = ConfigurationManager.AppSettings.Get("RecognitionEventLimit");
                if (!string.IsNullOrEmpty(RecognitionEvent))
                {
                    _RecognitionEventLimit = Int32.Parse(RecognitionEvent);
                }
            }
            catch (Exception exc)
            {
                if (Application.Current != null)
                {
                    // Tracing is marshalled through the WPF dispatcher and skipped when there is
                    // no Application instance.
                    Application.Current.Dispatcher.Invoke((Action)(() =>
                    {
                        System.Diagnostics.Trace.WriteLine("Error in method: " + exc.ToString(), "Talk And Type");
                    }));
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns false when the permission check does not return the string "true" or when
        /// building the recognizer fails. Otherwise it returns InitializeRecognizer's result. The
        /// two config flags are read in every case.
        /// </summary>
        public async Task<bool> InitialiseSTT()
        {
            bool blnSuccess = true;
            Language language = null;
            if (await DictationSetupChecker.MicrophonePermissions.RequestMicrophonePermission() == "true")
            {
                try
                {
                    // If this call throws, language stays null. ShowLanguageInfo then fails on
                    // DisplayName inside its own try, and only a trace is written.
                    language = _speechModel.GetCurrentLanguage(SpeechRecognizer.SystemSpeechLanguage.LanguageTag);
                    blnSuccess = await InitializeRecognizer(language);
                }
                catch (Exception exc)
                {
                    // On any failure the language dialog is shown and the region-language settings
                    // page is opened.
                    ShowLanguageInfo(language);
                    blnSuccess = false;
                    if (Application.Current != null)
                    {
                        Application.Current.Dispatcher.Invoke((Action)(() =>
                        {
                            System.Diagnostics.Trace.WriteLine(exc.ToString(), "Talk And Type Error");
                        }));
                    }
                }
                }
                else
                {
                    blnSuccess = false;
                }
                // Both flags can only be switched on here. A later InitialiseSTT that reads a
                // different value does not clear them.
                string showKeystrokes = ConfigurationManager.AppSettings.Get("ShowKeyStrokes");
            if (!string.IsNullOrEmpty(showKeystrokes) && showKeystrokes == "true")
            {
                _ShowKeyStrokes = true;
            }
            var restartOnSoundCount = ConfigurationManager.AppSettings.Get("IncreaseDictationResponseTime");
            if (!string.IsNullOrEmpty(restartOnSoundCount) && restartOnSoundCount == "true")
            {
                _RestartOnLargeSoundCount = true;
            }
            return blnSuccess;
        }

        /// <summary>
        /// Returns true without doing anything when already listening or when the recognizer is not
        /// Idle. Returns false only when StartAsync throws, in which case Listening is reset so the
        /// watchdog will retry.
        /// </summary>
        public async Task<bool> Start()
        {
            if (Listening)
            {
                return true;
            }
            if (_speechRecognizer.State != SpeechRecognizerState.Idle)
                      {
                          return true;
                      }


            try
            {
                // Start continuous check
                Listening = true;
                await _speechRecognizer.ContinuousRecognitionSession.StartAsync();
                // Recreated after every successful start, so a rebuild started by the timer
                // replaces the timer that triggered it.
                InitialiseRecognitionIsRunningTimer();
                IsInitialised = true;
                return true;
            }
            catch (Exception ex)
            {
                Listening = false;
                if (Application.Current != null)
                {
                    Application.Current.Dispatcher.Invoke((Action)(() =>
                    {
                        System.Diagnostics.Trace.WriteLine(ex.Message, "Talk And Type Error");
                    }));
                }
                // Only the privacy-policy failure shows a dialog. Other start errors are traced
                // only.
                ShowSpeechInfo(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns false only when creating the timer throws.
        /// </summary>
        private bool InitialiseRecognitionIsRunningTimer()
        {
            // Start Timer that checks if speech recognition still running or threw an unexpected exception
            bool blnSuccess = false;
            try
            {
                // The previous timer is disabled and its handler detached, so only one timer ever
                // drives OnTimedEvent_IsRecognitionRunning.
                if (_checkRecognitionIsRunning != null)
                {
                    _checkRecognitionIsRunning.Enabled = false;
                    _checkRecognitionIsRunning.Elapsed -= OnTimedEvent_IsRecognitionRunning;
                }
                // 1000 ms with AutoReset, so the check repeats every second until Enabled is set
                // false.
                _checkRecognitionIsRunning = new System.Timers.Timer(1000);
                _checkRecognitionIsRunning.Elapsed += OnTimedEvent_IsRecognitionRunning;
                _checkRecognitionIsRunning.AutoReset = true;
                _checkRecognitionIsRunning.Enabled = true;
                blnSuccess = true;
            }
            catch (Exception exc)
            {
                if (Application.Current != null)
                {
                    Application.Current.Dispatcher.Invoke((Action)(() =>
                    {
                        System.Diagnostics.Trace.WriteLine("Error in method: " + exc.ToString(), "Talk And Type");
                    }));
                }

            }
            return blnSuccess;
        }

        /// <summary>
        /// Full shutdown: the timer is left disabled so no rebuild follows, the SpeechRuntime
        /// process is killed and all counters and the capitalisation flag are reset. It contains no
        /// await, so it completes synchronously.
        /// </summary>
        public async Task Stop()
        {
            if (_checkRecognitionIsRunning != null)
            {
                _checkRecognitionIsRunning.Enabled = false;
            }
            IsInitialised = false;
            CleanUpSpeechRecognizer();
            CloseSpeechRuntimeExe();

            _iRecognitionResultGeneratedCount = 0;
            _soundReceivedCount = 0;
            _capitaliseNextRecognition = false;
        }

        /// <summary>
        /// Lighter teardown used by the watchdog just before rebuilding. It keeps the SpeechRuntime
        /// process and counters, and expects _checkRecognitionIsRunning to be non-null because only
        /// the timer handler calls it.
        /// </summary>
        private async Task StopFromTimer()
        {
            _checkRecognitionIsRunning.Enabled = false;
            IsInitialised = false;
            CleanUpSpeechRecognizer();
        }

        /// <summary>
        /// True when a reinitialise operation is already in process. Prevents
        /// further reinitialisations until enough time has passed for the
        /// current one to finish.
        /// </summary>
        public bool RecognitionIsReinitialising
        {
            get
            {
                return (System.Threading.Interlocked.Read(ref _recognitionIsReinitialising) == 1);
            }
            set
            {
                // Convert.ToInt64 maps true to 1 and false to 0, matching the getter's comparison
                // with 1.
                System.Threading.Interlocked.Exchange(ref _recognitionIsReinitialising, Convert.ToInt64(value));
            }
        }

        #endregion Public Methods

        #region Recoginition Areas

        /// <summary>
        /// Returns false without building anything when a recognizer already exists but no timer
        /// has been created yet, that is when InitialiseSTT runs twice before Start. Otherwise any
        /// old recognizer is cleaned up and a new one is built.
        /// </summary>
        private async Task<bool> InitializeRecognizer(Language recognizerLanguage)
        {
            if (_speechRecognizer != null)
            {
                // cleanup prior to re-initializing this scenario.
                if (_checkRecognitionIsRunning == null)
                {
                    return false;
                }
                CleanUpSpeechRecognizer();

            }

            // Initialize the SpeechRecognizer and set up the event handlers.
            _speechRecognizer = new SpeechRecognizer(recognizerLanguage);


            // Order matters: timeouts and constraints are set and compiled before the event
            // handlers are attached and before Start calls StartAsync.
            SetSpeechRecognizerTimeouts();

            await ApplySpeechRecognizerConstraints();

            HandleSpeechRecognizerEvents();
            return true;
        }

        private async Task ApplySpeechRecognizerConstraints()
        {
            // A single dictation topic constraint. A failed compilation is only traced, so
            // InitializeRecognizer still returns true.
            var topicConstraint = new SpeechRecognitionTopicConstraint(SpeechRecognitionScenario.Dictation, "dictation");
            _speechRecognizer.Constraints.Add(topicConstraint);

            // Commit the list of constraints you set.
            SpeechRecognitionCompilationResult result = await _speechRecognizer.CompileConstraintsAsync();

            if (result.Status != SpeechRecognitionResultStatus.Success)
            {
                if (Application.Current != null)
                {
                    Application.Current.Dispatcher.Invoke((Action)(() =>
                    {
                        Trace.WriteLine("Grammar Compilation Failed - " + result.Status.ToString(), "Talk And Type");
                    }));
                }
            }
        }

        private void SetSpeechRecognizerTimeouts()
        {
            // Each timeout is 30 minutes (hours 0, minutes 30, seconds 0).
            _speechRecognizer.Timeouts.BabbleTimeout = new TimeSpan(0, 30, 00);
            _speechRecognizer.Timeouts.EndSilenceTimeout = new TimeSpan(0, 30, 00);
            _speechRecognizer.Timeouts.InitialSilenceTimeout = new TimeSpan(0, 30, 00);
        }

        private void HandleSpeechRecognizerEvents()
        {
            _speechRecognizer.StateChanged += SpeechRecognizer_StateChanged;
            _speechRecognizer.ContinuousRecognitionSession.Completed += ContinuousRecognitionSession_Completed;
            _speechRecognizer.ContinuousRecognitionSession.ResultGenerated += ContinuousRecognitionSession_ResultGenerated;
            _speechRecognizer.HypothesisGenerated += SpeechRecognizer_HypothesisGenerated;
            _speechRecognizer.RecognitionQualityDegrading += _speechRecognizer_RecognitionQualityDegrading;
        }

        /// <summary>
        /// Quality problems such as noise or volume issues are only traced and never trigger a
        /// restart.
        /// </summary>
        private void _speechRecognizer_RecognitionQualityDegrading(SpeechRecognizer sender, SpeechRecognitionQualityDegradingEventArgs args)
        {
            if (Application.Current != null)
            {
                Application.Current.Dispatcher.Invoke((Action)(() =>
                {
                    System.Diagnostics.Trace.WriteLine("_speechRecognizer_RecognitionQualityDegrading - Problem = " + args.Problem.ToString(), "Talk And Type");
                }));
            }

        }

        /// <summary>
        /// Classification runs on a thread pool task that then invokes the dispatcher, so the
        /// recognizer event thread is not blocked. It checks commands or highlights first, then
        /// text commands, then punctuation, and otherwise inserts the text. Each input takes one
        /// branch.
        /// </summary>
        private void ProcessRecognitionResult(string value)
        {
            if(Application.Current != null)
            {
                Task.Run(() =>
                {
                    // Run Back Ground
                    Application.Current.Dispatcher.Invoke((Action)(() =>
                    {
                // Process Speech Result
                string highlight;
                        if (SpeechCommands.IsCommandOrHighlight(value, out highlight))
                        {
                            Trace.Write("ProcessRecognitionResult - IsCommandOrHighlight " + highlight);
                            _speechListener.ActionSpeechCommand(highlight);
                            // Commands reset pending capitalisation, so a command spoken after a
                            // full stop does not carry capitalisation to later text.
                            _capitaliseNextRecognition = false;
                        }
                        else if (SpeechCommands.IsTextCommand(value))
                        {
                            Trace.Write("ProcessRecognitionResult - IsTextCommand " + value);
                            _speechListener.AlterSpeechText(value);
                            _capitaliseNextRecognition = false;
                        }
                else
                        {
                    string punctuationCommand;
                    bool removeSpace;
                    bool noFollowingSpace;
                    bool capitaliseNextRecognition;
                    // The punctuation check is passed the recognizer's language tag. It also
                    // reports whether spacing is removed before or after the mark and whether the
                    // next text should be capitalised.
                    if (SpeechCommands.IsPunctuationCommand(value, _speechRecognizer.CurrentLanguage.LanguageTag, out removeSpace, out punctuationCommand, out capitaliseNextRecognition, out noFollowingSpace))
                            {
                        Trace.Write("ProcessRecognitionResult - IsPunctuationCommand " + punctuationCommand);
                        _speechListener.SetPunctuation(removeSpace, punctuationCommand, noFollowingSpace, -1);
                        _capitaliseNextRecognition = capitaliseNextRecognition;
                            }
                            else
                            {
                        // The capitalisation is used once. For example, after a full stop, "hello
                        // " becomes "Hello " and the flag is cleared.
                        if (_capitaliseNextRecognition)
                                {
                            _capitaliseNextRecognition = false;
                            if(!string.IsNullOrEmpty(value))
                            {
                                value = value.FirstCharToUpper();
                                }
                                }

                        // value always ends with the space appended in
                        // ContinuousRecognitionSession_ResultGenerated. A recognised "\n" arrives
                        // as "\n " and is sent as "\r\n", and "\n\n " is sent as "\n\n".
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
                                    if(_ShowKeyStrokes)
                                    {
                            Trace.WriteLine("ProcessRecognitionResult - " + value, "Talk And Type");
                                    }
                                    else
                                    {
                            // Masks the traced text, for example "hi there " is traced as "**
                            // ***** ".
                            Regex regEx = new Regex(@"\S");
                            Trace.WriteLine("ProcessRecognitionResult - " + regEx.Replace(value, "*"), "Talk And Type");
                                    }
                            }

                        }
                        }));
                });
            }
        }

        /// <summary>
        /// Matches part of the exception message text. On a match it shows the privacy dialog and,
        /// once that modal dialog closes, opens the speech privacy settings page. Any other message
        /// is ignored.
        /// </summary>
        private async void ShowSpeechInfo(string exMessage)
        {

            if (exMessage.Contains("The speech privacy policy was not accepted"))
            {
                var popupMessage = _privacyMessage + "\r\n\r\n" + _privacyAdminMessage;
                ShowWindowsDialog(popupMessage, _messageTitle, false);
                await Launcher.LaunchUriAsync(new Uri(_speechTypeSettings));
            }
        }

        /// <summary>
        /// Any failure, including a null language, is caught and traced, and the settings page is
        /// not opened in that case.
        /// </summary>
        private async void ShowLanguageInfo(Language language)
        {
            try
            {
                ShowWindowsDialog(GetLanguageMessageText(language.DisplayName), _messageTitle, false);

                await Launcher.LaunchUriAsync(new Uri(_languageSettings));
            }
            catch (Exception exc)
            {
                if (Application.Current != null)
                {
                    Application.Current.Dispatcher.Invoke((Action)(() =>
                    {
                        System.Diagnostics.Trace.WriteLine("Error in method " + exc.ToString(), "Talk And Type");
                    }));
                }
            }
        }

        /// <summary>
        /// Dispatcher.Invoke with ShowDialog blocks the caller until the user closes the topmost
        /// dialog.
        /// </summary>
        private void ShowWindowsDialog(string message, string title, bool isYesNo)
        {
          if (Application.Current != null)
          {
            Application.Current.Dispatcher.Invoke((Action)(() =>
            {
              var speechInfoDialog = new WindowsDialog(message, title, isYesNo);
              speechInfoDialog.Topmost = true;
              speechInfoDialog.ShowDialog();
            }));
          }
        }

        /// <summary>
        /// Joins the language, language-admin and privacy-admin messages with blank lines and
        /// replaces each "(languagename)" placeholder with the language's display name.
        /// </summary>
        private string GetLanguageMessageText(string displayName)
        {
            string message = _languageMessage + "\r\n\r\n" + _languageAdminMessage + "\r\n\r\n" + _privacyAdminMessage;
            return message.Replace("(languagename)", displayName);
        }

        /// <summary>
        /// Low-confidence text is never inserted. A recognised punctuation command is still
        /// applied; anything else shows a "sorry" dialog, and the builder is cleared after the
        /// dialog closes.
        /// </summary>
        private void DiscardLowConfidenceText(String discardedText)
        {
            // Potentially If Low Confidence Check if anything said and Speech Punctuation Adjusted Accordingly.
            if (IsPunctuation(discardedText))
            {
                return;
            }

            if (Application.Current != null)
            {
                Application.Current.Dispatcher.Invoke((Action)(() =>
                {
                    ShowWindowsDialog(CommonControls.Resources.Instance.GetLocalizedValue("TalkAndTypeSorryNoCatchPhrase"), ApplicationSettings.Instance.ApplicationTitle, false);
                }));
            }

            ClearDictationTextBuilder();
        }

        /// <summary>
        /// Only the spacing outputs are used here; the capitalisation result is ignored, so a
        /// low-confidence full stop does not capitalise the next text.
        /// </summary>
        private bool IsPunctuation(string discardedText)
        {
            bool removeSpace, noFollowingSpace;
            string punctuationCommand;
            bool capitaliseNextRecognition;
            if (SpeechCommands.IsPunctuationCommand(discardedText, _speechRecognizer.CurrentLanguage.DisplayName, out removeSpace, out punctuationCommand, out capitaliseNextRecognition, out noFollowingSpace))
            {
                if (Application.Current != null)
                {
                    Application.Current.Dispatcher.Invoke((Action)(() =>
                    {
                        _speechListener.SetPunctuation(removeSpace, punctuationCommand, noFollowingSpace, -1);
                    }));
                }
                return true;
            }
            return false;
        }

        private void ClearDictationTextBuilder()
        {
            _dictatedTextBuilder.Clear();
        }

        #endregion Recoginition Areas

        #region Events

        /// <summary>
        /// Success and TimeoutExceeded are treated as normal ends. UserCanceled requests a rebuild
        /// and any other status is traced. In every case Listening becomes false, so the watchdog
        /// rebuilds the recognizer within about a second.
        /// </summary>
        private void ContinuousRecognitionSession_Completed(SpeechContinuousRecognitionSession sender, SpeechContinuousRecognitionCompletedEventArgs args)
        {
          if (args.Status != SpeechRecognitionResultStatus.Success
              && args.Status != SpeechRecognitionResultStatus.TimeoutExceeded)
          {
            if (args.Status == SpeechRecognitionResultStatus.UserCanceled)
            {
              _blnReInitialiseSpeechToText = true;
            }
            else
            {
              if (Application.Current != null)
              {
                Application.Current.Dispatcher.Invoke((Action)(() =>
                {
                  System.Diagnostics.Trace.WriteLine("Continuos Recognition Completed - " + args.Status.ToString(),  "Talk And Type");
                }));
              }
            }

          }
          Listening = false;
        }

        private void SpeechRecognizer_HypothesisGenerated(SpeechRecognizer sender, SpeechRecognitionHypothesisGeneratedEventArgs args)
        {

            var hypothesis = args.Hypothesis.Text;

            string textboxContent = string.Concat(_dictatedTextBuilder.ToString(), " ", hypothesis, " ...");
        }

        /// <summary>
        /// Runs on a recognizer thread for each finished phrase. The text is appended with a
        /// trailing space, processed and cleared, or discarded when confidence is low. The finally
        /// block counts the event even when processing throws.
        /// </summary>
        private void ContinuousRecognitionSession_ResultGenerated(SpeechContinuousRecognitionSession sender,
                                                                    SpeechContinuousRecognitionResultGeneratedEventArgs args)
        {
            try
            {
                _soundReceivedCount = 0;

                // Speech Confidence Level - High, Medium Allow. Low Discarded.
                if (args.Result.Confidence == SpeechRecognitionConfidence.Medium
                    || args.Result.Confidence == SpeechRecognitionConfidence.High)
                {
                    _dictatedTextBuilder.Append(args.Result.Text + " ");
                    ProcessRecognitionResult(_dictatedTextBuilder.ToString());
                    ClearDictationTextBuilder();
                }
                else
                {
                    DiscardLowConfidenceText(args.Result.Text);
                }

                if (Application.Current != null)
                {
                    Application.Current.Dispatcher.Invoke((Action)(() =>
                    {

                        if (_ShowKeyStrokes)
                        {
                            System.Diagnostics.Trace.WriteLine("ContinuousRecognitionSession_ResultGenerated - " + args.Result.Text, "Talk And Type");
                        }
                        else
                        {
                            Regex regEx = new Regex(@"\S");
                            System.Diagnostics.Trace.WriteLine("ContinuousRecognitionSession_ResultGenerated - " + regEx.Replace(args.Result.Text, "*"), "Talk And Type");
                        }

                        System.Diagnostics.Trace.WriteLine("ContinuousRecognitionSession_ResultGenerated - " + args.Result.Confidence.ToString(), "Talk And Type");
                    }));
                }
            }
            catch (Exception Exc)
            {
                if (Application.Current != null)
                {
                    Application.Current.Dispatcher.Invoke((Action)(() =>
                    {
                        System.Diagnostics.Trace.WriteLine("Error in method " + Exc.ToString(), "Talk And Type");
                    }));
                }
            }
            finally
            {
                _iRecognitionResultGeneratedCount++;
                // Killing the speech runtime and clearing Listening hands the restart to the
                // watchdog timer, which rebuilds the recognizer on its next tick.
                if (_iRecognitionResultGeneratedCount > _RecognitionEventLimit)
                {
                    _iRecognitionResultGeneratedCount = 0;
                    // Restart Microphone every x results (Speech Recognition Time Out workaround)
                    // Close Speech Runtime - Workaround
                    CloseSpeechRuntimeExe();
                    Listening = false;
                }
            }
        }

        private void SpeechRecognizer_StateChanged(SpeechRecognizer sender, SpeechRecognizerStateChangedEventArgs args)
        {
            try
            {
                if (Application.Current != null)
                {
                    Application.Current.Dispatcher.Invoke((Action)(() =>
                    {
                        Application application = Application.Current;
                    }));

                }

                var recognizerState = args.State;

                // Every state change is counted, not only sound start and end. Each result resets
                // the count.
                if (_RestartOnLargeSoundCount)
                {
                    _soundReceivedCount++;
                }

                switch (recognizerState)
                {
                    case SpeechRecognizerState.SoundStarted:
                        if (Application.Current != null)
                            {
                            Application.Current.Dispatcher.Invoke((Action)(() =>
                            {
                                _speechListener.DictationChangeAnimationState(true);
                                System.Diagnostics.Trace.WriteLine("SpeechRecognizer_StateChanged - Sound Started - Count" + _soundReceivedCount.ToString(), "Talk And Type");
                            }));
                        }
                        break;
                    case SpeechRecognizerState.SoundEnded:
                        if (Application.Current != null)
                            {
                            Application.Current.Dispatcher.Invoke((Action)(() =>
                            {
                                _speechListener.DictationChangeAnimationState(false);
                                System.Diagnostics.Trace.WriteLine("SpeechRecognizer_StateChanged - Sound ended - Count" + _soundReceivedCount.ToString(), "Talk And Type");
                            }));
                        }
                        break;
                }
                // 21 state changes without an intervening result kill the speech runtime, reset
                // both counters and let the watchdog restart. This applies only when
                // IncreaseDictationResponseTime is "true".
                if (_RestartOnLargeSoundCount && _soundReceivedCount > 20)
                {
                    _soundReceivedCount = 0;
                    CloseSpeechRuntimeExe();
                    _iRecognitionResultGeneratedCount = 0;
                    Listening = false;
                }
            }
            catch (Exception)
            {
                //can happen when we close the application
            }
        }

        /// <summary>
        /// Fires every second on a thread pool thread. When the session has stopped or a rebuild
        /// was requested, it stops, reinitialises and restarts the recognizer. The interlocked flag
        /// makes later ticks skip while an awaited rebuild is still running.
        /// </summary>
        private async void OnTimedEvent_IsRecognitionRunning(Object sender, ElapsedEventArgs e)
        {
            try
            {
                if (!Listening || _blnReInitialiseSpeechToText)
                {
                    if (!RecognitionIsReinitialising)
                    {
                        try
                        {
                            RecognitionIsReinitialising = true;

                            await StopFromTimer();

                            // Cleared before InitialiseSTT, so a UserCanceled completion during
                            // the rebuild requests a new one.
                            _blnReInitialiseSpeechToText = false;
                            await InitialiseSTT();
                            await Start();
                        }
                        finally
                        {
                            // Cleared even when InitialiseSTT or Start throws or fails, so a later
                            // tick can try again while Listening is still false.
                            RecognitionIsReinitialising = false;
                        }
                    }
                }
            }
            catch (Exception)
            {
                //can happen when we close the application
            }
        }

        /// <summary>
        /// Close SpeechRuntime.exe if already running in background
        /// </summary>
        private void CloseSpeechRuntimeExe()
        {
            // Kills the process only when exactly one SpeechRuntime process exists; with none or
            // several nothing is killed. The 300 ms sleep runs while the lock is held, so
            // concurrent callers wait for it.
            try
            {
                lock (_Lock)
                {
                    Process[] p = Process.GetProcessesByName("SpeechRuntime");
                    if (p.Length == 1)
                    {
                        p[0].Kill();
                        System.Threading.Thread.Sleep(300);
                    }
                }
            }
            catch (Exception exc)
            {
                if (Application.Current != null)
                {
                    Application.Current.Dispatcher.Invoke((Action)(() =>
                    {
                        System.Diagnostics.Trace.WriteLine("Error in method: " + exc.ToString(), "Talk And Type");
                    }));
                }
            }

        }
        #endregion Events
    }
}
