/*
 * Second step of the data-sharing prompt, reached after the user first declines. One command
 * records the decision not to share and finishes the prompt. The other swaps the window back to
 * the ShareMyDataViewModel step, resizing it and passing on the same settings, close and success
 * actions. The two view models hand the window back and forth this way, and only a command that
 * writes the setting ends the prompt.
 */
using AutoCorrect.Core;
using GlobalAutoCorrect.Core.UserSettings;
using MVVM;
using System;
using System.Windows;

namespace AutoCorrect.UI.ViewModels.ShareMyData
{
    internal class ShareMyDataConfirmationViewModel : DialogViewModel
    {
        private readonly Window window;
        private readonly Action close;
        private readonly Action successAction;
        private readonly IObservableUserSettingsRepository userSettings;

        public System.Windows.Input.ICommand AgreeCommand { get; set; }

        public System.Windows.Input.ICommand DisagreeCommand { get; set; }

        public ShareMyDataConfirmationViewModel(Window window, IObservableUserSettingsRepository userSettings, Action close, Action successAction)
        {
            if (window is null)
            {
                throw new ArgumentNullException("window");
            }

            if (close is null)
            {
                throw new ArgumentNullException("close");
            }

            if (successAction is null)
            {
                throw new ArgumentNullException("successAction");
            }

            if (userSettings is null)
            {
                throw new ArgumentNullException("userSettings");
            }

            this.window = window;
            this.close = close;
            this.successAction = successAction;
            this.userSettings = userSettings;
            this.AgreeCommand = new DelegateCommand(AgreeYouDoNotWantToShareData);
            this.DisagreeCommand = new DelegateCommand(DisagreeToShareData);
        }

        /// <summary>
        /// Stores ShareMyData.Disagree, then runs successAction before close, so the setting is
        /// already saved when the callback runs.
        /// </summary>
        private void AgreeYouDoNotWantToShareData(object o)
        {
            userSettings.Set(UserSettingKeys.ShareDataPrompt, global::AutoCorrect.Core.ShareMyDataPrompt.ShareMyData.Disagree);
            successAction();
            close();
        }

        private void DisagreeToShareData(object o)
        {
            // Each step sets the window size for the step it switches to: 450 by 500 here for the
            // first step, and 400 by 250 in ShareMyDataViewModel for this one.
            this.window.Height = 500;
            this.window.Width = 450;
            // The new prompt gets the original successAction, so agreeing after going back stores
            // the setting and runs the original callback before closing.
            this.window.Content = new ShareMyDataViewModel(this.window, userSettings, this.close, this.successAction);
        }
    }
}
