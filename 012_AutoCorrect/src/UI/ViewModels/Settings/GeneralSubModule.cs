/*
 * Settings page module that wraps one GeneralSettingsViewModel, built from the constructor
 * arguments, and exposes it through the ViewModel override. The title is passed to the SubModule
 * base.
 */
using System;
using GlobalAutoCorrect.Core.UserSettings;
using AutoCorrect.Core;
using AutoCorrect.UI.CrashRecovery;
using AutoCorrect.Windows.Hooks;
using MVVM;

namespace AutoCorrect.UI.ViewModels.Settings
{
    internal class GeneralSubModule : SubModule
    {
        public GeneralSubModule(IObservableUserSettingsRepository userSettings, FormatStringCommand title, IShowDialog shell, IRestartBehaviours restart, Version currentSchemaVersion, Func<string> selectRestoreFile, AutoCorrection autoCorrector, IActiveWindowMonitor activeWindowMonitor)
            : base(title)
        {
            // Only userSettings is checked here; the other arguments are passed on to the view
            // model as they are.
            if (userSettings == null)
                throw new ArgumentNullException(nameof(userSettings));

            ViewModel = new GeneralSettingsViewModel(userSettings, shell, restart, currentSchemaVersion, selectRestoreFile, autoCorrector, activeWindowMonitor);
        }

        public override ViewModel ViewModel { get; }
    }
}
