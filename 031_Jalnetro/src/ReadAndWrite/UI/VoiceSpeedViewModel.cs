using RW8;
using System;
using System.Windows;

namespace Jalnetro.ReadAndWrite.UI
{
    /// <summary>
    /// Provides bindable models for use by the voice speed controls
    /// </summary>
    public class VoiceSpeedViewModel : ObservableObject
    {
        private IVoiceSettings voiceSettings;
        private IVoiceSpeedChanger voiceSpeedChanger;
        private Visibility windowVisibility = Visibility.Collapsed;
        private bool startFade;

        /// <summary>
        /// Occurs when the FadeStarted.
        /// </summary>
        public event EventHandler FadeStarted;


        /// <summary>
        /// Initializes a new instance of the <see cref="T:Jalnetro.ReadAndWrite.UI.VoiceSpeedViewModel" /> class.
        /// </summary>
        /// <param name="voiceSettings">The voice settings.</param>
        /// <param name="voiceSpeedChanger">The voice speed changer.</param>
        public VoiceSpeedViewModel(IVoiceSettings voiceSettings, IVoiceSpeedChanger voiceSpeedChanger)
        {
            this.voiceSettings = voiceSettings;
            // Subscribes to both sources without ever unsubscribing, so they keep this view model
            // alive as long as they live.
            this.voiceSettings.PropertyChanged += VoiceSettings_PropertyChanged;

            this.voiceSpeedChanger = voiceSpeedChanger;
            this.voiceSpeedChanger.VoiceSpeedChanged += VoiceSpeedChanger_VoiceSpeedChanged;
        }

        private void VoiceSettings_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only VoiceSpeed changes are forwarded, under the same name, so bindings to the
            // VoiceSpeed property refresh.
            if (e.PropertyName == "VoiceSpeed")
            {
                RaisePropertyChangedEvent(e.PropertyName);
            }
        }

        /// <summary>
        /// Event handler. Called by voiceSpeedChanger for voice speed changed events.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event information.</param>
        private void VoiceSpeedChanger_VoiceSpeedChanged(object sender, EventArgs e)
        {
            // Shows the indicator on every speed change; nothing in this class collapses it again.
            WindowVisibility = Visibility.Visible;

            // StartFade is dropped and then raised to true on every change, so a bound trigger
            // sees a new false-to-true edge and restarts the fade even while it is still true from
            // the previous change.
            StartFade = false;

            if (FadeStarted != null)
            {
                // FadeStarted fires between the two StartFade changes, so its handlers run while
                // StartFade is false.
                FadeStarted(this, new EventArgs());
            }

            StartFade = true;
        }

        /// <summary>
        /// The voice speed to bind to a viewmodel.
        /// </summary>
        public int VoiceSpeed
        {
            get
            {
                return voiceSettings.VoiceSpeed;
            }
            set
            {
                // Writes go straight to the settings; the UI refresh arrives through the settings'
                // own PropertyChanged event, not from this setter.
                voiceSettings.VoiceSpeed = value;
            }
        }

        /// <summary>
        /// The a boolean value to bind to a viewmodel. TRUE if a voice speed change has occured.
        /// </summary>
        public bool StartFade
        {
            get { return startFade; }
            private set { startFade = value; RaisePropertyChangedEvent("StartFade"); }
        }

        /// <summary>
        /// The window visibility state to bind to a viewmodel.
        /// </summary>
        public Visibility WindowVisibility
        {
            get { return windowVisibility; }
            private set { windowVisibility = value; RaisePropertyChangedEvent("WindowVisibility"); }
        }
    }
}
