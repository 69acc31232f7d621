/*
 * Wires this listener into the shared highlighting engine, speech hook, settings and spell engine
 * at startup, and handles the toolbar's docking, sizing and placement afterwards.
 * RegisterForTemplateMessage is the entry point: it subscribes to engine events, copies speech
 * flags from ApplicationSettings, loads toolbar settings, applies activation-code feature defaults
 * on first run, then wires the speller and registry start-up entry. Docking changes come back
 * through _appbar_AppBarDockChanged, which re-lays out the toolbar, saves the new DockType into
 * settings and moves an open image dictionary window clear of the bar. Most methods trace and
 * swallow any exception, so a failure stops only the rest of the method it happens in.
 */
using System;

namespace RW8
{

	public partial class AppBarListener : IAppBarListener, IDisposable, ScanningApplication.IScanningListener, Dictionary_Presentation_Layer.IPictureDictionaryListener, PredictionPresentation.IPredictionListener, CommonControls.ISpellingListener, CommonControls.IResourceStyleEditor, CommonControls.IPDFReaderController, TalkAndType.ISpeechListener
	{
        /// <summary>
        /// Runs the whole startup wiring in one try block, so an exception at any step skips every
        /// later step (including the speller, hot keys and start-up registry entry) and is only
        /// traced. The engine events must be subscribed before settings are applied, because later
        /// steps such as LoadToolbarSettings and ApplyDefaultFeaturesFromActCode can raise changes
        /// the handlers react to.
        /// </summary>
        internal void RegisterForTemplateMessage()
		{
			try
			{
				// Spelling server processes are stopped before anything else, so a spell engine
				// created later in this method starts from a fresh process.
				Jalnetro.ReadAndWrite.CheckIt.CheckIt.KillSpellingServerProcesses();

				// HighlightingEngine is a shared instance; the handlers attached below stay
				// attached for as long as that instance lives, and nothing in this method removes
				// them.
				this._hClass = HighlightingEngine.Instance;
				this._hClass.MessageEvent +=new HighlightingEngine.MessageDelegate(_hClass_MessageEvent);
				this._hClass.DisplaySpellCheckWindow +=new HighlightingEngine.RightClickSpellCheck(_hClass_DisplaySpellCheckWindow);
				this._hClass.DisplayHomophoneWindow +=new HighlightingEngine.RightClickHomophoneCheck(_hClass_DisplayHomophoneWindow);
				this._hClass.FocusWindowChanged +=new HighlightingEngine.SimpleDelegate(_hClass_FocusWindowChanged);
				this._hClass.RemoveHighlightInWindow +=new HighlightingEngine.SimpleDelegate(_hClass_RemoveHighlightInWindow);

				// The same settings instance is kept in _settings and read by most handlers in
				// this class.
				this._settings = ApplicationSettings.Instance;

				// enable the speech modes used
				if (this._settings.Speech.SpeakAsIType)
				{
					// Each speech mode is only switched on here, never off: a false setting leaves
					// whatever value the engine already holds.
					this._hClass.SpeakAsIType = true;
				}
				if (this._settings.Speech.SpeakOnEachSentence)
				{
					this._hClass.SpeakOnEachSentence = true;
				}
				if (this._settings.Speech.SpeakOnEachWord)
				{
					this._hClass.SpeakOnEachWord = true;
				}
				if (this._settings.Speech.SpeakOnEachLetter)
				{
					this._hClass.SpeakOnEachLetter = true;
				}

				// The engine calls back into this class for screen-reading checks and for whether
				// words with digits are ignored, so these answers follow the current settings
				// instead of a copy taken now.
				this._hClass.ScreenReadingCheck +=new HighlightingEngine.CheckScreenReading(_hClass_ScreenReadingCheck);
				this._hClass.SpellIgnoreNumbers +=new HighlightingEngine.SpellingIgnoreWordsWithNumbers(_hClass_SpellIgnoreNumbers);
				this._hClass.OfflineSpeechActivated +=new HighlightingEngine.SimpleDelegate(OfflineSpeechActivated);

				// initialise our screenreader
				if (global::ApplicationSettings.Instance.Speech.ScreenReadingEnabled)
				{
					// Screen reading is initialised only when enabled at startup; turning it on
					// later is not handled in this method.
					this.InitialiseScreenReading();
				}
				// load toolbar settings
				this.LoadToolbarSettings();

                //Only perform this if there is a valid licence and the user is not running GFE Lite
                if (!_licence.Type.Equals(Jalnetro.ReadAndWrite.Licensing.Licence.LicenceType.GFELITE) && !_licence.Type.Equals(Jalnetro.ReadAndWrite.Licensing.Licence.LicenceType.MULTIUSEREVALUATION) && !_licence.Type.Equals(Jalnetro.ReadAndWrite.Licensing.Licence.LicenceType.SINGLEUSEREVALUATION))
                {
                    // implement the act code settings it they exist

                    bool blnFirstRunWizUsed = false;
                    // blnFirstRunWizUsed is simply the inverse of _RWNotRunBefore. Example:
                    // _RWNotRunBefore true gives false here, which later lets
                    // ApplyDefaultFeaturesFromActCode change the My Features group and the icon
                    // set.
                    if (!_RWNotRunBefore)
                    {   
                        blnFirstRunWizUsed = true;
                    }
                    // Activation-code defaults are applied only on the activation's first run, and
                    // only for licence types outside the three excluded above.
                    if (Jalnetro.ReadAndWrite.Licensing.Activation.IsFirstTimeRun)
                    {
                        this.ApplyDefaultFeaturesFromActCode(blnFirstRunWizUsed );
                    }
                    // Cleared after the check, so a second call in the same session treats the
                    // first-run wizard as used.
                    this._RWNotRunBefore = false;
                }

				// initialise the spell engine
				this._speller = SpellInterface.SpellingMain.GetInstance(this._settings);

                //Provide the speller with our Proper Noun ignore list
                this._speller.StorageProperty = this._storage;
                // The storage must be handed to the speller before its prohibited words are
                // loaded; AppBar_PropertyChanged reloads the same list when the language changes.
                this._storage.LoadProhibitedWords();


				// watch for app settings changes
				ApplicationSettings.Instance.AppBar.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(AppBar_PropertyChanged);

				// Hot keys are set up after the speller and settings listeners exist, so a hot key
				// pressed straight away has them to work with.
				this.HotKeysInitialise();

				// set the homophone settings
				this._hClass.HomophoneFontColor = (HighlightingEngine.HomophoneFontColorType)ConvertToEnum(typeof(HighlightingEngine.BackColors), this._settings.Homophones.HighlightColour);
				
				// Speech and play events drive highlighting of spoken text; they are attached
				// after the homophone colour is set.
				this._hClass.HighlightSpeechEvent +=new HighlightingEngine.SpeechEvent(_hClass_HighlightSpeechEvent);
				this._hClass.HighlightPlayEvent +=new HighlightingEngine.SpeechPlayEvent(_hClass_HighlightPlayEvent);

				//Statistics
				this._hClass.WordTyped +=new HighlightingEngine.SimpleDelegate(_hClass_WordTyped);
				this._hClass.isThisAHomophone +=new HighlightingEngine.HomophoneCheck(_hClass_isThisAHomophone);
				// SpeechHookListener is also a shared instance; its spelling dialog, word-typed,
				// screenshot and text reader events are all routed to this class.
				this._SpeechHookListener = SpeechHookListener.Instance;
				this._SpeechHookListener.OpenSpellDialogEvent +=new SpeechHookListener.OpenSpellDialogDelegate(_SpeechHookListener_OpenSpellDialogEvent);
				this._SpeechHookListener.WordTyped +=new SpeechHookListener.SimpleDelegate(_SpeechHookListener_WordTyped);
				this._SpeechHookListener.ScreenshotHightlightEvent +=new SpeechHookListener.ScreenshotHighlightDelegate(_SpeechHookListener_ScreenshotHightlightEvent);
				// High contrast mode is read once here; a later change to the system setting is
				// not picked up by this method.
				this._highContrast = System.Windows.Forms.SystemInformation.HighContrast;
				this._SpeechHookListener.TextReaderOpenedMessage +=new SpeechHookListener.delegTextReaderOpenedMessage(_SpeechHookListener_TextReaderOpenedMessage);

				// Passes the ratio held in _dblDPIRatio at this moment; later changes to the field
				// are not pushed to the listener by this method.
				this._SpeechHookListener.DPIRatio = this._dblDPIRatio;

				//NON SETTINGS - Always on - Enterprise
				if (this._settings.IsEnterprise)
				{
					// Enterprise builds always set this engine flag, whatever the user settings
					// say.
					this._hClass.EnterpriseCloseProgressWindow = true;
				}

				// Initialise the custom Popup dictionary window properties
				this.InitialisePopupDictionary();

				//Settings
				this.RegisterForSettingsChanges();

				// Runs last, so the registry start-up entry is written only if every earlier step
				// succeeded.
				this.LaunchOnStartUp();

			}
			catch (Exception ex)
			{
				// Errors are only traced; callers get no signal that startup wiring stopped part
				// way.
				System.Diagnostics.Trace.WriteLine("Error in method : " + ex.ToString());
			}
		}

		#region Events

		/// <summary>
		/// Reacts to AppBar setting changes by matching the raised property name as an exact,
		/// case-sensitive string; any other property is ignored.
		/// </summary>
		private void AppBar_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// A language change reloads the language-specific prohibited word list, resizes
			// buttons for the new text and tells the logic layer the new language, in that order.
			if (e.PropertyName == "Language")
			{
				//Storage for PropNouns must be refreshed
				this._storage.LoadProhibitedWords();
				// set the button sizes and font up
				this._toolbar.SetButtonDefaultSizes();
			

				//Send the new language settings to the logic layer
				ServiceBridge.Logic.CurrentLanguageChanged(global::ApplicationSettings.Instance.AppBar.Language);
			}

			// Switching lockdown mode closes the settings window whichever way the flag changed.
			if (e.PropertyName == "LockDownMode")
			{
				// if the dialog is open close it
				// as only one dialog can be open at a time and lockdown would conflict
				// the settings of the popups
				this.CloseSettingsWindow();
			}
		}

	

		#endregion

		#region Windows Startup Registry Check

		/// <summary>
		/// Keeps the per-user Run registry value in line with the RunOnStartUp setting, unless a
		/// config value or a machine-wide marker file blocks it.
		/// </summary>
		private void LaunchOnStartUp()
		{
			try
			{
				//If Read&Write has been launced from a batch file via the command line
				//pass in the value BlockLaunchOnStartup in the Read&Write.exe.Config file
				//with a value of 1
				string blockOnStartup = System.Configuration.ConfigurationManager.AppSettings["BlockLaunchOnStartup"];
				// Only the exact value "1" blocks; a missing, empty or any other value carries on
				// to the registry step.
				if(!string.IsNullOrEmpty(blockOnStartup))
				{
					if(blockOnStartup == "1") 
					{
						return;
					}
				}

				Microsoft.Win32.RegistryKey startup;

				//check to see if the no launch flag has been set
				if (!System.IO.File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Jalnetro\\ReadAndWrite\\nolaunch.dat"))
				{
					// Opens the current user's Run key for writing; any failure, such as a missing
					// key or denied access, lands in the catch below and leaves the setting
					// unchanged.
					startup = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
					//start up value should be present
					if (this._settings.AppBar.RunOnStartUp)
					{
						// The value holds the current executable path, so moving the executable is
						// picked up the next time this runs.
						startup.SetValue("Read&Write", System.Windows.Forms.Application.ExecutablePath.ToString());
					}
					else
					{
						// Passing false means no exception is raised when the value is already
						// absent.
						startup.DeleteValue("Read&Write",false);
					}
				}
				else
				{
					// When the marker file exists in the common application data folder the entry
					// is always removed and the setting is forced off, overriding the user's
					// choice.
					Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true).DeleteValue("Read&Write", false);

					//need to reset the settings so its turned off
					this._settings.AppBar.RunOnStartUp = false;
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine("Error in method : " + ex.ToString());
			}
		}
		#endregion

		#region Spelling Log Code


		/// <summary>
		/// Raised when the Spell checker has been spell checking and spell checking logging is enabled.
		/// Called to send data back to our Server for creation of spell log images in our reporting tools.
		/// </summary>
		private void _SpellDialog_SpellLogPost(string context, string errorword, string replacement, string errortype, string date)
		{
			// Hands the five spelling log values plus the licence's Enterprise flag to
			// PostSpellingData through the dialog's BeginInvoke rather than calling it directly.
			_SpellDialog.BeginInvoke(new PostSpellingThread(Jalnetro.ReadAndWrite.Licensing.Activation.GetInstance().PostSpellingData), context,errorword, replacement, errortype, date, _licence.Enterprise);
		}

		#endregion

		/// <summary>
		/// Closes the splash form once; clearing the field makes repeated calls do nothing.
		/// </summary>
		internal void CloseSplashScreen()
		{
			try
			{
				if (this._frmSplash != null)
				{
					this._frmSplash.Close();
					this._frmSplash = null;
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine("Error in method: " + ex.ToString());
			}
		}

		#region Activation Code Features

        /// <summary>
        /// On first run, hides or shows each My Features toolbar button according to whether the
        /// activation code marks its feature as default, and on a fresh install also applies the
        /// activation's default icon set. Three lists are built in parallel while walking the
        /// toolbar: a lowercase button name, the same name joined to its toolbar index as
        /// "name:index", and the matching DEFAULT_FEATURES value, so entry i in the second and
        /// third lists always describe the same button. Example: an enabled button with text "Play"
        /// at index 7 adds "speak current", "speak current:7" and the play feature. A My Features
        /// item named "speak current" is then found, index 7 is parsed out and setVisible(7,
        /// isDefault) is called. Nothing happens unless the activation file exists, and an admin
        /// marker file skips the button step.
        /// </summary>
        private void ApplyDefaultFeaturesFromActCode(bool blnFirstRunWizUsed)
		{
			try
			{
				string strDisplayName = "";

				Jalnetro.ReadAndWrite.Licensing.Activation dh = Jalnetro.ReadAndWrite.Licensing.Activation.GetInstance();
				// Default features are initialised from the activation code before the file check,
				// so this runs even when the activation file is missing.
				dh.InitialiseDefaultFeatures(dh.ActivationCode);

				if (System.IO.File.Exists(Jalnetro.ReadAndWrite.Licensing.Licence.ActivationFilePath))
				{
					System.Collections.ArrayList altoolbarnames = new System.Collections.ArrayList();
					System.Collections.ArrayList altoolbarfullnameandindex = new System.Collections.ArrayList();
					System.Collections.ArrayList aldefaultfeatures = new System.Collections.ArrayList();

					// The toolbar is walked through its ICollection count, from index 0 to Count -
					// 1.
					for (int i = 0; i <= ((System.Collections.ICollection)_toolbar).Count - 1; i++)
					{
						// Buttons whose feature set is disabled are left out of all three lists,
						// so they are never made visible here.
						if (this._toolbar.getFeatureSetEnabled(i))
						{
							// Matching is on the button's displayed text exactly as written; text
							// not listed, for example in another language, falls to default and
							// the button is left untouched.
							switch (this._toolbar.getText(i))
							{
								case "Spell Check":
									altoolbarnames.Add("spelling");
									altoolbarfullnameandindex.Add("spelling:" + i.ToString());
									aldefaultfeatures.Add(Jalnetro.ReadAndWrite.Licensing.DEFAULT_FEATURES.Features_Spelling);
									break;
								case "Prediction":
									altoolbarnames.Add("prediction");
									altoolbarfullnameandindex.Add("prediction:" + i.ToString());
									aldefaultfeatures.Add(Jalnetro.ReadAndWrite.Licensing.DEFAULT_FEATURES.Features_Prediction);
									break;
								case "Dictionary":
									altoolbarnames.Add("dictionary");
									altoolbarfullnameandindex.Add("dictionary:" + i.ToString());
									aldefaultfeatures.Add(Jalnetro.ReadAndWrite.Licensing.DEFAULT_FEATURES.Features_Dictionary);
									break;
                                case "Picture Dictionary":
                                    altoolbarnames.Add("picture dictionary");
                                    altoolbarfullnameandindex.Add("picture dictionary:" + i.ToString());
                                    aldefaultfeatures.Add(Jalnetro.ReadAndWrite.Licensing.DEFAULT_FEATURES.Features_PictureDictionary);
                                    break;
								case "Word Wizard":
									altoolbarnames.Add("word wizard");
									altoolbarfullnameandindex.Add("word wizard:" + i.ToString());
                                    aldefaultfeatures.Add(Jalnetro.ReadAndWrite.Licensing.DEFAULT_FEATURES.Features_WordWizard);
									break;
								case "Show":
									altoolbarnames.Add("show homophones in ms word");
									altoolbarfullnameandindex.Add("show homophones in ms word:" + i.ToString());
                                    aldefaultfeatures.Add(Jalnetro.ReadAndWrite.Licensing.DEFAULT_FEATURES.Features_Homophone_MS_Show);
									break;
								case "Sounds Like":
									altoolbarnames.Add("get homophone suggestions");
									altoolbarfullnameandindex.Add("get homophone suggestions:" + i.ToString());
                                    aldefaultfeatures.Add(Jalnetro.ReadAndWrite.Licensing.DEFAULT_FEATURES.Feature_Homophone_Soundslike);
									break;
								case "Hide":
									altoolbarnames.Add("hide homophones in ms word");
									altoolbarfullnameandindex.Add("hide homophones in ms word:" + i.ToString());
                                    aldefaultfeatures.Add(Jalnetro.ReadAndWrite.Licensing.DEFAULT_FEATURES.Feature_Homophone_MS_Hide);
									break;
                                case "Verb Checker":
                                    altoolbarnames.Add("verb checker");
                                    altoolbarfullnameandindex.Add("verb checker:" + i.ToString());
                                    aldefaultfeatures.Add(Jalnetro.ReadAndWrite.Licensing.DEFAULT_FEATURES.Features_VerbChecker);
                                    break;
								case "Calculator":
									altoolbarnames.Add("calculator");
									altoolbarfullnameandindex.Add("calculator:" + i.ToString());
                                    aldefaultfeatures.Add(Jalnetro.ReadAndWrite.Licensing.DEFAULT_FEATURES.Features_CalculateWindow);
									break;
								case "Rewind":
									altoolbarnames.Add("rewind speech");
									altoolbarfullnameandindex.Add("rewind speech:" + i.ToString());
                                    aldefaultfeatures.Add(Jalnetro.ReadAndWrite.Licensing.DEFAULT_FEATURES.Features_Speech_Rewind);
									break;
								case "Play":
									altoolbarnames.Add("speak current");
                                    altoolbarfullnameandindex.Add("speak current:" + i.ToString());
                                    aldefaultfeatures.Add(Jalnetro.ReadAndWrite.Licensing.DEFAULT_FEATURES.Feattures_Speech_Play);
									break;
								case "Pause":
									altoolbarnames.Add("pause speech");
                                    altoolbarfullnameandindex.Add("pause speech:" + i.ToString());
                                    aldefaultfeatures.Add(Jalnetro.ReadAndWrite.Licensing.DEFAULT_FEATURES.Features_Speech_Pause);
									break;
								case "Forward":
									altoolbarnames.Add("fast forward speech");
									altoolbarfullnameandindex.Add("fast forward speech:" + i.ToString());
                                    aldefaultfeatures.Add(Jalnetro.ReadAndWrite.Licensing.DEFAULT_FEATURES.Features_Speech_Forward);
									break;
								case "Stop":
									altoolbarnames.Add("stop speech");
									altoolbarfullnameandindex.Add("stop speech:" + i.ToString());
                                    aldefaultfeatures.Add(Jalnetro.ReadAndWrite.Licensing.DEFAULT_FEATURES.Features_Speech_Stop);
									break;
                                case "Screenshot Reader":
                                    altoolbarnames.Add("screenshot reader");
                                    altoolbarfullnameandindex.Add("screenshot reader:" + i.ToString());
                                    aldefaultfeatures.Add(Jalnetro.ReadAndWrite.Licensing.DEFAULT_FEATURES.Features_Screenshot);
                                    break;
								case "Speech Maker":
									altoolbarnames.Add("speech maker");
									altoolbarfullnameandindex.Add("speech maker:" + i.ToString());
                                    aldefaultfeatures.Add(Jalnetro.ReadAndWrite.Licensing.DEFAULT_FEATURES.Feature_SpeechMaker);
									break;
                                case "Daisy Reader":
                                    altoolbarnames.Add("daisy reader");
                                    altoolbarfullnameandindex.Add("daisy reader:" + i.ToString());
                                    aldefaultfeatures.Add(Jalnetro.ReadAndWrite.Licensing.DEFAULT_FEATURES.Feature_Daisy);
                                    break;
								case "Pronounce":
									altoolbarnames.Add("pronunciation tutor");
                                    altoolbarfullnameandindex.Add("pronunciation tutor:" + i.ToString());
                                    aldefaultfeatures.Add(Jalnetro.ReadAndWrite.Licensing.DEFAULT_FEATURES.Features_Pronounciation_Tutor);
									break;
								case "Scan":
									altoolbarnames.Add("scan text");
									altoolbarfullnameandindex.Add("scan text:" + i.ToString());
                                    aldefaultfeatures.Add(Jalnetro.ReadAndWrite.Licensing.DEFAULT_FEATURES.Feature_Scanning);
									break;
                                case "Fact Finder":
                                    altoolbarnames.Add("fact finder");
                                    altoolbarfullnameandindex.Add("fact finder:" + i.ToString());
                                    aldefaultfeatures.Add(Jalnetro.ReadAndWrite.Licensing.DEFAULT_FEATURES.Features_Wizard);
                                    break;
                                case "Fact Folder":
                                    altoolbarnames.Add("fact folder");
                                    altoolbarfullnameandindex.Add("fact folder:" + i.ToString());
                                    aldefaultfeatures.Add(Jalnetro.ReadAndWrite.Licensing.DEFAULT_FEATURES.Features_NoteMaker);
                                    break;
                                case "Fact Mapper":
                                    altoolbarnames.Add("fact mapper");
                                    altoolbarfullnameandindex.Add("fact mapper:" + i.ToString());
                                    aldefaultfeatures.Add(Jalnetro.ReadAndWrite.Licensing.DEFAULT_FEATURES.Features_FactMapper);
                                    break;
                                case "Screen Masking":
                                    altoolbarnames.Add("screen masking");
                                    altoolbarfullnameandindex.Add("screen masking:" + i.ToString());
                                    aldefaultfeatures.Add(Jalnetro.ReadAndWrite.Licensing.DEFAULT_FEATURES.Features_ScreenMasking);
                                    break;
                                case "Speech Input":
                                    altoolbarnames.Add("speech input");
                                    altoolbarfullnameandindex.Add("speech input:" + i.ToString());
                                    aldefaultfeatures.Add(Jalnetro.ReadAndWrite.Licensing.DEFAULT_FEATURES.Features_SpeechInput);
                                    break;

                                case "Translator":
                                    altoolbarnames.Add("translator");
                                    altoolbarfullnameandindex.Add("translator:" + i.ToString());
                                    aldefaultfeatures.Add(Jalnetro.ReadAndWrite.Licensing.DEFAULT_FEATURES.Features_Translator);
                                    break;
                                case "PDF Aloud":
                                    altoolbarnames.Add("pdf aloud");
                                    altoolbarfullnameandindex.Add("pdf aloud:" + i.ToString());
                                    aldefaultfeatures.Add(Jalnetro.ReadAndWrite.Licensing.DEFAULT_FEATURES.Features_PDFAloud);
                                    break;
                                    
                                // All five highlight buttons share one feature value, so they are
                                // shown or hidden together.
                                case "Yellow highlight":
                                    altoolbarnames.Add("yellow highlight");
                                    altoolbarfullnameandindex.Add("yellow highlight:" + i.ToString());
                                    aldefaultfeatures.Add(Jalnetro.ReadAndWrite.Licensing.DEFAULT_FEATURES.Features_Highlighting);
                                    break;
                                case "Blue highlight":
                                    altoolbarnames.Add("blue highlight");
                                    altoolbarfullnameandindex.Add("blue highlight:" + i.ToString());
                                    aldefaultfeatures.Add(Jalnetro.ReadAndWrite.Licensing.DEFAULT_FEATURES.Features_Highlighting);
                                    break;
                                case "Green highlight":
                                    altoolbarnames.Add("green highlight");
                                    altoolbarfullnameandindex.Add("green highlight:" + i.ToString());
                                    aldefaultfeatures.Add(Jalnetro.ReadAndWrite.Licensing.DEFAULT_FEATURES.Features_Highlighting);
                                    break;
                                case "Pink highlight":
                                    altoolbarnames.Add("pink highlight");
                                    altoolbarfullnameandindex.Add("pink highlight:" + i.ToString());
                                    aldefaultfeatures.Add(Jalnetro.ReadAndWrite.Licensing.DEFAULT_FEATURES.Features_Highlighting);
                                    break;
                                case "Clear highlights":
                                    altoolbarnames.Add("clear highlights");
                                    altoolbarfullnameandindex.Add("clear highlights:" + i.ToString());
                                    aldefaultfeatures.Add(Jalnetro.ReadAndWrite.Licensing.DEFAULT_FEATURES.Features_Highlighting);
                                    break;
                                case "Collect highlights":
                                    altoolbarnames.Add("collect highlights");
                                    altoolbarfullnameandindex.Add("collect highlights:" + i.ToString());
                                    aldefaultfeatures.Add(Jalnetro.ReadAndWrite.Licensing.DEFAULT_FEATURES.Features_Highlighting);
                                    break;

								case "Vocabulary":
									altoolbarnames.Add("vocabulary list");
									altoolbarfullnameandindex.Add("vocabulary list:" + i.ToString());
                                    aldefaultfeatures.Add(Jalnetro.ReadAndWrite.Licensing.DEFAULT_FEATURES.Feature_VocabularyList);
									break;
								case "Voice Note":
									altoolbarnames.Add("voice note");
									altoolbarfullnameandindex.Add("voice note:" + i.ToString());
                                    aldefaultfeatures.Add(Jalnetro.ReadAndWrite.Licensing.DEFAULT_FEATURES.Feature_VoiceNote);
									break;
								// Summary is also tied to the highlighting feature rather than a
								// feature of its own.
								case "Summary":
									altoolbarnames.Add("summary");
									altoolbarfullnameandindex.Add("summary:" + i.ToString());
                                    aldefaultfeatures.Add(Jalnetro.ReadAndWrite.Licensing.DEFAULT_FEATURES.Features_Highlighting);
									break;
								case "Word Cloud":
									altoolbarnames.Add("word cloud");
									altoolbarfullnameandindex.Add("word cloud:" + i.ToString());
                                    aldefaultfeatures.Add(Jalnetro.ReadAndWrite.Licensing.DEFAULT_FEATURES.Feature_WordCloud);
									break;
								// Unknown button text adds nothing to any list, which keeps the
								// three lists the same length.
								default:
									break;
							}
						}
					}

					//sort the toolbarnames and remove duplicates
					altoolbarnames.Sort();

					// The name list was sorted just above; BinarySearch further down relies on
					// that order to find names.
					strDisplayName = "";

					//Apply new toolbar from activation file if using activation file and not using a group saved property
					//active in settings - check to see if active directory admin policy file export is present

					bool blnActiveDirectoryLogon = false;
					// An empty admin folder means no marker file can be found, so the active
					// directory flag stays false.
					strDisplayName = Jalnetro.ReadAndWrite.Licensing.Activation.GetAdminFolder();
					if (strDisplayName != "")
					{
						blnActiveDirectoryLogon = System.IO.File.Exists(strDisplayName + "\\UsingPrinUserSetting.dat");
					}

					// When the marker file exists in the admin folder the whole button visibility
					// step is skipped and the group keeps its saved visibility.
					if (blnActiveDirectoryLogon == false)
					{
						foreach (ButtonGroupItem bgi in this._settings.AppBar.ButtonGroupItems)
						{
							// The My Features group is changed when it is the current group, or at
							// any time when the first-run wizard has not been used.
							if (this._settings.AppBar.optToolbarButtonGroupNameCurrent.ToLower() == "My Features".ToLower() || !blnFirstRunWizUsed)
							{
								if ("My Features".ToLower() == bgi.sButtonGroupName.ToLower())
								{
									foreach (ToolbarButtonItem tbi in bgi.ToolbarButtonGroupItems)
									{
										strDisplayName = "";
										strDisplayName = tbi.sButtonName.ToLower();
										// A result of 0 or more means the name is among the
										// enabled buttons collected above; sorting just before is
										// what makes this search valid.
										if (altoolbarnames.BinarySearch(strDisplayName) >= 0)
										{
											// find the full information from the name that we will apply to the toolbar
											for (int i = 0; i <= altoolbarfullnameandindex.Count; i++)
											{
												// Takes the first "name:index" entry whose text
												// contains the item name anywhere, not only at the
												// start.
												string strCatchLine = altoolbarfullnameandindex[i].ToString();
												if (strCatchLine.IndexOf(strDisplayName) != -1)
												{
													// The part after the colon is the toolbar index
													// saved during the walk, e.g. "verb checker:12"
													// gives 12.
													int intItemIndex = int.Parse(strCatchLine.Split(':')[1]);
                                                    // The same i indexes the feature list, which works
                                                    // because both lists received one entry per matched
                                                    // button.
                                                    bool blnDefaultFeature = Jalnetro.ReadAndWrite.Licensing.Activation.IsDefaultFeature((Jalnetro.ReadAndWrite.Licensing.DEFAULT_FEATURES)aldefaultfeatures[i]);
													// Both the live toolbar button and the saved group
													// item get the same visibility, so the setting
													// survives a restart.
													this._toolbar.setVisible(intItemIndex, blnDefaultFeature, false);
													tbi.blnIsVisible = blnDefaultFeature;
													break;
												}
											}
										}
									}
									//Relign buttons on toolbar
									this._toolbar.RelignAllButtons();

									// Only the first group named My Features is processed; the
									// outer loop stops here.
									break;
								}
							}
						}
					}

					// Icon set defaults are applied only when the first-run wizard has not been
					// used, so a user's wizard choice is not overwritten.
					if(!blnFirstRunWizUsed)
					{

                        // set the iconset to either Professional or Fun or Clear Style or Clear Style Color
                        switch (Jalnetro.ReadAndWrite.Licensing.Activation.GetDefaultIconSet())
                        {
                            // Each recognised icon set also sets a back colour and applies it
                            // straight away through ChangeAppBar; any other value from the
                            // activation leaves the icon set as it is.
                            case "professional":
                                this._settings.AppBar.ToolbarIconSet = "Professional";
                                this._settings.AppBar.optToolbarBackColour = "Gray";
                                this.ChangeAppBar("Use Professional IconSet",false,this);
                                break;
                            case "fun":
                                this._settings.AppBar.ToolbarIconSet = "Fun";
                                this._settings.AppBar.optToolbarBackColour = "Gray";
                                this.ChangeAppBar("Use Fun IconSet", false, this);
                                break;
                            case "clear style":
                                this._settings.AppBar.ToolbarIconSet = "Clear Style";
                                this._settings.AppBar.optToolbarBackColour = "Blue";
                                this.ChangeAppBar("Use Clear Style IconSet", false, this);
                                break;
                            case "clear style color":
                                this._settings.AppBar.ToolbarIconSet = "Clear Style Color";
                                this._settings.AppBar.optToolbarBackColour = "Blue";
                                this.ChangeAppBar("Use Clear Style Color IconSet", false, this);
                                break;
                        }
					}
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine("Error in method: " + ex.ToString());
			}
		}

		#endregion

		/// <summary>
		/// Tells the user to close the text reader when the speech hook reports it is open
		/// </summary>
		private void _SpeechHookListener_TextReaderOpenedMessage()
		{
			try
			{
				// Shows a localised message with the application title asking the user to close
				// the text reader.
				Jalnetro_Presentation_Services.Common_Dialogs.MessageBoxDialog frmMessageBox = new Jalnetro_Presentation_Services.Common_Dialogs.MessageBoxDialog();
				frmMessageBox.MessageText = CommonControls.Resources.Instance.GetLocalizedValue("TextReaderPleaseCloseTextReader");
				frmMessageBox.WindowTitle = this._settings.ApplicationTitle;
				frmMessageBox.Show();
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine("Error in method: " + ex.ToString());
			}
		}

		private bool _hClass_SpellIgnoreNumbers()
		{
			try
			{
				// The engine asks this each time, so a change to the ignore-digits setting takes
				// effect without re-registering; any failure answers false.
				return this._settings.Spelling.optIgnoreMixedDigits;
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine("Error in method: " + ex.ToString());
				return false;
			}
		}

		/// <summary>
		/// Runs on the speech hook's thread, so all screenshot tool calls are passed through the
		/// WPF dispatcher's Invoke, which waits until the UI thread has run them.
		/// </summary>
		private void _SpeechHookListener_ScreenshotHightlightEvent(object sender, ScreenshotEventArgs EvArg)
		{
			try
			{
				System.Windows.Application.Current.Dispatcher.Invoke(new
				Action(
				 delegate
				 {
					 System.Drawing.Color c = System.Drawing.Color.FromName("Yellow");
					 // This exact index value does not highlight a word: it restores the speak
					 // button and clears every highlight, then returns.
					 if ((EvArg.iHighlightWordIndex == 999999999))
					 {
						 System.Diagnostics.Trace.WriteLine("ScreenShotDriver.Close();");
						 this._ScreenShotDriver.ShowSpeakButton();
						 this._ScreenShotDriver.ClearAllHighlights();

						 return;
					 }

					 // get teh current colour as selected by the user
					 c = System.Drawing.Color.FromName(this._settings.Speech.HighlightingBackColour);
					 // call the screenshot tool to highlight the words
					 this._ScreenShotDriver.HighLightWord(EvArg.iHighlightWordIndex, c);

					 // Any other index highlights that word in the user's chosen highlight colour,
					 // which is read on every event.
					 return;
				 }));
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine("Error in method : " + ex.ToString());
			}
		}


		/// <summary>
		/// Sizes the bar window to fit one row of buttons. Example: button height 32, caption 16
		/// and frame border 4 give 32 + 16 + 2 × 4 = 56 for both the height and the minimum height.
		/// </summary>
		private void SetAppBarSize()
		{
			try
			{
				this._appbar.SetHeight = this._toolbar.ButtonHeight + System.Windows.Forms.SystemInformation.ToolWindowCaptionHeight + (System.Windows.Forms.SystemInformation.FrameBorderSize.Height * 2);
				this._appbar.MinimumHeight = this._toolbar.ButtonHeight + System.Windows.Forms.SystemInformation.ToolWindowCaptionHeight + (System.Windows.Forms.SystemInformation.FrameBorderSize.Height * 2);
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine("Error in method : " + ex.ToString());
			}
		}


		/// <summary>
		/// Moves the image dictionary form just clear of the docked bar on the given edge; a Bottom
		/// or Float edge leaves it where it is.
		/// </summary>
		private void PositionImageDictionary(System.Windows.Forms.Form IDForm, Jalnetro.THControls.AppBarEdge edge)
		{
			switch (edge)
			{
				// Example: dock width 100 and form Left 50 give Left 101; a form already at 100 or
				// more stays put.
				case Jalnetro.THControls.AppBarEdge.Left:
					// check if the Image Dictionary overlaps the toolbar
					// if so place it away from the Toolbar to the right
					if(IDForm.Left < this._appbar.HorzDockSize)
					{
						// move it to the right so its away from the toolbar
						IDForm.Left = this._appbar.HorzDockSize + 1;
					}
					break;
				// Example: screen width 1920, dock width 100 and form width 300 at Left 1700 give
				// 2000 > 1820, so Left becomes 1820 - 300 - 1 = 1519.
				case Jalnetro.THControls.AppBarEdge.Right:
					// check if the Image Dictionary overlaps the toolbar
					// if so place it away from the Toolbar to the left
					if((IDForm.Left + IDForm.Width) >  (System.Windows.Forms.SystemInformation.PrimaryMonitorSize.Width - this._appbar.HorzDockSize))
					{
						// move it to the left so its away from the toolbar
						IDForm.Left = (System.Windows.Forms.SystemInformation.PrimaryMonitorSize.Width - this._appbar.HorzDockSize) - IDForm.Width - 1;
					}
					break;
				// Same rule as the left edge, using the bar's vertical dock size and the form's
				// Top.
				case Jalnetro.THControls.AppBarEdge.Top:
					// check if the Image Dictionary overlaps the toolbar
					// if so place it below the Toolbar
					if(IDForm.Top < this._appbar.VertDockSize)
					{
						// move it down so its away from the toolbar
						IDForm.Top = this._appbar.VertDockSize + 1;
					}
					break;
			}
		}

		/// <summary>
		/// Places the form at the top right corner of the primary monitor, pushed left by the bar's
		/// width when it is docked right and down by its height when docked top.
		/// </summary>
		private void StartUpPositionImageDictionary(System.Windows.Forms.Form IDForm)
		{
			// deal with awkward sizings for floating window
			int intRightOffSet = 0;
			int intTopOffSet = 0;

			switch (this._appbar.Edge)
			{

				// Left and Float edges use no offset; the form then sits flush at the screen's
				// right edge.
				case Jalnetro.THControls.AppBarEdge.Right:
					intRightOffSet = this._appbar.Width;
					break;
				case Jalnetro.THControls.AppBarEdge.Top:
					intTopOffSet = this._appbar.Height;
					break;
				default:
					break;
			}

			IDForm.Top =  intTopOffSet;
			// Example: screen width 1920, form width 300 and bar width 120 docked right give Left
			// 1920 - (300 + 120) = 1500 and Top 0.
			IDForm.Left = (System.Windows.Forms.SystemInformation.PrimaryMonitorSize.Width - (IDForm.Width + intRightOffSet));

		}


		/// <summary>
		/// Replays saved toolbar options through ChangeAppBar at startup: translucency, then auto
		/// hide, then icon set.
		/// </summary>
		private void LoadToolbarSettings()
		{
			try
			{
				// if floating toolbar and not auto hide
				if (this._settings.AppBar.DockType == (int)Jalnetro.THControls.AppBarEdge.Float)
				{	
					// Translucency is applied straight away only for a floating bar without auto
					// hide; the command receives the negated setting.
					if (!this._settings.AppBar.optToolbarAutoHide)
					{
						//fire the translucency switch to load it up
						ChangeAppBar("Toggle Translucency", !this._settings.AppBar.optToolbarTranslucent, this);
					}
				}
				else
				{
					// if its been set to translucent remember it
					if (this._settings.AppBar.optToolbarTranslucent)
					{
						// For docked bars translucency is only remembered in _doTrans here and not
						// applied.
						this._doTrans = true;


					}
				}

				// load autohide settings for the toolbar
				ChangeAppBar("Toggle AutoHide", !this._settings.AppBar.optToolbarAutoHide, this);

				// set the iconset to either Professional or Fun or Clear Style or Clear Style Color
				if (this._settings.AppBar.ToolbarIconSet == "Professional")
				{
					// Only the exact stored values Professional, Fun, Clear, Colour and Color map
					// to an icon set command; any other value sends none.
					ChangeAppBar("Use Professional IconSet", false, this);
				}
				else if (this._settings.AppBar.ToolbarIconSet == "Fun")
				{
					ChangeAppBar("Use Fun IconSet", false, this);
				}
				else if (this._settings.AppBar.ToolbarIconSet == "Clear")
				{
					ChangeAppBar("Use Clear Style IconSet", false, this);
				}
				else if (this._settings.AppBar.ToolbarIconSet == "Colour" || this._settings.AppBar.ToolbarIconSet == "Color")
				{
					ChangeAppBar("Use Clear Style Color IconSet", false, this);
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine("Error in method : " + ex.ToString());
			}
		}

		/// <summary>
		/// Re-lays out the toolbar when the bar is docked to a new edge. Each edge is handled only
		/// when the toolbar's DockStyle differs from the one that edge sets, so a repeat event for
		/// the same edge does little. Buttons are hidden while the dock style changes and the size
		/// is recalculated, then shown again, and the new edge is saved as DockType in settings.
		/// </summary>
		private void _appbar_AppBarDockChanged(int proposedState)
		{
			// toolbar window docking position changed - resize the toolbar
			try
			{
				// The minimum width is reset on every call; the left edge case then raises it to
				// the horizontal dock size.
				this._appbar.MinimumWidth = MINIMUM_WIDTH;
				switch ((Jalnetro.THControls.AppBarEdge)proposedState)
				{
					case Jalnetro.THControls.AppBarEdge.Left:
						// A left-docked bar uses the toolbar's Left style: all buttons are made
						// viewable and left aligned, and the bar is made exactly as wide as the
						// horizontal dock size.
						if (this._toolbar.DockStyle != THControls.DockType.Left)
						{
							// ensure toolbar width is lo long enough to contain icon and text buttons
							this._toolbar.setAllViewable();	
							this._toolbar.Alignment = THControls.AlignType.Left;
							this._toolbar.SetAllInVisible(true);
							this._toolbar.DockStyle = THControls.DockType.Left;
							this.SetAppBarSize();
							this._appbar.MinimumWidth = this._appbar.HorzDockSize;
							this._appbar.Width = this._appbar.MinimumWidth;
							
							this._toolbar.SetAllInVisible(false);
							this._appbar.Refresh();
							// if its not in autohide mode and self animating
							if (this._toolbar.AllowFocus)
							{
								//need focus so click and drag works
								this._appbar.Focus();
								// SendWait blocks until the tab keys are processed, moving
								// keyboard focus inside the bar after it is focused.
								System.Windows.Forms.SendKeys.SendWait("{TAB}{TAB}");
							}
							this._settings.AppBar.DockType = (int)Jalnetro.THControls.AppBarEdge.Left;
						}
						// Unlike the other edges, the left case pumps messages, moves an open
						// image dictionary and starts the realign timer even when the dock style
						// was already Left.
						System.Windows.Forms.Application.DoEvents();
						// reposition the image dictionary window to the right of the toolbar
						if (this._imageDictionaryDialogOpen)
						{
							this.PositionImageDictionary(this.m_imageDictionaryForm, Jalnetro.THControls.AppBarEdge.Left);
						}
						this._appbar.StartReAlignTimer();
						break;
					case Jalnetro.THControls.AppBarEdge.Right:
						// Docking on the right edge gives the toolbar its Bottom style;
						// _appbar_ReAlignTimerTick realigns only in that style.
						if (this._toolbar.DockStyle != THControls.DockType.Bottom)
						{
							this._toolbar.setAllViewable();
							this._toolbar.SetAllInVisible(true);
							this._toolbar.DockStyle = THControls.DockType.Bottom;
							this.SetAppBarSize();
							this._toolbar.SetAllInVisible(false);
							this._appbar.Refresh();
							// if its not in autohide mode and self animating
							if (this._toolbar.AllowFocus)
							{
								//need focus so click and drag works
								this._appbar.Focus();
								System.Windows.Forms.SendKeys.SendWait("{TAB}");
							}
							this._settings.AppBar.DockType = (int)Jalnetro.THControls.AppBarEdge.Right;
							
							// Pending window messages are handled before the image dictionary is
							// moved, so the bar's new size is in place first.
							System.Windows.Forms.Application.DoEvents();
							// reposition the image dictionary window away from the toolbar
							if (this._imageDictionaryDialogOpen)
							{
								this.PositionImageDictionary(this.m_imageDictionaryForm, Jalnetro.THControls.AppBarEdge.Right);
							}
							this._appbar.StartReAlignTimer();
						}
						break;
					case Jalnetro.THControls.AppBarEdge.Top:
						// Top docking keeps the buttons' current viewability, since setAllViewable
						// is not called here.
						if (this._toolbar.DockStyle != THControls.DockType.Top)
						{
							this._toolbar.SetAllInVisible(true);
							this._toolbar.DockStyle = THControls.DockType.Top;
							this.SetAppBarSize();
							this._toolbar.SetAllInVisible(false);
							this._appbar.Refresh();
							// if its not in autohide mode and self animating
							if (this._toolbar.AllowFocus)
							{
								//need focus so click and drag works
								this._appbar.Focus();
								System.Windows.Forms.SendKeys.SendWait("{TAB}{TAB}");
							}
							this._settings.AppBar.DockType = (int)Jalnetro.THControls.AppBarEdge.Top;
							System.Windows.Forms.Application.DoEvents();
							// reposition the image dictionary window away from the toolbar
							if (this._imageDictionaryDialogOpen)
							{
								this.PositionImageDictionary(this.m_imageDictionaryForm, Jalnetro.THControls.AppBarEdge.Top);
							}
							this._appbar.StartReAlignTimer();
						}
						break;
					// Going to Float restores the saved width but never narrower than
					// MINIMUM_WIDTH. Example: a saved width of 50 below the minimum gives
					// MINIMUM_WIDTH; a saved 600 above it gives 600.
					case Jalnetro.THControls.AppBarEdge.Float:
						if (this._toolbar.DockStyle != THControls.DockType.Floating)
						{
							// if moving from top dock to float then we need to force a fake change so it works
							if (this._toolbar.DockStyle == THControls.DockType.Bottom)
							{
								// This branch runs when the previous layout was Bottom, i.e. after
								// a right edge dock; it skips the Refresh done in the other
								// branch.
								this._toolbar.SetAllInVisible(true);
								this._toolbar.DockStyle = THControls.DockType.Floating;
								this.SetAppBarSize();
								this._toolbar.SetAllInVisible(false);

								// need to show all hidden then re-hide them
								this._toolbar.CheckUnviewable();
							
								// force resize to stop doubling up issue
								if (ApplicationSettings.Instance.AppBar.Width < MINIMUM_WIDTH)
								{
									this._appbar.Width = MINIMUM_WIDTH;
								}
								else
								{
									this._appbar.Width = ApplicationSettings.Instance.AppBar.Width;
								}
								// create fake resize so hiding is calculated correctly
								this._appbar.Width = this._appbar.Width + 1;
								// Adding one pixel and taking it away raises two width changes,
								// which lets hidden buttons be recalculated at the restored width.
								this._appbar.Width = this._appbar.Width - 1;

								this._appbar.Focus();
							}
							else
							{
								// Every other previous layout follows the same steps, but
								// refreshes before taking focus.
								this._toolbar.SetAllInVisible(true);
								this._toolbar.DockStyle = THControls.DockType.Floating;
								this.SetAppBarSize();
								this._toolbar.SetAllInVisible(false);

								// need to show all hidden then re-hide them
								this._toolbar.CheckUnviewable();
							
								// force resize to stop doubling up issue
								if (ApplicationSettings.Instance.AppBar.Width < MINIMUM_WIDTH)
								{
									this._appbar.Width = MINIMUM_WIDTH;
								}
								else
								{
									this._appbar.Width = ApplicationSettings.Instance.AppBar.Width;
								}

								// create fake resize so hiding is calculated correctly
								this._appbar.Width = this._appbar.Width + 1;
								this._appbar.Width = this._appbar.Width - 1;

								this._appbar.Refresh();
								this._appbar.Focus();
							}
							// Float is saved only when the layout actually changed; a repeat Float
							// event leaves settings untouched.
							this._settings.AppBar.DockType = (int)Jalnetro.THControls.AppBarEdge.Float;

							this._appbar.StartReAlignTimer();
						}
						break;
				}

			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine("Error in method : " + ex.ToString());
			}
		}

		/// <summary>
		/// Recomputes button layout while the user resizes the bar and remembers the width for
		/// floating use.
		/// </summary>
		private void _appbar_Resizing(object sender, System.EventArgs e)
		{
			// Assigning the dock style to itself runs the property setter again, which redoes the
			// layout for the new width.
			this._toolbar.DockStyle = this._toolbar.DockStyle;
			this._toolbar.CheckUnviewable();

			// Widths within 120 pixels of the screen width are not saved. Example: on a 1920 wide
			// screen only widths under 1800 are stored.
			if (this._appbar.Width < this._appbar.GetScreenBounds().Width - 120)
			{
				global::ApplicationSettings.Instance.AppBar.Width = this._appbar.Width;
			}
		}

		/// <summary>
		/// Called from the realign timer that the dock handler starts after each edge change.
		/// </summary>
		private void _appbar_ReAlignTimerTick()
		{
			// fire a realign event for the toolbar - only required when top docked
			if (this._toolbar.DockStyle == THControls.DockType.Bottom)
			{
				// Only the Bottom style, set for right edge docking, needs this extra realign
				// pass.
				this._toolbar.ReAlign();
			}
		}

		/// <summary>
		/// Turns auto hide back on the first time the bar loses activation after _autoHideCheck was
		/// set.
		/// </summary>
		private void _appbar_Deactivate(object sender, System.EventArgs e)
		{
			// The flag is cleared first, so each time it is set only one deactivation turns auto
			// hide on.
			if (this._autoHideCheck)
			{
				this._autoHideCheck = false;
				this._appbar.AutoHide = true;
			}
		}

	}
}
