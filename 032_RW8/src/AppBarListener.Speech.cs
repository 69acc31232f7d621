/*
 * Handles the app bar's toolbar appearance commands, calculator and prediction callbacks, speaking
 * single words through the speech engine, shutdown cleanup, the per-user activity log, and
 * preparing settings files for the PDF reader helper. Every method here works on the same shared
 * fields: _toolbar and _appbar for the bar, _hClass for the highlighting engine, _speech for
 * text-to-speech, _settings and ApplicationSettings.Instance for stored options, and _licence for
 * edition flags. Almost every method catches its own exceptions and writes them to Trace, so a
 * failure stops only the step it happened in and never reaches the caller. SpeakWord goes through
 * a fixed order of guard checks before it speaks, and _appbar_Closing stops speech and unhooks
 * events before it closes helper windows, options panels and speech recognition.
 */
using CommonControls;
using Dictionary_Presentation_Layer;
using OptionsPanels;
using PredictionPresentation;
using ScanningApplication;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Timers;
using System.Web;
using System.Windows.Forms;
using TalkAndType;
using Jalnetro.ReadAndWrite.Licensing;
using Jalnetro.ReadAndWrite40.License;
using Jalnetro_Application_Services;
using Jalnetro_Application_Services.Activity_Logging;
using Jalnetro_Presentation_Services;
using THControls;
using TTSISCOM;

namespace RW8
{
    public partial class AppBarListener : IAppBarListener, IDisposable, IScanningListener, IPictureDictionaryListener, IPredictionListener, ISpellingListener, IResourceStyleEditor, IPDFReaderController, ISpeechListener
    {
        /// <summary>
        /// Applies one toolbar or app bar option chosen by its text label in change. For the toggle
        /// cases, checkValue is read as the option's checked state before the click, so false turns
        /// the feature on and true turns it off. An unmatched label does nothing, and any exception
        /// is traced and dropped. sender is not used.
        /// </summary>
        internal void ChangeAppBar(string change, bool checkValue, object sender)
        {
            try
            {
                // The case labels must match the command strings that callers send exactly,
                // including case and spaces, or the switch silently does nothing.
                switch (change)
                {
                    // Each of the four resize cases follows the same order: hide all buttons, set
                    // the new size, recompute the bar size, update the bar, then show the buttons
                    // again. Keeping the buttons hidden during the change means they are only
                    // shown once the new size is in place.
                    case "Small without text":
                        _toolbar.SetAllInVisible(true);
                        _toolbar.SetToolBarSize(ToolBarControl.AppBarSize.ToolBarSizeSmallNoText);
                        SetAppBarSize();
                        _appbar.UpdateBar();
                        _toolbar.SetAllInVisible(false);
                        // Width is raised by one and put back, so the final width does not change
                        // but Width is assigned twice after the resize.
                        _appbar.Width = _appbar.Width + 1;
                        _appbar.Width = _appbar.Width - 1;
                        // The extra Refresh runs only when checkValue is false.
                        if (!checkValue)
                        {
                            _appbar.Refresh();
                        }
                        break;
                    // Same sequence as the small no-text case, with the small-with-text size.
                    case "Small with text":
                        _toolbar.SetAllInVisible(true);
                        _toolbar.SetToolBarSize(ToolBarControl.AppBarSize.ToolBarSizeSmallWithText);
                        SetAppBarSize();
                        _appbar.UpdateBar();
                        _toolbar.SetAllInVisible(false);
                        _appbar.Width = _appbar.Width + 1;
                        _appbar.Width = _appbar.Width - 1;
                        if (!checkValue)
                        {
                            _appbar.Refresh();
                        }
                        break;
                    // Same sequence, with the large no-text size.
                    case "Large without text":
                        _toolbar.SetAllInVisible(true);
                        _toolbar.SetToolBarSize(ToolBarControl.AppBarSize.ToolBarSizeLargeNoText);
                        SetAppBarSize();
                        _appbar.UpdateBar();
                        _toolbar.SetAllInVisible(false);
                        _appbar.Width = _appbar.Width + 1;
                        _appbar.Width = _appbar.Width - 1;
                        if (!checkValue)
                        {
                            _appbar.Refresh();
                        }
                        break;
                    // Same sequence, with the large-with-text size.
                    case "Large with text":
                        _toolbar.SetAllInVisible(true);
                        _toolbar.SetToolBarSize(ToolBarControl.AppBarSize.ToolBarSizeLargeWithText);
                        SetAppBarSize();
                        _appbar.UpdateBar();
                        _toolbar.SetAllInVisible(false);
                        _appbar.Width = _appbar.Width + 1;
                        _appbar.Width = _appbar.Width - 1;
                        if (!checkValue)
                        {
                            _appbar.Refresh();
                        }
                        break;
                    // Inverts checkValue into AutoHide, then UpdateBar applies the new docking
                    // behaviour.
                    case "Toggle AutoHide":
                        if (checkValue == false)
                        {
                            _appbar.AutoHide = true;
                        }
                        else
                        {
                            _appbar.AutoHide = false;
                        }
                        _appbar.UpdateBar();
                        break;
                    // Translucency is always stored, but AllowTransparency changes only when the
                    // OS version passes the check below.
                    case "Toggle Translucency":
                        if (checkValue == false)
                        {
                            _appbar.TranslucentWhenUnused = true;
                            // Passes for any major version above 5, or for exactly 5.1. So 6.0
                            // passes, 5.1 passes, and 5.0 and 5.2 fail; on a failing version only
                            // TranslucentWhenUnused changes.
                            if (Environment.OSVersion.Version.Major > 5 ||
                               (Environment.OSVersion.Version.Major == 5 && Environment.OSVersion.Version.Minor == 1))
                                _appbar.AllowTransparency = true;
                        }
                        else
                        {
                            _appbar.TranslucentWhenUnused = false;
                            if (Environment.OSVersion.Version.Major > 5 ||
                                (Environment.OSVersion.Version.Major == 5 && Environment.OSVersion.Version.Minor == 1))
                                _appbar.AllowTransparency = false;
                        }
                        _appbar.UpdateBar();
                        break;
                    // Each icon-set case points IconSetPath at a folder under the startup path,
                    // then reloads every image. The folder path ends with a backslash, so the
                    // toolbar can append file names to it directly.
                    case "Use Professional IconSet":
                        _toolbar.IconSetPath = Application.StartupPath + @"\IconSets\professional\";
                        // SetAllImages receives false for small buttons and true for every other
                        // size, so the images picked match the current button size.
                        if (_toolbar.ButtonSize == ButtonSizeType.Small)
                        {
                            _toolbar.SetAllImages(false);
                        }
                        else
                        {
                            _toolbar.SetAllImages(true);
                        }
                        break;
                    case "Use Fun IconSet":
                        _toolbar.IconSetPath = Application.StartupPath + @"\IconSets\fun\";
                        if (_toolbar.ButtonSize == ButtonSizeType.Small)
                        {
                            _toolbar.SetAllImages(false);
                        }
                        else
                        {
                            _toolbar.SetAllImages(true);
                        }
                        break;
                    case "Use Clear Style IconSet":
                        _toolbar.IconSetPath = Application.StartupPath + @"\IconSets\Clear Style\";
                        if (_toolbar.ButtonSize == ButtonSizeType.Small)
                        {
                            _toolbar.SetAllImages(false);
                        }
                        else
                        {
                            _toolbar.SetAllImages(true);
                        }
                        break;
                    case "Use Clear Style Color IconSet":
                        _toolbar.IconSetPath = Application.StartupPath + @"\IconSets\Clear Style Color\";
                        if (_toolbar.ButtonSize == ButtonSizeType.Small)
                        {
                            _toolbar.SetAllImages(false);
                        }
                        else
                        {
                            _toolbar.SetAllImages(true);
                        }
                        break;
                    // Spell is addressed by index 0, while Play, Scan and Help are addressed by
                    // name. Reordering the toolbar buttons would change which button this case
                    // hides.
                    case "Toggle Spell Visibility":
                        if (checkValue == false)
                        {
                            // checkValue false shows the button and true hides it; the Refresh
                            // after the if/else redraws the bar either way.
                            _toolbar.setVisible(0, true);
                        }
                        else
                        {
                            _toolbar.setVisible(0, false);
                        }
                        _appbar.Refresh();
                        break;
                    case "Toggle Play Visibility":
                        if (checkValue == false)
                        {
                            _toolbar.setVisible("Play", true);
                        }
                        else
                        {
                            _toolbar.setVisible("Play", false);
                        }
                        _appbar.Refresh();
                        break;
                    case "Toggle Scan Visibility":
                        if (checkValue == false)
                        {
                            _toolbar.setVisible("Scan", true);
                        }
                        else
                        {
                            _toolbar.setVisible("Scan", false);
                        }
                        _appbar.Refresh();
                        break;
                    case "Toggle Help Visibility":
                        if (checkValue == false)
                        {
                            _toolbar.setVisible("Help", true);
                        }
                        else
                        {
                            _toolbar.setVisible("Help", false);
                        }
                        _appbar.Refresh();
                        break;
                    // Turns tooltips on for every button when checkValue is false and off when it
                    // is true. No refresh is needed here.
                    case "Show Tooltips":
                        if (checkValue == false)
                        {
                            _toolbar.SetAllTooltips(true);
                        }
                        else
                        {
                            _toolbar.SetAllTooltips(false);
                        }
                        break;
                    // When focus is allowed, keyboard focus moves onto the toolbar right away.
                    // When it is disallowed, focus goes back to the app bar window so the toolbar
                    // is not left holding it.
                    case "Toggle Keyboard Focus on Toolbar":
                        if (checkValue == false)
                        {
                            _toolbar.AllowFocus = true;
                            _toolbar.ToolbarSetFocus();
                        }
                        else
                        {
                            _toolbar.AllowFocus = false;
                            _appbar.Focus();
                        }
                        break;
                }
            }
            catch (Exception exc)
            {
                // Any failure while applying an option is logged, and the bar is left in whatever
                // state the steps before it produced.
                Trace.WriteLine("Error in method : " + exc.ToString());
            }
        }

        /// <summary>
        /// Turns AutoHide on once, and only when _autoHideCheck was set earlier; the flag is
        /// cleared here, so later calls do nothing until it is set again.
        /// </summary>
        internal void CheckAppBarAutoHide()
        {
            if (_autoHideCheck)
            {
                _appbar.AutoHide = true;
                _autoHideCheck = false;
            }
        }

        //============= Calculator Code ===========================================

        void _calculators_SpeakText(ref string text)
        {
            // The locale comes from the licence's locale folder, cast to Locale. Only the UK and
            // US locales get the filtering below.
            if ((Locale)_licence.LocaleFromLocaleFolder == Locale.uk_Locale || (Locale)_licence.LocaleFromLocaleFolder == Locale.us_Locale)
            {
                // Removes every occurrence of " and" before reading. For example "one hundred and
                // five" is spoken as "one hundred five". The text passed in by ref is not changed,
                // because Replace returns a new string.
                _hClass.ScreenRead(text.Replace(" and", ""));
            }
            else
            {
                _hClass.ScreenRead(text);
            }
        }

        /// <summary>
        /// Writes the calculator's result into the window that had focus, stored in
        /// focusHwndPreExe, by replacing that window's current selection.
        /// </summary>
        void _calculators_ReplaceText(ref string text)
        {
            // The target window must be set before SetSelectionText, because the text goes to
            // whichever window the engine is currently targeting.
            _hClass.SetTargetWindow(focusHwndPreExe);

            // Pumps the Windows message queue 80000 times so pending messages are handled before
            // the selection is replaced. The wait depends on machine speed, not on a fixed time.
            for (int loop = 0; loop < 80000; loop++)
            {
                Application.DoEvents();
            }
            // Replaces the selection in the target window with the text the calculator produced.
            _hClass.SetSelectionText(text);
        }

        /// <summary>
        /// Calculator errors arrive only as text, so they are traced and not shown to the user.
        /// </summary>
        void _calculators_Error(ref string text)
        {
            Trace.WriteLine("Error in method : " + text);
        }

        /// <summary>
        /// Copies every scientific (Sci) and simple (Smp) calculator property into
        /// _settings.Calculator when the calculator is closed.
        /// </summary>
        void _calculators_SaveSettings()
        {
            try
            {
                // If _calculators2 is null, nothing is saved and _calculatorDialogOpen stays as it
                // was.
                if (_calculators2 != null)
                {
                    _settings.Calculator.SciAudibleClick = _calculators2.SciAudibleClick();
                    _settings.Calculator.SciBackColor = _calculators2.SciBackColor();
                    _settings.Calculator.SciForeColor = _calculators2.SciForeColor();
                    _settings.Calculator.SciFunctionColor = _calculators2.SciFunctionColor();
                    _settings.Calculator.SciHeight = _calculators2.SciHeight();
                    _settings.Calculator.SciNumberColor = _calculators2.SciNumberColor();
                    _settings.Calculator.SciNumberSystem = _calculators2.SciNumberSystem();
                    _settings.Calculator.SciOperatorColor = _calculators2.SciOperatorColor();
                    _settings.Calculator.SciShowAudit = _calculators2.SciShowAudit();
                    _settings.Calculator.SciSpeechClick = _calculators2.SciSpeechClick();
                    _settings.Calculator.SciSpeechMouse = _calculators2.SciSpeechMouse();
                    _settings.Calculator.SciTrigType = _calculators2.SciTrigType();
                    _settings.Calculator.SciWidth = _calculators2.SciWidth();
                    _settings.Calculator.SmpAudibleClick = _calculators2.SmpAudibleClick();
                    _settings.Calculator.SmpBackColor = _calculators2.SmpBackColor();
                    _settings.Calculator.SmpDecimalPlaces = _calculators2.SmpDecimalPlaces();
                    _settings.Calculator.SmpFontBold = _calculators2.SmpFontBold();
                    _settings.Calculator.SmpFontItalic = _calculators2.SmpFontItalic();
                    _settings.Calculator.SmpFontName = _calculators2.SmpFontName();
                    _settings.Calculator.SmpFontSize = _calculators2.SmpFontSize();
                    _settings.Calculator.SmpForeColor = _calculators2.SmpForeColor();
                    _settings.Calculator.SmpNumberColor = _calculators2.SmpNumberColor();
                    _settings.Calculator.SmpOperatorColor = _calculators2.SmpOperatorColor();
                    _settings.Calculator.SmpShowAudit = _calculators2.SmpShowAudit();
                    _settings.Calculator.SmpSize = _calculators2.SmpSize();
                    _settings.Calculator.SmpSpeechClick = _calculators2.SmpSpeechClick();
                    _settings.Calculator.SmpSpeechConfirm = _calculators2.SmpSpeechConfirm();
                    _settings.Calculator.SmpSpeechMouse = _calculators2.SmpSpeechMouse();
                    _settings.Calculator.SmpWidth = _calculators2.SmpWidth();
                    // The open flag is cleared only after all properties have been copied; if any
                    // getter throws, the flag stays true.
                    _calculatorDialogOpen = false;

                    // Forces a full garbage collection once the calculator's values have been
                    // taken.
                    GC.Collect();
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine("Error in method: " + exc.ToString());
            }
        }

        //===================== Dictionary Code =================================

        void dictionaryForm_MultiLineFocusChange(IntPtr handle)
        {
            // Stores the handle of the multi-line control that now has focus in the dictionary
            // form, so the engine knows which control to work with.
            _hClass.MultiLineFocusHandle = handle;
        }

        //==================Prediction============================================

        void _hClass_PredictionKnowledgeChanged()
        {
            // Knowledge changes never force a refresh; UpdatePredictions decides whether the list
            // changes.
            UpdatePredictions(false);
        }

        /// <summary>
        /// Passes the engine's current prediction knowledge to the prediction window, then asks the
        /// view model to recompute. forceRefresh goes through unchanged.
        /// </summary>
        private void UpdatePredictions(bool forceRefresh)
        {
            try
            {
                // The knowledge is copied even when no view model exists, so a window opened later
                // starts with current knowledge.
                interfacePredWin.winKnowledge = _hClass.PredictionKnowledge;
                if (predictionViewModel != null)
                {
                    predictionViewModel.ChangePrediction(false, forceRefresh);
                    // A lookup is recorded for analytics only when a view model exists and
                    // ChangePrediction returned without throwing.
                    AnalyticsCapture.SendPredictionLookup();
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine("Error in method: " + exc.ToString());
            }
        }

        /// <summary>
        /// Creates the homophone list the first time it is needed, so checks made before any setup
        /// still work.
        /// </summary>
        private bool _predWind_HomophoneCheck(string word)
        {
            // InitialiseHomophones must leave _homophones non-null; otherwise the next line
            // throws, and nothing here catches it.
            if (_homophones == null)
            {
                InitialiseHomophones();
            }
            return _homophones.isHomophone(word);
        }

        /// <summary>
        /// Tears down prediction when its window closes: it marks prediction closed, detaches the
        /// insert and knowledge-change handlers, drops the view model and turns off the
        /// function-key hook.
        /// </summary>
        private void _predWind_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                _hClass.PredictionOpen = false;
                // Fetches the prediction manager again through GetInstance with the current
                // settings.
                _predManager = PredictionInterface.PredictionMain.GetInstance(_settings);
                // Unsubscribing with a newly made delegate works because delegate removal matches
                // by target and method. Without it the engine would keep calling into a closed
                // window.
                _hClass.PredictionInsert -= new HighlightingEngine.InsertPredictionDelegate(_hClass_PredictionInsert);
                _hClass.PredictionKnowledgeChanged -= new HighlightingEngine.KnowledgeChange(_hClass_PredictionKnowledgeChanged);
                // With the view model null, UpdatePredictions still copies knowledge but skips the
                // refresh and the analytics call.
                predictionViewModel = null;
                // Turns off the prediction function-key hook so those keys are no longer taken
                // while prediction is closed.
                _SpeechHookListener.PredictFunctionKeyHook(false);
                GC.Collect();
            }
            catch (Exception exc)
            {
                Trace.WriteLine("Error in method: " + exc.ToString());
            }
        }

        /// <summary>
        /// Sets the toolbar's ImageDictionary button back to off and clears the open flag when the
        /// image dictionary window closes.
        /// </summary>
        private void _imageDictionary_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                _toolbar.Toggle("ImageDictionary", false);
                _imageDictionaryDialogOpen = false;
                GC.Collect();
            }
            catch (Exception exc)
            {
                Trace.WriteLine("Error in method: " + exc.ToString());
            }
        }

        /// <summary>
        /// Speaks one word, with the path chosen by the AllowSpeechSpeakWord licence flag. Both
        /// branches run the same guard checks in the same order. When the flag is false, the first
        /// branch may await the validated speak call and turns CompressWav off around reading the
        /// document. When it is true, the second branch uses the three-argument Speak and queues a
        /// "speechEnded" event on paused or no-result errors. This method is async void, so callers
        /// cannot await it; every exception, including ones raised after the await, is handled by
        /// the catch blocks.
        /// </summary>
        public async void SpeakWord(string word)
        {
            // Note the negation: the first branch runs when AllowSpeechSpeakWord is false.
            if (!ReadAndWriteLicenses.GetInstance().ComplyProductsConfiguration.AllowSpeechSpeakWord)
            {
                try
                {
                    // A sentinel word in the editor licence mode speaks nothing. It only tells the
                    // audio meter callback, if one is set, that no key is pressed (false, 0).
                    if (_licence.OxfordEditor && word == "<skipwordanddontpreprocess>")
                    {
                        if (Speech.GetInstance().AudioMeterKeyPressed != null)
                            Speech.GetInstance().AudioMeterKeyPressed(false, 0);
                        return;
                    }
                    // Speech is dropped while suppression is on, but only for the engine that
                    // IsThAnacitonTTS reports.
                    if (_speech.IsThAnacitonTTS && suppressSpeech == true)
                        return;

                    // Stores the engine's ready state in synRdy before any speaking decision is
                    // made.
                    synRdy = _speech.SpeechReady;
                    // When not reading RTF from the screen, desktop (non-mobile) builds speak only
                    // if a word was typed, multi-touch is on, or the typing mode is word
                    // prediction. For example, with no typed word, multi-touch off and a plain
                    // typing mode, the method returns here.
                    if (_speech.ScreenReadingRTF == false)
                    {
                        if (!_licence.Mobile && (HGClass.GetInstance.TypedWord == false && _settings.Typing.multiTouch == false &&
                                                _settings.Typing.TypingMode != QuickVoice.v4.TypingModeType.TypingWordPrediction))
                            return;
                    }
                    // If AutoAcceptSugg is on, the flag on the shared ApplicationSettings instance
                    // is switched off before the word is spoken.
                    if (_settings.Prediction.AutoAcceptSugg)
                        ApplicationSettings.Instance.Prediction.AutoAcceptSugg = false;

                    // On mobile, a word ending with the marker suffix ": mw56nyy" is reported as a
                    // word click with that suffix removed. The suffix is exactly nine characters,
                    // which is why nine are cut off. The full word, suffix included, still goes on
                    // to be spoken below.
                    if (_licence.Mobile && word.EndsWith(": mw56nyy"))
                        OnWordClickEvent(word.Substring(0, word.Length - 9), false);

                    // A lone "l" asks the engine for a possible pause, and only on that engine;
                    // the word is still spoken afterwards.
                    if (word.Length == 1 && word == "l")
                        if (_speech.IsThAnacitonTTS)
                            _speech.PossPause(true);

                    // While Clicked is set, this word is skipped.
                    if (_speech.Clicked == true)
                        return;

                    // Words longer than one character are spoken without highlighting while the
                    // whole document is being read aloud. Single characters, and all words when
                    // not auto-reading, take the else branch.
                    if (word.Length > 1 && (HGClass.GetInstance.AutoReadTheDocument == true))
                    {
                        // Compression is turned off for this one Speak call and set back on
                        // afterwards. If Speak throws, the restore line is skipped and CompressWav
                        // stays false.
                        HGClass.GetInstance.CompressWav = false;
                        _speech.Speak(word, false);
                        HGClass.GetInstance.CompressWav = true;
                    }
                    else
                    {
                        // With NiceFeature on, the word goes through the validated asynchronous
                        // call instead of a direct Speak.
                        if (HGClass.GetInstance.NiceFeature == true)
                            await HGClass.GetInstance.SpeakWordHasValidMel(word);
                        else
                            _speech.Speak(word, false);
                    }

                }
                catch (Exception exc)
                {
                    // HResult is cast to uint so that negative COM error codes compare equal to
                    // the unsigned constants.
                    if ((uint)exc.HResult == TTSISCOM.ConstantsClass.TTSERR_XAPO)
                    {
                        // Wraps the failure with the word that would not read, so the trace shows
                        // which text caused it.
                        exc = new SpeechEngineException($"Problem with the SAPI5 engine. Possible problem with constraints file format. The following text(including the preceeding punctuation) would not read:'{word}'");
                        Trace.WriteLine("Error in method : " + exc.ToString());
                    }
                    else if ((uint)exc.HResult == TTSISCOM.ConstantsClass.TTS_E_AUDIOMENUCHANGE)
                    {
                        // An audio-menu change is expected and ends the call silently, without
                        // logging.
                        return;
                    }
                    else if (((uint)exc.HResult == ConstantsClass.TTSERR_MEL_INVALID) || ((uint)exc.HResult == _MELBASE_ERROR))
                    {
                        // Invalid-input errors are looked up as a message, and the original
                        // exception is kept as the inner exception so its stack is preserved in
                        // the trace.
                        string error = GetErrorMessage((uint)exc.HResult);
                        var excMel = new Exception($"{error},Skipped the following word:'{word}'", exc);
                        Trace.WriteLine("Error in method : " + excMel.ToString());
                    }
                    else if ((uint)exc.HResult == ConstantsClass.ACTIOTTS_E_SPEAK_PAUSED)
                    {
                        // In this branch a paused or no-result error is only logged. The second
                        // branch also queues "speechEnded" for the same errors.
                        Trace.WriteLine("Error in method : " + exc.ToString());
                        return;
                    }
                    else if ((uint)exc.HResult == ConstantsClass.ACTIOTTS_E_SPEAK_NO_RESULT)
                    {
                        Trace.WriteLine("Error in method : " + exc.ToString());
                        return;
                    }
                    else
                    {
                        // The type checks use exact type equality, not inheritance, so subclasses
                        // of these exceptions fall through to the general trace at the end.
                        if (exc.GetType() == typeof(System.Runtime.InteropServices.COMException))
                        {
                            // The new exception keeps only the HResult and the word; the original
                            // stack trace is not carried into the trace output.
                            exc = new SpeechEngineException($"Hresult = '{exc.HResult}' generated in InTheHand.AccessibilityRW.Speech.GetInstance().Speak(). Skipped the following word : '{word}'");
                            Trace.WriteLine("Error in method : " + exc.ToString());
                        }
                        else if (exc.GetType() == typeof(System.AccessViolationException))
                        {
                            exc = new SpeechEngineException(exc.Message);
                            Trace.WriteLine("Error in method : " + exc.ToString());
                        }
                        else if (exc.GetType() == typeof(System.OverflowException))
                        {
                            // An overflow while speaking is reported as a word the engine cannot
                            // speak.
                            exc = new SpeechEngineException($"Read&Write is unable to speak the following word : '{word}'. The word probably uses an unsupported character set.");
                            Trace.WriteLine("Error in method : " + exc.ToString());
                        }
                        else if (exc.GetType() == typeof(TTSISCOM.SpeechEngineException))
                        {
                            Trace.WriteLine("Error in method : " + exc.ToString());
                        }
                        else
                        {
                            Trace.WriteLine("Error in method: " + exc.ToString());
                        }
                    }
                }
            }
            else
            {
                // The licensed branch runs the same guard sequence as the first branch, up to the
                // Clicked check.
                try
                {
                    if (_licence.OxfordEditor && word == "<skipwordanddontpreprocess>")
                    {
                        if (Speech.GetInstance().AudioMeterKeyPressed != null)
                            Speech.GetInstance().AudioMeterKeyPressed(false, 0);
                        return;
                    }
                    if (_speech.IsThAnacitonTTS && suppressSpeech == true)
                        return;

                    synRdy = _speech.SpeechReady;
                    if (_speech.ScreenReadingRTF == false)
                    {
                        if (!_licence.Mobile && (HGClass.GetInstance.TypedWord == false && _settings.Typing.multiTouch == false &&
                                                _settings.Typing.TypingMode != QuickVoice.v4.TypingModeType.TypingWordPrediction))
                            return;
                    }
                    if (_settings.Prediction.AutoAcceptSugg)
                        ApplicationSettings.Instance.Prediction.AutoAcceptSugg = false;

                    if (_licence.Mobile && word.EndsWith(": mw56nyy"))
                        OnWordClickEvent(word.Substring(0, word.Length - 9), false);

                    if (word.Length == 1 && word == "l")
                        if (_speech.IsThAnacitonTTS)
                            _speech.PossPause(true);

                    if (_speech.Clicked == true)
                        return;

                    // When auto-reading, the third argument set to false is passed to the
                    // three-argument Speak; CompressWav is not touched in this branch.
                    if (word.Length > 1 && (HGClass.GetInstance.AutoReadTheDocument == true))
                    {
                        // NiceFeature is not checked here, so this branch never takes the awaited
                        // call.
                        _speech.Speak(word, false, false);
                    }
                    else
                    {
                        _speech.Speak(word, false);
                    }
                }
                catch (Exception exc)
                {
                    if ((uint)exc.HResult == TTSISCOM.ConstantsClass.TTSERR_XAPO)
                    {
                        exc = new SpeechEngineException($"Problem with the SAPI5 engine. Possible problem with constraints file format. The following text(including the preceeding punctuation) would not read:'{word}'");
                        Trace.WriteLine("Error in method : " + exc.ToString());
                    }
                    else if ((uint)exc.HResult == TTSISCOM.ConstantsClass.TTS_E_AUDIOMENUCHANGE)
                    {
                        return;
                    }
                    else if (((uint)exc.HResult == ConstantsClass.TTSERR_MEL_INVALID) || ((uint)exc.HResult == _MELBASE_ERROR))
                    {
                        string error = GetErrorMessage((uint)exc.HResult);
                        var excMel = new Exception($"{error},Skipped the following word:'{word}'", exc);
                        Trace.WriteLine("Error in method : " + excMel.ToString());
                    }
                    else if ((uint)exc.HResult == ConstantsClass.ACTIOTTS_E_SPEAK_PAUSED)
                    {
                        // The event is queued and also saved, so listeners that read EventQueue,
                        // and anything that reads saved events, see the end of speech even though
                        // nothing was spoken.
                        EventQueue.Enqueue("speechEnded");
                        SaveEvent("speechEnded");
                        Trace.WriteLine("Error in method : " + exc.ToString());
                        return;
                    }
                    else if ((uint)exc.HResult == ConstantsClass.ACTIOTTS_E_SPEAK_NO_RESULT)
                    {
                        EventQueue.Enqueue("speechEnded");
                        SaveEvent("speechEnded");
                        Trace.WriteLine("Error in method : " + exc.ToString());
                        return;
                    }
                    else
                    {
                        if (exc.GetType() == typeof(System.Runtime.InteropServices.COMException))
                        {
                            exc = new SpeechEngineException($"Hresult = '{exc.HResult}' generated in InTheHand.AccessibilityRW.Speech.GetInstance().Speak(). Skipped the following word : '{word}'");
                            Trace.WriteLine("Error in method : " + exc.ToString());
                        }
                        else if (exc.GetType() == typeof(System.AccessViolationException))
                        {
                            exc = new SpeechEngineException(exc.Message);
                            Trace.WriteLine("Error in method : " + exc.ToString());
                        }
                        else if (exc.GetType() == typeof(System.OverflowException))
                        {
                            exc = new SpeechEngineException($"Read&Write is unable to speak the following word : '{word}'. The word probably uses an unsupported character set.");
                            Trace.WriteLine("Error in method : " + exc.ToString());
                        }
                        else if (exc.GetType() == typeof(TTSISCOM.SpeechEngineException))
                        {
                            Trace.WriteLine("Error in method : " + exc.ToString());
                        }
                        else
                        {
                            Trace.WriteLine("Error in method: " + exc.ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Inserts a chosen prediction into the target text: the prediction window first supplies
        /// the fragment of the word already typed, then the engine inserts the word. The analytics
        /// click type depends on which method called this one.
        /// </summary>
        public void InsertPredictionWord(string word)
        {
            try
            {
                // The fragment is asked for before insertion, while the typed text still holds it,
                // so the engine knows how much of the word is already there.
                String frag = interfacePredWin.winGetFragment(word);
                _hClass.InsertPrediction(word, frag, ApplicationSettings.Instance.Prediction.InsertSpaceAfterPred);
                string clickType = "";
                // GetCallingMethod(1) returns the name of the method that called
                // InsertPredictionWord. Adding a wrapper method between that caller and this one
                // would change the name and so the click type recorded.
                string methodCalled = GetCallingMethod(1);
                // A call from WordClicked counts as "On Click", a call from another method named
                // InsertPredictionWord counts as "Numeric", and any other caller leaves the type
                // as an empty string.
                if (methodCalled == "WordClicked")
                {
                    clickType = "On Click";
                }
                else if (methodCalled == "InsertPredictionWord")
                {
                    clickType = "Numeric";
                }
                // The analytics event is sent only when the insertion did not throw.
                AnalyticsCapture.PredictionSuggestionSelected(clickType);
            }
            catch (Exception exc)
            {
                Trace.WriteLine("Error in method: " + exc.ToString());
            }
        }

        /// <summary>
        /// Returns the name of the method framesUp levels above the caller of GetCallingMethod.
        /// Frame 0 is this method, so framesUp + 1 skips it. With framesUp = 1, frame 0 is
        /// GetCallingMethod, frame 1 is InsertPredictionWord and frame 2, the one returned, is its
        /// caller.
        /// </summary>
        static string GetCallingMethod(int framesUp)
        {
            StackTrace st = new StackTrace();
            // If the stack has fewer frames than asked for, sf is null and the next line throws;
            // InsertPredictionWord's catch handles that.
            StackFrame sf = st.GetFrame(framesUp + 1);
            System.Reflection.MethodBase method = sf.GetMethod();
            return method.Name;
        }

        /// <summary>
        /// Runs shutdown cleanup when the app bar is closing: it checks the network path, closes
        /// leftover helper windows, stops speech, detaches event handlers, closes options panels
        /// and saves speech recognition. The close is never cancelled here.
        /// </summary>
        private void _appbar_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // With an enterprise licence and an unreachable admin path, the user is warned and
                // the process exits with code 0. The rest of this cleanup does not run.
                if (_licence.Enterprise && Directory.Exists(_settings.CurrentPath.AdminPath) == false)
                {
                    MessageBox.Show("The network is inaccessible. Read&Write cannot be closed correctly. \nPlease check your network settings", "Read&Write", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Application.Exit();
                    // Application.Exit only asks the message loops to end, so Environment.Exit is
                    // what ends the process right away.
                    Environment.Exit(0);
                }

                ImageUtilities m_Helpers = new ImageUtilities();

                //---make sure no windows are left open...
                IntPtr hWnd = IntPtr.Zero;
                // "#32770" is the standard Windows dialog class; each window found by class and
                // title is sent WM_CLOSE. FindWindow returns only one match, so only the first
                // such window is closed.
                hWnd = ImageUtilities.FindWindow("#32770", "Search already in progress");
                if (hWnd != IntPtr.Zero)
                    SendMessage((uint)hWnd.ToInt32(), WM_CLOSE, 0, 0);

                hWnd = ImageUtilities.FindWindow("#32770", "Scanning Options");
                if (hWnd != IntPtr.Zero)
                    SendMessage((uint)hWnd.ToInt32(), WM_CLOSE, 0, 0);

                // The same close step for a window of class "ThunderRT6FormDC" titled
                // "Translator".
                hWnd = Jalnetro_Presentation_Services.ImageUtilities.FindWindow("ThunderRT6FormDC", "Translator");
                if (hWnd != IntPtr.Zero)
                    SendMessage((uint)hWnd.ToInt32(), WM_CLOSE, 0, 0);

                // The image dictionary form is closed directly because this class holds a
                // reference to it.
                if (m_imageDictionaryForm != null)  //Close the Image Dictionary form
                {
                    m_imageDictionaryForm.Close();
                }

                // Speech is stopped before study-skills data is cleared and handlers are detached,
                // so nothing is still speaking while those go away.
                _hClass.SpeechOperation(HighlightingEngine.SpeechFunction.SsStop);
                _hClass.StudySkillsClearAll();

                // Detaches the screen-reading mind map check so the closing app bar no longer
                // receives it.
                if (_screenReading != null)
                    _screenReading.CheckForMindMapperEvent -= new ScreenReading.CheckForMindMapperDelegate(_screenReading_CheckForMindMapperEvent);

                // Sends WM_CLOSE to any window titled "Research Folder", whatever its class.
                CloseResearchFolder();

                // Every options panel handler is detached before CloseAllOptionsPanels, so panels
                // closing at that point do not call back into this class.
                if (_optionsPanels != null)
                {
                    _optionsPanels.SpellOptOKEventHandler -= new SpellOptOKEventFired(OptionsPanels_SpellOptOKEventHandler);
                    _optionsPanels.SpeechOptOKEventHandler -= new SpeechOptOKEventFired(OptionsPanels_SpeechOptOKEventHandler);
                    _optionsPanels.ClosingOptEventHandler -= new ClosingOptEventFired(OptionsPanels_ClosingOptEventHandler);
                    _optionsPanels.GenOptOKEventHandler -= new GenOptOKEventFired(OptionsPanels_GenOptOKEventHandler);
                    _optionsPanels.SpellOptSpeakCustomWordEvent -= new SpeakCustomWordDelegate(OptionsPanels_SpellOptSpeakCustomWordEvent);
                    _optionsPanels.SpeechOptOpenedEvent -= new SpeechOptOpenedEventFired(OptionsPanels_SpeechOptOpenedEvent);
                    _optionsPanels.ParagraphTranslationOptOKEventHandler -= new ParagraphTranslationOptOKEventFired(OptionsPanels_ParagraphTranslationOptOKEventHandler);
                    _optionsPanels.CloseAllOptionsPanels();
                }

                // Speech recognition runs in its own try block; a failure there is logged on its
                // own rather than by the outer handler.
                try
                {
                    if (!_licence.IsVirtualBuild)
                    {
                        if (speechRecognition != null)
                        {
                        }
                    }
                    else
                    {
                        // Only the virtual-build recognizer saves its settings and closes here.
                        if (speechRecognitionVirtual != null)
                        {
                            speechRecognitionVirtual.SaveSettingsAndClose();
                        }
                    }
                }
                catch (Exception exc)
                {
                    Trace.WriteLine("Error in method: " + exc.ToString());
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine("Error in method : " + exc.ToString());
            }
        }

        /// <summary>
        /// Finds a window by title alone (a null class matches any class) and asks it to close.
        /// Every error is swallowed without logging.
        /// </summary>
        private void CloseResearchFolder()
        {
            try
            {
                IntPtr hWnd = Jalnetro_Presentation_Services.ImageUtilities.FindWindow(null, "Research Folder");
                if (hWnd != IntPtr.Zero)
                {
                    SendMessage((uint)hWnd.ToInt32(), WM_CLOSE, 0, 0);
                }
            }
            catch { }
        }

        /// <summary>
        /// Callers always receive false.
        /// </summary>
        internal bool UnloadPdfAloud()
        {
            return false;
        }

        /// <summary>
        /// Writes a session line to actLog.txt in the user folder and posts it for activation
        /// tracking. The line is a quoted CSV record of logon time, session length, words typed,
        /// errors, words looked up and the activity log text. Mobile builds post only when
        /// blnRWClosing is true; other builds post on every call.
        /// </summary>
        private void WriteActivityLog(bool blnRWClosing)
        {
            try
            {
                // hh is a 12-hour clock with no AM/PM marker, so a logon at 14:05:09 is written as
                // 02:05:09.
                string strFormat = "dd MMM yyyy hh:mm:ss";
                string from = _logonTime.ToString(strFormat);

                // The session length is measured from _logonTime up to now.
                TimeSpan duration = DateTime.Now - _logonTime;

                string lineFromLog = string.Empty;
                string logoutInfo = "";

                // If the log already exists, its whole content is read so the file can be
                // rewritten with the new line added at the end.
                if (File.Exists(_settings.CurrentPath.UserPath + @"\actLog.txt") == true)
                {
                    StreamReader myReader = new StreamReader(_settings.CurrentPath.UserPath + @"\actLog.txt");

                    lineFromLog = myReader.ReadToEnd();

                    myReader.Close();

                    // On mobile, once a line has been written this session, the last line is
                    // removed so the new line replaces it instead of adding another.
                    if (_licence.Mobile && blnWrittenAlready == true)
                    {
                        int lastLabel = 0;
                        if (lineFromLog.Length > 5)
                        {
                            // The search starts two characters before the end, so the trailing
                            // line break is skipped. For "A\r\nB\r\n" (length 8) the search starts
                            // at index 6, finds the break at 1, and after adding 2 the content is
                            // cut to "A\r\n", which drops "B\r\n". When no earlier break is found,
                            // the content is kept whole.
                            lastLabel = lineFromLog.LastIndexOf("\r\n", lineFromLog.Length - 2);
                            if (lastLabel != -1)
                            {
                                // Adding 2 keeps the found line break itself, so the content still
                                // ends with "\r\n".
                                lastLabel = lastLabel + 2;
                                lineFromLog = lineFromLog.Substring(0, lastLabel);
                            }
                        }
                    }
                }

                // This StreamWriter overwrites the file, so the previous content read above must
                // be written back with the new line.
                StreamWriter w = new StreamWriter(_settings.CurrentPath.UserPath + @"\actLog.txt");

                string hours = "0";
                string minutes = "0";
                string seconds = "0";

                // Each part is padded to two digits, so 5 becomes "05" and 12 stays "12". Hours is
                // only the 0–23 part of the TimeSpan, so a 26-hour session shows "02".
                if (duration.Hours.ToString().Length == 1)
                    hours = "0" + duration.Hours.ToString();
                else
                    hours = duration.Hours.ToString();

                if (duration.Minutes.ToString().Length == 1)
                    minutes = "0" + duration.Minutes.ToString();
                else
                    minutes = duration.Minutes.ToString();

                if (duration.Seconds.ToString().Length == 1)
                    seconds = "0" + duration.Seconds.ToString();
                else
                    seconds = duration.Seconds.ToString();

                // Fields are wrapped in double quotes and separated by commas; the record ends
                // with a comma so the activity log text can follow directly.
                logoutInfo = "\"" + from + "\",\"" + hours + ":" + minutes + ":" + seconds + "\",\"" + _WordsTypedCount.ToString() + "\",\"" + _ErrorsTypedCount.ToString() + "\",\"" + _WordsLookedUp + "\",";

                // Adds the activity log text, which becomes the rest of the record.
                logoutInfo = logoutInfo + Jalnetro_Application_Services.Activity_Logging.ActivityLogMain.GetInstance().GetActivityLog();

                // Each record ends with "\r\n", which the mobile trimming above depends on to find
                // the last line.
                lineFromLog = lineFromLog + logoutInfo + "\r\n";

                w.Write(lineFromLog);
                w.Close();

                // Marks that a line exists for this session, so the next mobile call replaces it.
                blnWrittenAlready = true;

                // Only the new record is posted; the earlier file content is not.
                if (_licence.Mobile)
                {
                    if (blnRWClosing == true)
                    {
                        Jalnetro.ReadAndWrite.Licensing.Activation.GetInstance().PostActivityData(logoutInfo, _licence.Enterprise);
                    }
                }
                else
                {
                    Jalnetro.ReadAndWrite.Licensing.Activation.GetInstance().PostActivityData(logoutInfo, _licence.Enterprise);
                }

            }
            catch (Exception exc)
            {
                Trace.WriteLine("Error in method : " + exc.ToString());
            }
        }

        /// <summary>
        /// Prepares the settings folder for the PDF reader helper under local application data, but
        /// only when the reader's application folder there exists. Defaults are written only when
        /// no settings file exists yet; otherwise only the pitch is refreshed. Pronunciations are
        /// written every time.
        /// </summary>
        private void SetupPDFAloudForAdobe()
        {
            try
            {
                // LocalApplicationData is the per-user local application data folder, so these
                // files are written per user.
                string specialfolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

                // If the parent folder is missing, nothing is created or written.
                if (Directory.Exists(specialfolder + @"\Adobe\Acrobat\"))
                {

                    // CreateDirectory creates any missing folders on the path and does nothing if
                    // the folder already exists.
                    Directory.CreateDirectory(specialfolder + @"\Adobe\Acrobat\11.0\_PDFAloud");

                    // A settings file that already exists keeps the user's values; a missing one
                    // gets the full set of defaults below.
                    if (!File.Exists(specialfolder + @"\Adobe\Acrobat\11.0\_PDFAloud" + @"\pdfaloud.ini"))
                    {
                        WritePrivateProfileString("settings", "arrows", "yes", specialfolder + @"\Adobe\Acrobat\11.0\_PDFAloud" + @"\pdfaloud.ini");
                        WritePrivateProfileString("settings", "paintparaflow", "yes", specialfolder + @"\Adobe\Acrobat\11.0\_PDFAloud" + @"\pdfaloud.ini");
                        WritePrivateProfileString("settings", "clearcurrentflow", "yes", specialfolder + @"\Adobe\Acrobat\11.0\_PDFAloud" + @"\pdfaloud.ini");
                        WritePrivateProfileString("settings", "paracolor", "3", specialfolder + @"\Adobe\Acrobat\11.0\_PDFAloud" + @"\pdfaloud.ini");
                        WritePrivateProfileString("settings", "ffindex", "1", specialfolder + @"\Adobe\Acrobat\11.0\_PDFAloud" + @"\pdfaloud.ini");
                        WritePrivateProfileString("settings", "continuousread", "yes", specialfolder + @"\Adobe\Acrobat\11.0\_PDFAloud" + @"\pdfaloud.ini");
                        WritePrivateProfileString("settings", "sentcolor", "2", specialfolder + @"\Adobe\Acrobat\11.0\_PDFAloud" + @"\pdfaloud.ini");
                        // Speed, voice and volume are taken from the current speech settings, so
                        // the helper starts with the same voice setup.
                        WritePrivateProfileString("settings", "speed", ApplicationSettings.Instance.Speech.VoiceSpeed.ToString(), specialfolder + @"\Adobe\Acrobat\11.0\_PDFAloud" + @"\pdfaloud.ini");
                        WritePrivateProfileString("settings", "voice", ApplicationSettings.Instance.Speech.CurrentVoice, specialfolder + @"\Adobe\Acrobat\11.0\_PDFAloud" + @"\pdfaloud.ini");
                        WritePrivateProfileString("settings", "validchars", "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789@", specialfolder + @"\Adobe\Acrobat\11.0\_PDFAloud" + @"\pdfaloud.ini");
                        WritePrivateProfileString("settings", "bgcolor", "6", specialfolder + @"\Adobe\Acrobat\11.0\_PDFAloud" + @"\pdfaloud.ini");
                        WritePrivateProfileString("settings", "fgcolor", "1", specialfolder + @"\Adobe\Acrobat\11.0\_PDFAloud" + @"\pdfaloud.ini");
                        WritePrivateProfileString("settings", "volume", ApplicationSettings.Instance.Speech.VoiceVolume.ToString(), specialfolder + @"\Adobe\Acrobat\11.0\_PDFAloud" + @"\pdfaloud.ini");
                        WritePrivateProfileString("settings", "hoverhighlitemode", "no", specialfolder + @"\Adobe\Acrobat\11.0\_PDFAloud" + @"\pdfaloud.ini");
                        WritePrivateProfileString("settings", "autoflowarea", "no", specialfolder + @"\Adobe\Acrobat\11.0\_PDFAloud" + @"\pdfaloud.ini");
                        // Pitch is converted to the range the helper expects; see
                        // ConvertPitchToSapiValue for the mapping.
                        WritePrivateProfileString("settings", "pitch", ConvertPitchToSapiValue(ApplicationSettings.Instance.Speech.VoicePitch).ToString(), specialfolder + @"\Adobe\Acrobat\11.0\_PDFAloud" + @"\pdfaloud.ini");
                        WritePrivateProfileString("settings", "settletime", "17", specialfolder + @"\Adobe\Acrobat\11.0\_PDFAloud" + @"\pdfaloud.ini");
                        WritePrivateProfileString("settings", "stoponscroll", "no", specialfolder + @"\Adobe\Acrobat\11.0\_PDFAloud" + @"\pdfaloud.ini");
                        WritePrivateProfileString("settings", "jumpnextpage", "yes", specialfolder + @"\Adobe\Acrobat\11.0\_PDFAloud" + @"\pdfaloud.ini");
                        WritePrivateProfileString("settings", "contentwarning", "no", specialfolder + @"\Adobe\Acrobat\11.0\_PDFAloud" + @"\pdfaloud.ini");
                        WritePrivateProfileString("settings", "exportwords", "no", specialfolder + @"\Adobe\Acrobat\11.0\_PDFAloud" + @"\pdfaloud.ini");
                        WritePrivateProfileString("settings", "webwarning", "no", specialfolder + @"\Adobe\Acrobat\11.0\_PDFAloud" + @"\pdfaloud.ini");
                        WritePrivateProfileString("settings", "pageviewwarning", "no", specialfolder + @"\Adobe\Acrobat\11.0\_PDFAloud" + @"\pdfaloud.ini");
                        WritePrivateProfileString("settings", "redirect", "no", specialfolder + @"\Adobe\Acrobat\11.0\_PDFAloud" + @"\pdfaloud.ini");
                    }
                    else
                    {
                        // On later runs only the pitch is rewritten from the current settings;
                        // speed, voice and the other keys keep their file values.
                        WritePrivateProfileString("settings", "pitch", ConvertPitchToSapiValue(ApplicationSettings.Instance.Speech.VoicePitch).ToString(), specialfolder + @"\Adobe\Acrobat\11.0\_PDFAloud" + @"\pdfaloud.ini");
                    }

                    // Each pronunciation is written under the "pron" section, keyed by its
                    // original word. Writing an existing key overwrites it, and nothing here
                    // removes keys, so words deleted from the settings stay in the file.
                    foreach (PronunciationItem pItem in ApplicationSettings.Instance.Speech.PronunciationItems)
                    {
                        WritePrivateProfileString("pron", pItem.OriginalWord, pItem.Pronunciation, specialfolder + @"\Adobe\Acrobat\11.0\_PDFAloud" + @"\pron.ini");
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine("Error in method: " + exc.ToString());
            }
        }

        /// <summary>
        /// Maps a stored pitch to a signed value. It scales by 0.48, truncates, then subtracts 24
        /// through the two switches. For example, 50 gives 24 and returns 0, 10 gives 4 and returns
        /// -20, and 100 gives 48 and returns 24. Stored values from 0 to 100 therefore give -24 to
        /// 24.
        /// </summary>
        private int ConvertPitchToSapiValue(int value)
        {
            // The int cast truncates toward zero, so 51 becomes 24.48, then 24, and returns 0, the
            // same as 50.
            int newValue = (int)(value * 0.48);

            // 24 is the midpoint of the scaled range 0–48 and maps to 0.
            if (newValue == 24)
            {
                newValue = 0;
            }
            else if (newValue < 24)
            {
                // Scaled values from 0 to 23 map to -24 to -1. A negative input, such as -10
                // scaling to -4, matches no case and is returned unchanged.
                switch (newValue)
                {
                    case 0:
                        newValue = -24;
                        break;
                    case 1:
                        newValue = -23;
                        break;
                    case 2:
                        newValue = -22;
                        break;
                    case 3:
                        newValue = -21;
                        break;
                    case 4:
                        newValue = -20;
                        break;
                    case 5:
                        newValue = -19;
                        break;
                    case 6:
                        newValue = -18;
                        break;
                    case 7:
                        newValue = -17;
                        break;
                    case 8:
                        newValue = -16;
                        break;
                    case 9:
                        newValue = -15;
                        break;
                    case 10:
                        newValue = -14;
                        break;
                    case 11:
                        newValue = -13;
                        break;
                    case 12:
                        newValue = -12;
                        break;
                    case 13:
                        newValue = -11;
                        break;
                    case 14:
                        newValue = -10;
                        break;
                    case 15:
                        newValue = -9;
                        break;
                    case 16:
                        newValue = -8;
                        break;
                    case 17:
                        newValue = -7;
                        break;
                    case 18:
                        newValue = -6;
                        break;
                    case 19:
                        newValue = -5;
                        break;
                    case 20:
                        newValue = -4;
                        break;
                    case 21:
                        newValue = -3;
                        break;
                    case 22:
                        newValue = -2;
                        break;
                    case 23:
                        newValue = -1;
                        break;
                }
            }
            else if (newValue > 24)
            {
                // Scaled values from 25 to 48 map to 1 to 24. An input above 100, such as 110
                // scaling to 52, matches no case and is returned unchanged.
                switch (newValue)
                {
                    case 25:
                        newValue = 1;
                        break;
                    case 26:
                        newValue = 2;
                        break;
                    case 27:
                        newValue = 3;
                        break;
                    case 28:
                        newValue = 4;
                        break;
                    case 29:
                        newValue = 5;
                        break;
                    case 30:
                        newValue = 6;
                        break;
                    case 31:
                        newValue = 7;
                        break;
                    case 32:
                        newValue = 8;
                        break;
                    case 33:
                        newValue = 9;
                        break;
                    case 34:
                        newValue = 10;
                        break;
                    case 35:
                        newValue = 11;
                        break;
                    case 36:
                        newValue = 12;
                        break;
                    case 37:
                        newValue = 13;
                        break;
                    case 38:
                        newValue = 14;
                        break;
                    case 39:
                        newValue = 15;
                        break;
                    case 40:
                        newValue = 16;
                        break;
                    case 41:
                        newValue = 17;
                        break;
                    case 42:
                        newValue = 18;
                        break;
                    case 43:
                        newValue = 19;
                        break;
                    case 44:
                        newValue = 20;
                        break;
                    case 45:
                        newValue = 21;
                        break;
                    case 46:
                        newValue = 22;
                        break;
                    case 47:
                        newValue = 23;
                        break;
                    case 48:
                        newValue = 24;
                        break;
                }
            }
            // Each case subtracts 24, so the result equals newValue - 24 for every scaled value
            // from 0 to 48.
            return newValue;
        }

        /// <summary>
        /// Copies the PDF helper's settings and pronunciation files for the given version folder
        /// into the user folder, overwriting any copies there. It then moves the helper's activity
        /// log into the user's actLog.txt.
        /// </summary>
        private void CopyPDFAloudSettingsToRWUserFolder(string sVersion)
        {
            try
            {
                string specialfolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

                // This reads "_pdfaloud" while SetupPDFAloudForAdobe creates "_PDFAloud"; the two
                // match on a case-insensitive file system.
                if (File.Exists(specialfolder + @"\Adobe\Acrobat\" + sVersion + @"\_pdfaloud" + @"\pdfaloud.ini"))
                {
                    File.Copy(specialfolder + @"\Adobe\Acrobat\" + sVersion + @"\_pdfaloud" + @"\pdfaloud.ini", _settings.CurrentPath.UserPath + @"\pdfaloud.ini", true);
                }

                if (File.Exists(specialfolder + @"\Adobe\Acrobat\" + sVersion + @"\_pdfaloud" + @"\pron.ini"))
                {
                    File.Copy(specialfolder + @"\Adobe\Acrobat\" + sVersion + @"\_pdfaloud" + @"\pron.ini", _settings.CurrentPath.UserPath + @"\pron.ini", true);
                }

                // The helper's log is added to the end of the user's log and then deleted, so the
                // same entries are not added twice on a later call.
                if (File.Exists(specialfolder + @"\Adobe\Acrobat\" + sVersion + @"\_pdfaloud" + @"\ActLog.txt"))
                {
                    try
                    {
                        string pdfAloudLog = "";
                        string lineFromLog = "";
                        StreamReader logReader = new StreamReader(specialfolder + @"\Adobe\Acrobat\" + sVersion + @"\_pdfaloud" + @"\ActLog.txt");
                        pdfAloudLog = logReader.ReadToEnd();
                        logReader.Close();
                        // If the user has no actLog.txt yet, the merged file holds only the
                        // helper's log.
                        if (File.Exists(_settings.CurrentPath.UserPath + @"\actLog.txt") == true)
                        {
                            StreamReader myReader = new StreamReader(_settings.CurrentPath.UserPath + @"\actLog.txt");
                            lineFromLog = myReader.ReadToEnd();
                            myReader.Close();
                        }
                        // This StreamWriter overwrites the user log with its earlier content plus
                        // the helper log and a line break.
                        StreamWriter w = new StreamWriter(_settings.CurrentPath.UserPath + @"\actLog.txt");
                        lineFromLog = lineFromLog + pdfAloudLog + "\r\n";
                        w.Write(lineFromLog);
                        w.Close();

                        // The source log is deleted only after the write succeeds. If merging
                        // fails, the inner catch logs it and leaves the file in place for the next
                        // call.
                        File.Delete(specialfolder + @"\Adobe\Acrobat\" + sVersion + @"\_pdfaloud" + @"\ActLog.txt");
                    }
                    catch (Exception exc)
                    {
                        Trace.WriteLine("Error in method : " + exc.ToString());
                    }
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine("Error in method: " + exc.ToString());
            }
        }
    }
}
