/*
 * Handles clicks on the app bar toolbar and lazily sets up the shared helper components it relies
 * on. A click passes through a gate first, except for the "help" tag, which skips it. The gate
 * blocks work while a tracked dialog flag or scanning is active. Inside the click handler, the
 * anchor, button-menu and "jalnetro" tags are handled in place, and any other tag goes to
 * ClickButton. Homophones, options panels and the prediction manager are each created once behind
 * a null check, which also keeps their event handlers from being attached twice. The remaining
 * methods do three things: pass prediction download progress to _progDialog, send image search
 * results to the dictionary, and find the file version of a running Word process through WMI.
 */
using System;
using System.Diagnostics;
using System.Management;
using System.Linq;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using Jalnetro.ReadAndWrite.Licensing;
using Jalnetro_Presentation_Services.Common_Dialogs;

//namespaces
using CommonControls;
using Dictionary_Presentation_Layer;
using PredictionPresentation;
using THControls;
using TalkAndType;
using Homophones = RW8.Homophones;
using PredictionInterface;

namespace RW8
{

	#region AppBarListener CLASS

	/// <summary>
	/// Summary description for AppBarListener.
	/// </summary>
	public partial class AppBarListener :
	IAppBarListener, IDisposable,  ScanningApplication.IScanningListener,
		IPictureDictionaryListener, IPredictionListener, ISpellingListener,
		IResourceStyleEditor, IPDFReaderController, ISpeechListener
	{
		/// <summary>
		/// Dialog showing the progress of a prediction file download
		/// </summary>
		private ProgressDialog _progDialog;

		#region Initology AppBar code
		/****Style control METHODS
		 ***/
		private void _appbar_MouseMove(object sender, MouseEventArgs e)
		{
			// Set this code to generate only once per AppBar instantiation
			if (_autoHideCheck)
			{
				// The flag is cleared before auto-hide is turned on, so later mouse moves skip
				// this block until something sets _autoHideCheck to true again.
				_autoHideCheck = false;
				_appbar.AutoHide = true;
			}
		}
		#endregion

		/***************************
		 * Highlighting Control buttons
		 **************************/
		#region AppBar Toolbar event handling.

        private bool _toolbar_ButtonClick(object sender, THControls.ToolBarButtonClickEventArgs e)
        {
            // success stays false if an exception is thrown before it is set to true; the catch
            // only logs, so the caller then sees the click as not handled.
            bool success = false;

            try
            {
                //There has to be an exception for the help button. Any other, check fyr UserInteractionAllowed()
                if (!String.IsNullOrEmpty(e.ButtonDataContext.ButtonTag) &&
                    e.ButtonDataContext.ButtonTag.ToLower() == "help")
                {
                    // Help is dispatched before the UserInteractionAllowed gate, so it still works
                    // while a dialog is open or scanning runs. ToLower makes "Help" or "HELP"
                    // match too, while the other tags below are compared case-sensitively.
                    ClickButton(e.ButtonDataContext.ButtonTag, "");
                    return true;
                }

                // When interaction is blocked, no button action runs and false is returned.
                if (!UserInteractionAllowed())
                {
                    success = false;
                }
                else
                {
                    success = true;
                    string buttonTag = e.ButtonDataContext.ButtonTag;

                    // A disabled button returns false. A null or empty tag skips this check: a
                    // null tag then matches no branch and returns true, while an empty tag falls
                    // through to ClickButton.
                    if (!string.IsNullOrEmpty(buttonTag) && !_toolbar.getEnabled(buttonTag))
                    {
                        return false;
                    }

                    bool wasOnAutoHide = false;

                    if (buttonTag == "anchor")
                    {
                        // The edge is read as a number before the bar is switched to Float, so the
                        // width check further down still knows the previous edge.
                        int currentDock = (int)_appbar.Edge;
                        // The buttons stay hidden while the edge, size, layout and dock style
                        // change, and are shown again once the toolbar is marked as floating.
                        _toolbar.SetAllInVisible(true);
						_appbar.Edge = Jalnetro.THControls.AppBarEdge.Float;
                        SetAppBarSize();
                        _appbar.UpdateBar();
                        _toolbar.DockStyle = THControls.DockType.Floating;
                        _toolbar.SetAllInVisible(false);

                        // Clearing _doTrans means the translucency toggle and width reset run only
                        // on the first anchor click after the flag is set.
                        if (_doTrans)
                        {
                            _doTrans = false;
                            // The translucency option passed in is the negation of the current
                            // setting, so the toggle goes through ChangeAppBar rather than being
                            // set on the bar directly.
                            ChangeAppBar("Toggle Translucency", !_settings.AppBar.optToolbarTranslucent, this); // Tigger the transparancy through the front-end app logic above

                            // Only a previous edge value of 0 or 2 resets the width to
                            // MINIMUM_WIDTH; any other previous value keeps the floating width
                            // unchanged.
                            if (currentDock == 0 || currentDock == 2)
                            {
                                // only really need to se the width when on an Edge - other modes will stay the same as previous
                                _appbar.SetWidth = MINIMUM_WIDTH;
                                // UpdateBar follows the width change in the same way it follows
                                // SetAppBarSize above, so the new size is applied to the bar.
                                _appbar.UpdateBar(); // AB3 alway call update after changing width and height
                            }
                        }
                    }
                    else if (buttonTag == "buttonmenu")
                    {
                        ((THControls.ToolBarButton)sender).ToggleButton = true;
                        ((THControls.ToolBarButton)sender).Toggled = true;
                        // p is where the menu opens relative to the toolbar. For Top or Floating
                        // it is the button's Left and the toolbar's ButtonHeight; for example, a
                        // button at Left 120 with ButtonHeight 40 gives (120, 40). Bottom gives
                        // (ButtonWidth, button Top), Left gives (0, button Top), and any other
                        // dock style leaves (0, 0).
                        Point p = new Point(0, 0);

                        // work out on which edge the bar is currently docked.
                        switch (_toolbar.DockStyle)
                        {
                            case THControls.DockType.Top:
                            case THControls.DockType.Floating:
                                p = new Point(((THControls.ToolBarButton)sender).Left, _toolbar.ButtonHeight);
                                break;
                            case THControls.DockType.Bottom:
                                p = new Point(_toolbar.ButtonWidth, ((THControls.ToolBarButton)sender).Top);
                                break;
                            case THControls.DockType.Left:
                                p = new Point(0, ((THControls.ToolBarButton)sender).Top);
                                break;
                            default:
                                break;
                        }

                        // Auto-hide is switched off for the whole BuildSideMenuEvent call and
                        // switched back on afterwards only if it was on before.
                        if (_appbar.AutoHide)
                        {
                            wasOnAutoHide = true;
                            _appbar.AutoHide = false;
                        }

                        // The side menu is built from the toolbar and placed relative to the app
                        // bar's form at p.
                        BuildSideMenuEvent(_toolbar, _appbar.ThisAsWinForm, p);

                        // After auto-hide is restored, the sender's toggle state is undone and its
                        // highlight cleared, leaving the button as it was before the click.
                        if (wasOnAutoHide)
                        {
                            _appbar.AutoHide = true;
                        }

                        ((THControls.ToolBarButton)sender).Toggled = false;
                        ((THControls.ToolBarButton)sender).ToggleButton = false;
                        ((THControls.ToolBarButton)sender).setHighlight(false);
                    }
                    else if (buttonTag == "jalnetro")
                    {
                        // This works like the button-menu branch, with three differences: the
                        // toggle state is set on the button's data context, auto-hide is suspended
                        // before the point is computed, and the highlight is not cleared
                        // afterwards.
                        e.ButtonDataContext.ToggleButton = true;
                        e.ButtonDataContext.Toggled = true;
                        Point p = new Point(0, 0);

                        if (_appbar.AutoHide)
                        {
                            wasOnAutoHide = true;
                            _appbar.AutoHide = false;
                        }

                        // work out on which edge the bar is currently docked.
                        switch (_toolbar.DockStyle)
                        {
                            case THControls.DockType.Top:
                            case THControls.DockType.Floating:
                                p = new Point(e.ButtonDataContext.Left, _toolbar.ButtonHeight);
                                break;
                            case THControls.DockType.Bottom:
                                p = new Point(_toolbar.ButtonWidth, e.ButtonDataContext.Top);
                                break;
                            case THControls.DockType.Left:
                                p = new Point(0, e.ButtonDataContext.Top);
                                break;
                            default:
                                break;
                        }


                        // The "testRig" menu is shown through DisplayMenuEvent at the computed
                        // point on the app bar form.
                        DisplayMenuEvent("testRig", _appbar.ThisAsWinForm, p);

                        if (wasOnAutoHide)
                        {
                            _appbar.AutoHide = true;
                        }

                        e.ButtonDataContext.Toggled = false;
                        e.ButtonDataContext.ToggleButton = false;
                    }
                    else if (buttonTag != null)
                    {
                        // Every other non-null tag, including an empty string, is dispatched by
                        // name to ClickButton with an empty second argument.
                        ClickButton(buttonTag, "");
                    }
                }
            }
            catch (Exception e1)
            {
                // Exceptions from any branch are logged and swallowed. success keeps the value it
                // had, so a ClickButton that throws still returns true.
                Trace.WriteLine("Error in method : " + e1.ToString());
            }

            return success;
        }
        #endregion

        /// <summary>
        /// This method checks if a dialog is open and alerts the user.
        /// </summary>
        /// <returns>is there a dialog open, or has there been a signal send by an external class that one is open regardless of its physical availability </returns>
        private bool DialogsOnScreen()
        {
            // This overload always shows the warning message when something is blocking.
            return DialogsOnScreen(true);
        }

        /// <summary>
        /// This method checks if a dialog is open, alerting the user if asked to.
        /// </summary>
        /// <returns>is there a dialog open, or has there been a signal send by an external class that one is open regardless of its physical availability </returns>
        private bool DialogsOnScreen(bool _showMessage)
        {
            // Any single flag, or DictionaryDialogOpen returning true, counts as blocking. Dialogs
            // are checked before scanning, so when both apply only the one-window message is
            // shown.
            if (_spellDialogOpen || DictionaryDialogOpen() ||
                _textReaderDialogOpen || _pronunciationTutorOpen || _factFinderOptionsDialogOpen || _factFinderManualTextEntryOpen ||
                _calculatorDialogOpen || _speechMakerDialogOpen || _daisyDialogOpen || _OptionsPanelOpened || _wordWizardDialogOpen ||
                _speechInputOpen || _spellAloudOpen || _screenshotOptionsOpen ||
                _screenMaskOptionsOpen || _verbConjugationDialogOpen || _vocabToolDialogOpen || _voiceNoteDialogOpen || 
                _downloadPredFileDialogOpen || _wordCloudDialogOpen)
            {
                if (_showMessage)
                {
                    MessageBoxDialog dlg = new MessageBoxDialog();
                    dlg.MessageText = "Only one window may be opened at any one time.";
                    dlg.WindowTitle = _settings.ApplicationTitle;
                    dlg.Show();
                }

                //return 'true' to signify that a dialog is open and we can't open another one.
                return true;
            }
            else if (_scanningInProcess)
            {
                if (_showMessage)
                {
                    MessageBoxDialog dlg = new MessageBoxDialog();
                    dlg.MessageText = "Scanning in progress. Please wait until it has finished.";
                    dlg.WindowTitle = _settings.ApplicationTitle;
                    dlg.Show();
                }

                // Active scanning blocks new actions just like an open dialog, but with its own
                // message.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Initialise the Homophones component
        /// </summary>
        public void InitialiseHomophones()
        {
            try
            {
                // Only the first call picks a locale and initialises. Later calls do nothing even
                // if the licence locale has changed; ReloadHomophones is the path that runs
                // Initialise again.
                if (_homophones == null)
                {
                    _homophones = Homophones.Homophones.Instance;
                    // LocationType is chosen from the licence locale before Initialise is called
                    // below.
                    switch (_licence.LocaleFromLocaleFolder)
					{
                        case Jalnetro.ReadAndWrite.Licensing.Locale.ESClassic:
                            _homophones.LocationType = Homophones.Homophones.LocalType.es;
                            break;
                        case Jalnetro.ReadAndWrite.Licensing.Locale.US:
                            _homophones.LocationType = Homophones.Homophones.LocalType.en;
                            break;
                        case Jalnetro.ReadAndWrite.Licensing.Locale.FrenchClassic:
                            _homophones.LocationType = Homophones.Homophones.LocalType.fr;
                            break;
                        // Every locale other than ESClassic, US and FrenchClassic gets en, the
                        // same as US.
                        default:// other locales just get english homophones for now;
                            _homophones.LocationType = Homophones.Homophones.LocalType.en;
                            break;
                    }
                    _homophones.Initialise();
                }
            }
            catch (Exception e)
            {
                // If Initialise throws, _homophones is already assigned, so later calls here skip
                // it entirely; only ReloadHomophones will try Initialise again.
                Trace.WriteLine("Error in method : " + e.ToString());
            }
        }

        public void InitialiseOptionsPanels()
        {
            try
            {
                // The null guard keeps each handler from being subscribed twice, which would run
                // it twice per event. If a subscription throws, the field is already set, so the
                // remaining subscriptions are never retried.
                if (_optionsPanels == null)
                {
                    _optionsPanels = new OptionsPanels.Main();

                    _optionsPanels.SpellOptOKEventHandler += new OptionsPanels.SpellOptOKEventFired(OptionsPanels_SpellOptOKEventHandler);
                    _optionsPanels.SpeechOptOKEventHandler += new OptionsPanels.SpeechOptOKEventFired(OptionsPanels_SpeechOptOKEventHandler);
                    _optionsPanels.ClosingOptEventHandler += new OptionsPanels.ClosingOptEventFired(OptionsPanels_ClosingOptEventHandler);
                    _optionsPanels.GenOptOKEventHandler += new OptionsPanels.GenOptOKEventFired(OptionsPanels_GenOptOKEventHandler);
                    _optionsPanels.SpellOptSpeakCustomWordEvent += new OptionsPanels.SpeakCustomWordDelegate(OptionsPanels_SpellOptSpeakCustomWordEvent);
                    _optionsPanels.SpeechOptOpenedEvent += new OptionsPanels.SpeechOptOpenedEventFired(OptionsPanels_SpeechOptOpenedEvent);
                    _optionsPanels.ParagraphTranslationOptOKEventHandler += new OptionsPanels.ParagraphTranslationOptOKEventFired(OptionsPanels_ParagraphTranslationOptOKEventHandler);
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine("Error in method: " + e.ToString());
            }
        }

        #region Prediction methods
        /// <summary>
        /// Initialise the Prediction Manager
        /// </summary>
        public void InitialisePredictionManager()
        {
            try
            {
                if (_predManager == null)
                {
                    // The prediction manager comes from PredictionMain.GetInstance with the
                    // current settings. The null check on the field means the three handlers are
                    // attached only once from here.
                    _predManager = PredictionMain.GetInstance(_settings); // Only instance of Helper Now

                    _predManager.PredSpellCheckWord += new PredSpellCheckWordChangeHandler(_predManager_PredSpellCheckWord);
                    _predManager.GetSoundexSuggestions += new GetSpellSoundexChangeHandler(_predManager_GetSoundexSuggestions);
                    // Download progress reported by the manager is sent to _progDialog by the
                    // handler below.
                    _predManager.OnProgressChangeHandler += new PredictionMain.ProgressChanged(_predManager_OnProgressChangeHandler);
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine("Error in method: " + e.ToString());
            }
        }

        public void ReloadHomophones()
        {
            try
            {
                // Unlike InitialiseHomophones, no locale is chosen here, so an instance created at
                // this point gets no LocationType assignment before Initialise.
                if (_homophones == null)
                {
                    _homophones = RW8.Homophones.Homophones.Instance;
                }

                // Initialise runs on every call, whether the instance is new or already existed.
                _homophones.Initialise();
            }
            catch (Exception e)
            {
                Trace.WriteLine("Error in method: " + e.ToString());
            }
        }

        #region Download pred files

        //new Delegate to update the Dialog that is showing the progress bar.
        private void _predManager_OnProgressChangeHandler(object source, PredictionInterface.ProgressEventArgs e)
        {
            try
            {
                // Progress events that arrive while no progress dialog exists are ignored.
                // Otherwise iProgressCount is copied straight into the dialog's value, with no
                // scaling.
                if (_progDialog != null)
                {
                    _progDialog.ProgressValue = e.iProgressCount;
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine("Error in method: " + exc.ToString());
            }
        }
        #endregion
        #endregion
        #region Events that can be fired by the Picture dictionary connector.
        public bool UserInteractionAllowed()
        {
            // result starts as false, so an exception in UserInteraction blocks interaction
            // instead of allowing it.
            bool result = false;
            try
            {
                result = UserInteraction();
            }
            catch (Exception exc)
            {
                Trace.WriteLine("Error in method: " + exc.ToString());
            }

            return result;
        }
        #endregion

        /// <summary>
        /// The electron reader sends sends a word here, so we send it the dictionaary
        /// </summary>
        private void ElectronSendPicturesToDictionary(string Word)
        {
            try
            {
                // The dictionary is connected with the speech settings before the pictures are
                // searched and sent.
                _hClass.Dictionary_Connect(_settings.Speech, 0);

                ImageDictionaryDomainLayer.ImageDBSearch.ImageDBSearch imageDBSearch = new ImageDictionaryDomainLayer.ImageDBSearch.ImageDBSearch();

                // Each call creates a new ImageDBSearch. The matches come back as a list of raw
                // byte arrays and are passed on unchanged.
                List<byte[]> results = imageDBSearch.ElectronSearch(Word);

                _hClass.ElectronReader_SendPicturesToDict(results);
            }
            catch (Exception e)
            {
                Trace.WriteLine("Error in method: " + e.ToString());
            }
        }

        /// <summary>
        /// Get Microsoft Word version number. Returns an empty string if Word isn't up and running.
        /// </summary>
        /// <returns>Microsoft word version number</returns>
        private string GetMSWordVersion()
        {
            // Despite its name, path holds the file version string. It stays empty when no Word
            // process is found or when any step fails.
            String path= "";
            try
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT ProcessId, ExecutablePath, CommandLine FROM Win32_Process"))
                {
                    using (ManagementObjectCollection moc = searcher.Get())
                    {
                        // Every process from the WMI query is joined with the "winword" processes
                        // by ID; ProcessId is unboxed as uint and then cast to int to match
                        // Process.Id. Only the first match is used, because the loop breaks after
                        // one pass.
                        foreach(var obj in
                            from p in Process.GetProcessesByName("winword")
                            join ManagementObject mo in moc.Cast<ManagementObject>()
                                on p.Id equals (int)(uint)mo["ProcessId"]
                            select new { Process = p, Path = (string)mo["ExecutablePath"], CommandLine = (string)mo["CommandLine"], })
                        {
                            // If ExecutablePath is null, GetVersionInfo throws, and the catch
                            // below leaves path empty.
                            path = FileVersionInfo.GetVersionInfo(obj.Path).FileVersion;
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Failures are logged and the empty string is returned, including any that come
                // from WMI.
                Trace.WriteLine("Error in method: " + e.ToString());
            }
            return path;
        }
    }
	#endregion
}
