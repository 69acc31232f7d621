/*
 * Settings page module that builds its SettingsDictionaryViewModel once in the constructor and
 * returns that same instance from every read of ViewModel.
 */
using AutoCorrect.Core.Dictionary;
using AutoCorrect.Core.Providers;
using AutoCorrect.UI.MVVM;
using GlobalAutoCorrect.Core.UserSettings;
using MVVM;
using System.Windows;

namespace AutoCorrect.UI.ViewModels.Settings
{
    internal class SettingsDictionarySubModule : SubModule
    {
        public SettingsDictionarySubModule(
            ISettingsDictionaryProvider provider,
            ISettingsDictionaryBuilder settingsDictionaryBuilder,
            string dictionaryOutputFileLocation,
            IUserSettingsRepository userSettingsrepo,
            IShowDialog shellDialogProvider,
            IVisualize visualize,
            string wordMacroLocation,
            FormatStringCommand title)
            : base(title)
        {
            // dictionaryOutputFileLocation is passed last here although it is this constructor's
            // third parameter, so argument order matters when either signature changes.
            this.ViewModel = new SettingsDictionaryViewModel(
                provider,
                settingsDictionaryBuilder,
                userSettingsrepo,
                shellDialogProvider,
                visualize,
                wordMacroLocation,
                dictionaryOutputFileLocation);
        }

        public override ViewModel ViewModel { get; }
    }
}
