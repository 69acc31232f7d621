/*
 * Backs the exclusion list page by loading the stored exclusion list into an observable collection
 * of rows, each with its own delete command. It reloads that collection whenever the setting
 * changes, after a single delete and after clearing all. It also exposes the exclude hotkey as
 * text and raises a change notification when that binding changes. Writes go to the user settings
 * repository as whole ExcludedApplications objects.
 */
using AutoCorrect.Windows.InputHandling;
using GlobalAutoCorrect.Core.UserSettings;
using MVVM;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace AutoCorrect.UI.ViewModels.Settings
{
    public class ApplicationExcludeViewModel : ViewModel
    {
        private readonly IHotKeyBinding excludeAppHotKeyBinding;
        private readonly IObservableUserSettingsRepository userSettingsRepository;
        /// <summary>
        /// Holds the last list read by TryGetExcludedList; RemoveSingleExcludedApplication edits
        /// its ProcessNames, which is safe to rely on because delete commands only exist after a
        /// load.
        /// </summary>
        private ExcludedApplications excludedApps;
        private ObservableCollection<ApplicationExclusion> excludedProcesses;

        public ICommand ClearExcludedAppsCommand { get; private set; }

        public ObservableCollection<ApplicationExclusion> ExcludedProcesses
        {
            get => excludedProcesses;
            set
            {
                excludedProcesses = value;
                OnPropertyChanged(nameof(ExcludedProcesses));
            }
        }

        public ApplicationExcludeViewModel(IHotKeyBinding excludeAppHotKeyBinding, IObservableUserSettingsRepository userSettingsRepository)
        {
            if (userSettingsRepository is null)
            {
                throw new ArgumentNullException(nameof(userSettingsRepository));
            }

            this.excludeAppHotKeyBinding = excludeAppHotKeyBinding;
            this.userSettingsRepository = userSettingsRepository;

            ClearExcludedAppsCommand =
                new DelegateCommand(ClearAllExcludedApplications);

            // The observer ignores the value it receives and rereads the repository, so one
            // loading path serves both startup and later changes.
            userSettingsRepository.Observe<ExcludedApplications>(
                UserSettingKeys.UserApplicationExcludeList,
                exApps => TryGetExcludedList());
            // This is the initial load; if TryGet fails, ExcludedProcesses stays null.
            TryGetExcludedList();

            excludeAppHotKeyBinding.HasChanged += AppExcludeHotKeyBindingChanged;
        }

        private void AppExcludeHotKeyBindingChanged(
            object sender,
            EventArgs e)
        {
            OnPropertyChanged(nameof(ExcludeAppHotKey));
        }

        public string ExcludeAppHotKey
            => excludeAppHotKeyBinding.HotKey.ToString();

        /// <summary>
        /// A stored null list is shown as empty, while a failed read leaves the current rows
        /// unchanged.
        /// </summary>
        private void TryGetExcludedList()
        {
            if (userSettingsRepository.TryGet(
                UserSettingKeys.UserApplicationExcludeList,
                out ExcludedApplications excludedApplications))
            {
                if (excludedApplications is null)
                {
                    excludedApplications = new ExcludedApplications
                    {
                        ProcessNames = new List<string>(),
                    };
                }

                excludedApps = excludedApplications;
                List<ApplicationExclusion> appExclusions
                    = new List<ApplicationExclusion>();
                foreach (string appname in excludedApps.ProcessNames)
                {
                    appExclusions.Add(new ApplicationExclusion
                    {
                        ProcessName = appname?.ToLowerInvariant(),
                        Delete = new DelegateCommand(
                            _ => RemoveSingleExcludedApplication(appname)),
                    });
                }

                ExcludedProcesses = new ObservableCollection<ApplicationExclusion>(appExclusions);
            }
        }

        /// <summary>
        /// Removes the first matching entry from the loaded list in place, saves that same list
        /// wrapped in a new ExcludedApplications, then rebuilds the rows.
        /// </summary>
        public void RemoveSingleExcludedApplication(string processName)
        {
            List<string> excludedApp = new List<string>();
            excludedApp = excludedApps.ProcessNames;
            excludedApp.Remove(processName);

            userSettingsRepository.Set(UserSettingKeys.UserApplicationExcludeList,
                new ExcludedApplications { ProcessNames = excludedApp });
            TryGetExcludedList();
        }
        /// <summary>
        /// Stores an empty list rather than removing the key, so the setting holds an empty
        /// exclusion list afterwards, then refreshes the rows.
        /// </summary>
        public void ClearAllExcludedApplications(object obj)
        {
            ExcludedApplications excludedList
                = new ExcludedApplications { ProcessNames = new List<string>() };

            userSettingsRepository
                ?.Set(UserSettingKeys.UserApplicationExcludeList, excludedList);

            this.TryGetExcludedList();
        }
    }

    public class ApplicationExclusion
    {
        public string ProcessName { get; set; }
        public ICommand Delete { get; set; }
    }
}
