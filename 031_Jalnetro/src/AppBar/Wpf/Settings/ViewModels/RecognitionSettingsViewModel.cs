/*
 * Backs a speech-recognition settings page with four pieces: a localized title chosen by the
 * toolbar's market, an offline-speech flag kept in the injected recognition settings, visibility
 * flags worked out from the OS version, and three actions that each start the Windows speech
 * wizard with a different argument. The constructor sets the title and subscribes to culture
 * changes, so the title is rebuilt whenever the language changes. Bindings learn of changes
 * through the RaisePropertyChangedEvent calls in the setters. Each wizard launch catches and
 * traces its own exceptions, so no call here throws to the caller.
 */
using System;
using System.Diagnostics;
using System.IO;
using CommonControls;
using Jalnetro.ReadAndWrite.UI;
using WPFLocalizeExtension.Extensions;

namespace Jalnetro.AppBar.Wpf.Settings.ViewModels
{
    /// <summary>
    /// The recognition settings view model.
    /// </summary>
    public class RecognitionSettingsViewModel : ObservableObject
    {
        /// <summary>
        /// The store behind OfflineSpeechEnabled. The view model reads and writes it directly and
        /// keeps no copy of its own.
        /// </summary>
        private readonly RW8.IRecognitionSettings _recognitionSettings;
        /// <summary>
        /// Read only for its Market, which decides which resource key supplies the title.
        /// </summary>
        private readonly RW8.IToolbarSettings _IToolbarSettings;

        /// <summary>
        /// Changed only through RecognitionTitle, so every change also raises a notification.
        /// </summary>
        private string _RecognitionTitle;

        /// <summary>
        /// Recomputed on every read of OfflineSpeechTrainingVisible, so it never holds an older
        /// value.
        /// </summary>
        private bool _offlineSpeechTrainingVis;

        /// <summary>
        /// Initializes a new instance of the <see cref="RecognitionSettingsViewModel"/> class.
        /// </summary>
        /// <param name="recognitionSettings">The recognition settings.</param>
        /// <param name="IToolbarSettings">The Toolbar settings.</param>
        /// <param name="resources">The resources.</param>
        public RecognitionSettingsViewModel(
           RW8.IRecognitionSettings recognitionSettings,
           RW8.IToolbarSettings IToolbarSettings,
           IResources resources
           )
        {
            _recognitionSettings = recognitionSettings;
            _IToolbarSettings = IToolbarSettings;
            // The same SetRecognitionTitle is called both here and on each culture change, so the
            // title is always looked up in the current language.
            resources.CultureChanged += new EventHandler(this.Instance_CultureChanged);

            SetRecognitionTitle();
        }

        private void Instance_CultureChanged(object sender, EventArgs e)
        {
            SetRecognitionTitle();
        }

        private void SetRecognitionTitle()
        {
            // The Local market gets the dictation variant of the title; every other market value
            // gets the general key.
            if (_IToolbarSettings.Market == AppBarSettings.Marketplace.Local)
            {
                RecognitionTitle = LocExtension.GetLocalizedValue<string>("ToolbarTalkAndTypeDictation", null, null);
            }
            else
            {
                RecognitionTitle = LocExtension.GetLocalizedValue<string>("ToolbarTalkAndType", null, null);
            }
        }

        /// <summary>
        /// Starts the speech recognition training. 
        /// </summary>
        public void SpeechRecognitionTraining()
        {
            try
            {
                string speechUXWizEXELocation = Path.Combine(Environment.ExpandEnvironmentVariables("%windir%"), "system32");
                // On 64-bit Windows, system32 paths used by a 32-bit process are redirected to the
                // 32-bit folder. The sysnative alias reaches the real system32 instead, so a
                // 32-bit app resolves %windir%\sysnative\Speech\SpeechUX\SpeechUXWiz.exe.
                if (Environment.Is64BitOperatingSystem && !Environment.Is64BitProcess)
                {
                    speechUXWizEXELocation = Path.Combine(Environment.ExpandEnvironmentVariables("%windir%"), "sysnative");
                }
				Process speechUXWiz = new Process
				{
					StartInfo = { FileName = speechUXWizEXELocation + @"\Speech\SpeechUX\SpeechUXWiz.exe", Arguments = "UserTraining" }
				};
				// Start returns without waiting for the wizard. A missing executable or a failed
				// launch ends up only in the trace output.
				speechUXWiz.Start();
            }
            catch (Exception e)
            {
                Trace.WriteLine("Error in method: " + e.ToString());
            }
        }

        /// <summary>
        /// Starts the Microphone training.
        /// </summary>
        public void MicrophoneTraining()
        {
            try
            {
                string speechUXWizEXELocation = Path.Combine(Environment.ExpandEnvironmentVariables("%windir%"), "system32");
                if (Environment.Is64BitOperatingSystem && !Environment.Is64BitProcess)
                {
                    speechUXWizEXELocation = Path.Combine(Environment.ExpandEnvironmentVariables("%windir%"), "sysnative");
                }
				// Same path selection as speech training; only the argument differs, here
				// requesting the microphone page.
				Process speechUXWiz = new Process
				{
					StartInfo = { FileName = speechUXWizEXELocation + @"\Speech\SpeechUX\SpeechUXWiz.exe", Arguments = "MicTraining" }
				};
				speechUXWiz.Start();
            }
            catch (Exception e)
            {
                Trace.WriteLine("Error in method: " + e.ToString());
            }
        }

        /// <summary>
        /// Recognition profile handling; currently does nothing.
        /// </summary>
        public void RecognitionProfile()
        {

        }

        /// <summary>
        /// Starts the Speech Dictionary editing.
        /// </summary>
        public void SpeechDictionary()
        {
            try
            {
                string speechUXWizEXELocation = Path.Combine(Environment.ExpandEnvironmentVariables("%windir%"), "system32");
                if (Environment.Is64BitOperatingSystem && !Environment.Is64BitProcess)
                {
                    speechUXWizEXELocation = Path.Combine(Environment.ExpandEnvironmentVariables("%windir%"), "sysnative");
                }
				// The AddRemoveWord argument opens the wizard's dictionary editing instead of
				// training.
				Process speechUXWiz = new Process
				{
					StartInfo = { FileName = speechUXWizEXELocation + @"\Speech\SpeechUX\SpeechUXWiz.exe", Arguments = "AddRemoveWord" }
				};
				speechUXWiz.Start();
            }
            catch (Exception e)
            {
                Trace.WriteLine("Error in method: " + e.ToString());
            }
        }

        public string RecognitionTitle
        {
            get
            {
                return _RecognitionTitle;
            }
            set
            {
                if (_RecognitionTitle != value)
                {
                    _RecognitionTitle = value;
                    RaisePropertyChangedEvent("RecognitionTitle");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether offline speech is enabled (win10 only).
        /// </summary>
        public bool OfflineSpeechEnabled
        {
            get
            {
                // When the OS major version is below 10, the getter always reports true whatever
                // is stored. The setter still compares against and writes the stored value, so on
                // those systems what is written may differ from what is read back.
                return !IsUWPVersion() || this._recognitionSettings.OfflineSpeechEnabled;
            }

            set
            {
                if (this._recognitionSettings.OfflineSpeechEnabled != value)
                {
                    this._recognitionSettings.OfflineSpeechEnabled = value;
                    RaisePropertyChangedEvent("OfflineSpeechEnabled");
                }
            }
        }

        public bool OfflineSpeechVisible
        {
            get
            {
                // Shown only where IsUWPVersion holds, that is, when the OS major version is 10 or
                // higher.
                return IsUWPVersion();
            }
        }

        private bool IsUWPVersion()
        {
            // Only the major version is checked, so every build of major version 10 or later
            // counts as true.
            if (Environment.OSVersion.Version.Major >= 10)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool OfflineSpeechTrainingVisible
        {            
            get
            {
                // Builds at or above 22621 hide training; lower builds, for example 22000, show
                // it.
                if(Environment.OSVersion.Version.Build >= 22621)
                {
                    _offlineSpeechTrainingVis = false;
                }
                else
                {
                    _offlineSpeechTrainingVis = true;
                }
                return _offlineSpeechTrainingVis;
            }
        }

    }
}
