/*
 * Decides at start-up whether to show the share-data consent dialog and, if so, shows it modally
 * and then stamps the running version into the user settings. The decision reads the
 * ShareDataPrompt setting and asks IUserVersionNumber whether this build is newer than the last
 * recorded one, so a user who declined is asked again once after each upgrade. Agree, Disagree and
 * Null are the string forms the setting is compared against.
 */
using AutoCorrect.Core.Events;
using AutoCorrect.Core.SystemInformation;
using GlobalAutoCorrect.Core.UserSettings;
using System;
using AutoCorrect.Core.Logging;
using AutoCorrect.UI.ViewModels.ShareMyData;
using System.Windows;

namespace AutoCorrect.Core.ShareMyDataPrompt
{
    public class ShareMyData : IShareMyData
    {
        private readonly Action close;
        private readonly IObservableUserSettingsRepository userSettings;
        private readonly IUserVersionNumber userVersionNumber;
        public static readonly string Agree = Boolean.TrueString;
        public static readonly string Disagree = Boolean.FalseString;
        public static readonly string Null = "Null";
        public ShareMyData(Action close, IObservableUserSettingsRepository userSettings, IUserVersionNumber userVersionNumber)
        {
            if (close == null) throw new ArgumentNullException(nameof(close));
            if (userSettings == null) throw new ArgumentNullException(nameof(userSettings));
            if (userVersionNumber == null) throw new ArgumentNullException(nameof(userVersionNumber));
            this.close = close;
            this.userSettings = userSettings;
            this.userVersionNumber = userVersionNumber;
        }

        /// <summary>
        /// Builds its own UsersVersionNumber over the same settings repository, so the version
        /// check and the version stamp use the store that also holds the consent answer.
        /// </summary>
        public ShareMyData(Action close, IObservableUserSettingsRepository userSettings)
        {
            if (close == null) throw new ArgumentNullException(nameof(close));
            if (userSettings == null) throw new ArgumentNullException(nameof(userSettings));
            this.close = close;
            this.userSettings = userSettings;
            this.userVersionNumber = new UsersVersionNumber(userSettings);
        }

        public void ShowInitialShareDataPrompt()
        {
            if (!userSettings.CanSet(UserSettingKeys.ShareDataPrompt))
            {
                LogProvider.Log(LogLevel.Verbose, "[ShareMyData - Show Prompt] Cannot set via userSettings, exiting");
                return; // We're running Under System Account so we not set the userSettings
            }

            // If TryGet finds nothing, sendData stays null; string.Compare orders null before any
            // string, so neither test below matches and no dialog is shown.
            userSettings.TryGet(UserSettingKeys.ShareDataPrompt, out string sendData);
            // Shows the dialog when the stored answer is exactly "Null", or is "False"
            // (Boolean.FalseString) and this is a post-update run; the culture comparison is
            // case-sensitive, so "false" does not match.
            if (string.Compare(sendData, Null, StringComparison.CurrentCulture) == 0 ||
                (string.Compare(sendData, Disagree, StringComparison.CurrentCulture) == 0 &&
                 userVersionNumber.IsPostUpdate()))
            {
                var dialogWindow = new Window
                {
                    WindowStyle = WindowStyle.None,
                    SizeToContent = SizeToContent.WidthAndHeight,
                    WindowStartupLocation = WindowStartupLocation.CenterScreen,
                    Topmost = true,

                };

                // The view model gets the window and the settings so it can record the choice
                // itself; the first callback hides the window and the second does nothing.
                dialogWindow.Content = new ShareMyDataViewModel(dialogWindow, userSettings, () =>
                {
                    dialogWindow.Hide(); //force the window to be hidden, even after the parent command has completed.
                }, () => { });
                dialogWindow.ShowDialog();

                // Recording the running version here makes IsPostUpdate false for this same build,
                // so a "False" answer is not asked again until a newer version runs.
                userVersionNumber.UpdateVersionInUsersDatabase();
            }
        }
    }
}
