/*
 * First step of the data-sharing prompt. Agreeing stores ShareMyData.Agree, runs the caller's
 * success action and closes. Declining stores nothing yet; it replaces the window content with
 * ShareMyDataConfirmationViewModel, carrying the same window, settings and callbacks so that step
 * can finish the prompt or come back here.
 */
using AutoCorrect.Core;
using AutoCorrect.UI.MVVM;
using GlobalAutoCorrect.Core.UserSettings;
using MVVM;
using System;
using System.Windows;
using System.Windows.Input;

namespace AutoCorrect.UI.ViewModels.ShareMyData
{
    public class ShareMyDataViewModel : DialogViewModel
    {
        private readonly IVisualize visalise;
        private readonly Window window;
        private readonly Action close;
        private readonly Action successAction;
        private readonly IObservableUserSettingsRepository userSettings;

        public ShareMyDataViewModel(Window window, IObservableUserSettingsRepository userSettings, Action close, Action successAction)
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
            this.AgreeCommand = new DelegateCommand(AgreeToShareData);
            this.DisagreeCommand = new DelegateCommand(DisagreeToShare);
        }

        /// <summary>
        /// Shrinks the window to 400 wide by 250 high for the shorter confirmation step before
        /// swapping the content.
        /// </summary>
        private void DisagreeToShare(object o)
        {
            window.Height = 250;
            window.Width = 400;
            this.window.Content = new ShareMyDataConfirmationViewModel(this.window, userSettings, this.close, this.successAction);
        }

        private void AgreeToShareData(object o)
        {
            // The setting is saved before successAction and close, in the same order the
            // confirmation step uses.
            userSettings.Set(UserSettingKeys.ShareDataPrompt, global::AutoCorrect.Core.ShareMyDataPrompt.ShareMyData.Agree);
            successAction();
            close();
        }

        public ICommand AgreeCommand { get; set; }

        public ICommand DisagreeCommand { get; set; }
    }
}
