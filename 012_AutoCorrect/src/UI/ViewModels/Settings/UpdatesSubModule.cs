/*
 * Settings module that creates one UpdatesViewModel over the observable user settings and returns
 * that instance from every read of ViewModel.
 */
using GlobalAutoCorrect.Core.UserSettings;
using MVVM;
using System.Security;

namespace AutoCorrect.UI.ViewModels.Settings
{
    public class UpdatesSubModule : SubModule
    {
        public UpdatesSubModule(IObservableUserSettingsRepository userSettings, FormatStringCommand title)
            : base(title)
        {
            this.ViewModel = new UpdatesViewModel(userSettings);
        }

        public override ViewModel ViewModel { get; }
    }
}
