/*
 * Backs the settings page for automatic updates on startup and for sharing usage data, reading
 * both from the observable user settings repository and writing changes back. The constructor
 * loads each stored value through InitaliseBoolean, which does nothing when the key is missing and
 * so leaves the flag false. Turning sharing on stores no value directly: it shows a modal
 * ShareMyData prompt and then reloads the setting, so the flag ends up as whatever the prompt
 * saved. Each change to SharingData is logged as an analytics event and announced to the view.
 */
using AutoCorrect.Core.Logging;
using AutoCorrect.Core.ShareMyDataPrompt;
using AutoCorrect.Database;
using AutoCorrect.UI.ViewModels.ShareMyData;
using GlobalAutoCorrect.Core.UserSettings;
using MVVM;
using System;
using System.Windows;

namespace AutoCorrect.UI.ViewModels.Settings
{
    public class UpdatesViewModel : ViewModel
    {
        private readonly IObservableUserSettingsRepository userSettings;
        private readonly IShareMyData shareMyData;
        private Action<object> shareDataInitalisationAction;

        public UpdatesViewModel(IObservableUserSettingsRepository userSettings)
        {
            if (userSettings == null) { throw new ArgumentNullException(nameof(userSettings)); }

            this.userSettings = userSettings;

            Action<object> automaticUpdateInitalisationAction = automaticUpdateSetting =>
            {
                // Goes through the AutomaticUpdateOnStartup setter, so loading writes the value
                // straight back to settings and, when it reads false, also logs the
                // AutomaticUpdatesDisabled event.
                this.AutomaticUpdateOnStartup = string.Compare(automaticUpdateSetting.ToString(), UserDatabase.TrueValue ?? "", true, System.Globalization.CultureInfo.CurrentCulture) == 0;
            };
            shareDataInitalisationAction = shareDataSetting =>
            {
                // Sets the backing property directly, so loading never opens the sharing prompt.
                this.sharingData = string.Compare(shareDataSetting.ToString(), AutoCorrect.Core.ShareMyDataPrompt.ShareMyData.Agree ?? "", true, System.Globalization.CultureInfo.CurrentCulture) == 0;
            };

            this.InitaliseBoolean(UserSettingKeys.AutomaticUpdate, automaticUpdateInitalisationAction);
            this.InitaliseBoolean(UserSettingKeys.ShareDataPrompt, this.shareDataInitalisationAction);
        }

        private bool sharingData { get; set; }

        public void SetSharingDataTrue()
        {
            this.sharingData = true;
            this.OnPropertyChanged("SharingData");
        }

        public bool SharingData
        {
            get { return sharingData; }
            set
            {
                if (value)
                {
                    Window popup = new Window();
                    popup.WindowStyle = WindowStyle.ToolWindow;
                    popup.SizeToContent = SizeToContent.WidthAndHeight;
                    // The prompt gets one callback that hides the popup and SetSharingDataTrue,
                    // which sets the flag and notifies without storing anything.
                    popup.Content = new ShareMyDataViewModel(popup, userSettings, () => popup.Hide(), SetSharingDataTrue);

                    // Announcing the property again on deactivation makes a bound checkbox fall
                    // back to the current flag while the prompt is still undecided.
                    popup.Deactivated += (object sender, EventArgs args) =>
                    {
                        OnPropertyChanged("SharingData");
                    };

                    popup.ShowDialog();
                    // Reads the setting again after the dialog returns. If the key is still
                    // missing, the flag keeps its earlier value, such as the true set by
                    // SetSharingDataTrue.
                    this.InitaliseBoolean(UserSettingKeys.ShareDataPrompt, shareDataInitalisationAction);
                }
                else
                {
                    sharingData = value;
                    userSettings.Set(UserSettingKeys.ShareDataPrompt, SharingData ? AutoCorrect.Core.ShareMyDataPrompt.ShareMyData.Agree : AutoCorrect.Core.ShareMyDataPrompt.ShareMyData.Disagree);
                }

                // Logged after either branch, with the flag's final value and not the requested
                // one.
                LogProvider.LogGa4Event(
                    EventName.ShareDataChanged,
                    EventCategory.Settings,
                    null,
                    "share_data",
                    this.sharingData.ToString());
                this.OnPropertyChanged("SharingData");
            }
        }

        public bool CanChangeAutomaticUpdateOnStartup
        {
            get
            {
                return this.userSettings.CanSet(UserSettingKeys.AutomaticUpdate);
            }
        }

        public bool CanChangeSharingData
        {
            get
            {
                return this.userSettings.CanSet(UserSettingKeys.ShareDataPrompt);
            }
        }

        public bool AutomaticUpdateOnStartup
        {
            get
            {
                return this.automaticUpdateOnStartup;
            }

            set
            {
                this.automaticUpdateOnStartup = value;
                userSettings.Set(UserSettingKeys.AutomaticUpdate, this.automaticUpdateOnStartup);

                if (!automaticUpdateOnStartup)
                    LogProvider.LogGa4Event(EventName.AutomaticUpdatesDisabled, EventCategory.Settings, "", null);
            }
        }

        public bool HideAutomaticUpdateInfo
        {
            get
            {
                return this.hideAutomaticUpdateInfo;
            }
            set
            {
                this.hideAutomaticUpdateInfo = value;
            }
        }

        private void InitaliseBoolean(UserSettingKeys userSettingsKey, Action<object> action)
        {
            object automaticUpdateSetting = null;

            if (this.userSettings.TryGet(userSettingsKey, out automaticUpdateSetting))
            {
                action.Invoke(automaticUpdateSetting);
            }
        }

        private bool automaticUpdateOnStartup;
        private bool hideAutomaticUpdateInfo;
    }
}
