/*
 * Backs the general settings page. The constructor reads the boolean, text-to-speech and language
 * settings from the observable user-settings repository once, and the bindable property setters
 * write each change back to the repository; some setters also write a current-user registry value.
 * Three commands are wired: backup copies the user database into a folder the user picks, restore
 * checks the chosen file's schema version before handing it to the restart behaviour, and the
 * third opens a trace window. Failures in backup or restore are caught and reported through the
 * shell dialog provider.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Threading;
using AutoCorrect.Core;
using AutoCorrect.Core.Activation;
using AutoCorrect.Core.Language;
using AutoCorrect.Core.Logging;
using AutoCorrect.Core.Restore;
using AutoCorrect.Database;
using AutoCorrect.Resources;
using AutoCorrect.UI.CrashRecovery;
using AutoCorrect.Windows.Hooks;
using GlobalAutoCorrect.Core.UserSettings;
using MVVM;
using Microsoft.Win32;

namespace AutoCorrect.UI.ViewModels.Settings
{
    internal class GeneralSettingsViewModel : ViewModel
    {
        private readonly IObservableUserSettingsRepository userSettings;
        private readonly IShowDialog shellDialogProvider;
        private readonly IRestartBehaviours restart;
        private readonly IRestorePostRestart restorePostRestart;
        /// <summary>
        /// Language-to-database mapping taken from UserLanguage; each value's DisplayName feeds the
        /// Languages list and is what the stored language setting is matched against.
        /// </summary>
        private Dictionary<Language, LanguageDatabase> allLanguages;
        /// <summary>
        /// Read only by Backup to timestamp the file name; the shorter constructor supplies a
        /// SystemClock.
        /// </summary>
        private IClock dateTime;

        private readonly Version currentSchemaVersion;
        private readonly Func<string> selectRestoreFile;
        private readonly AutoCorrection autoCorrector;
        private readonly IActiveWindowMonitor activeWindowMonitor;
        private int ttsRate;
        private bool showWindowOnStartup;
        /// <summary>
        /// Keeps 50 when the repository holds no TtsVolume value, while ttsRate stays 0 in the same
        /// case.
        /// </summary>
        private int ttsVolume = 50;

        private bool startGlobalAutoCorrectOnStartup;
        private bool notifyMeOnGlobalAutoCorrectStartup;
        private bool fullStopAsEndKey;
        
        private List<string> languages;
        private string selectedLanguage;
        /// <summary>
        /// Leaves every dependency null and no commands assigned, so only the getters' default
        /// field values are usable.
        /// </summary>
        public GeneralSettingsViewModel() { }

        /// <summary>
        /// Chains to the full constructor with a new RestorePostRestart and SystemClock, which are
        /// the only dependencies it does not take from the caller.
        /// </summary>
        public GeneralSettingsViewModel(
            IObservableUserSettingsRepository userSettings,
            IShowDialog shellDialogProvider,
            IRestartBehaviours restart,
            Version currentSchemaVersion,
            Func<string> selectRestoreFile,
            AutoCorrection autoCorrector,
            IActiveWindowMonitor activeWindowMonitor)
            : this(
                userSettings,
                shellDialogProvider,
                restart,
                new RestorePostRestart(),
                new SystemClock(),
                currentSchemaVersion,
                selectRestoreFile,
                autoCorrector,
                activeWindowMonitor)
        {
        }

        /// <summary>
        /// Checks each dependency in turn and throws ArgumentNullException naming the first null
        /// one; clock is the only parameter not checked.
        /// </summary>
        public GeneralSettingsViewModel(
            IObservableUserSettingsRepository userSettings,
            IShowDialog shellDialogProvider,
            IRestartBehaviours restart,
            IRestorePostRestart restorePostRestart,
            IClock clock,
            Version currentSchemaVersion,
            Func<string> selectRestoreFile,
            AutoCorrection autoCorrector,
            IActiveWindowMonitor activeWindowMonitor)
        {
            if (userSettings == null)
            {
                throw new ArgumentNullException("userSettings");
            }

            this.userSettings = userSettings;
            if (shellDialogProvider == null)
            {
                throw new ArgumentNullException("shellDialogProvider");
            }

            this.shellDialogProvider = shellDialogProvider;
            if (restart == null)
            {
                throw new ArgumentNullException("restart");
            }

            this.restart = restart;
            if (restorePostRestart == null)
            {
                throw new ArgumentNullException("restorePostRestart");
            }

            this.restorePostRestart = restorePostRestart;
            if (selectRestoreFile == null)
            {
                throw new ArgumentNullException("selectRestoreFile");
            }

            this.selectRestoreFile = selectRestoreFile;
            if (autoCorrector == null)
            {
                throw new ArgumentNullException("autoCorrector");
            }

            this.autoCorrector = autoCorrector;

            if (activeWindowMonitor == null)
            {
                throw new ArgumentNullException("activeWindowMonitor");
            }

            this.activeWindowMonitor = activeWindowMonitor;

            if (currentSchemaVersion == null)
            {
                throw new ArgumentNullException("currentSchemaVersion");
            }

            this.currentSchemaVersion = currentSchemaVersion;
            // Must follow the assignment of the userSettings field, because InitaliseBoolean reads
            // the field rather than this parameter.
            this.InitaliseSettings(userSettings);
            this.BackupCommand = new DelegateCommand(this.Backup);
            this.RestoreCommand = new DelegateCommand(this.Restore);
            this.OpenDebugWindowCommand = new DelegateCommand(this.OpenDebugWindow);
            dateTime = clock;
        }

        private void InitaliseSettings(IObservableUserSettingsRepository userSettings)
        {
            // Each lambda turns the stored value into a string and compares it, ignoring case,
            // with UserDatabase.TrueValue; any other text, including empty, gives false.
            Action<object> initShowOnStartup = (startupUserSetting) => { this.showWindowOnStartup = string.Compare(startupUserSetting.ToString(), UserDatabase.TrueValue, true, CultureInfo.CurrentCulture) == 0; };
            Action<object> initStartOnStartup = (startupUserSetting) => { this.startGlobalAutoCorrectOnStartup = string.Compare(startupUserSetting.ToString(), UserDatabase.TrueValue, true, CultureInfo.CurrentCulture) == 0; };
            Action<object> initNotifyMeOnStartup = (notifyUserSetting) => { this.notifyMeOnGlobalAutoCorrectStartup = string.Compare(notifyUserSetting.ToString(), UserDatabase.TrueValue, true, CultureInfo.CurrentCulture) == 0; };
            Action<object> initFullStopAsEndKey = (fullStopUserSetting) => { this.fullStopAsEndKey = string.Compare(fullStopUserSetting.ToString(), UserDatabase.TrueValue, true, CultureInfo.CurrentCulture) == 0; };

            // InitaliseBoolean throws when a key has no value, except StartOnStartup, which
            // defaults to true; a missing ShowOnStartup therefore aborts construction.
            this.InitaliseBoolean(UserSettingKeys.ShowOnStartup, initShowOnStartup);
            this.InitaliseBoolean(UserSettingKeys.StartOnStartup, initStartOnStartup);
            this.InitaliseBoolean(UserSettingKeys.NotifyOnStartup, initNotifyMeOnStartup);
            this.InitaliseBoolean(UserSettingKeys.FullStopEndKey, initFullStopAsEndKey);

            int currentVolume = 0;
            // When TryGet fails, the field keeps its initial value, which is 50 for volume and 0
            // for rate.
            if (userSettings.TryGet(UserSettingKeys.TtsVolume, out currentVolume))
            {
                this.ttsVolume = currentVolume;
            }

            int currentRate = 0;
            if (userSettings.TryGet(UserSettingKeys.TtsRate, out currentRate))
            {
                this.ttsRate = currentRate;
            }

            var userLanguages = new UserLanguage();
            this.allLanguages = userLanguages.LanguageToDatabaseMapping;
            // One display name is added per mapping entry, in the dictionary's enumeration order.
            this.languages = new List<string>();
            foreach (var language in this.allLanguages)
            {
                this.languages.Add(language.Value.DisplayName);
            }

            // Runs after allLanguages is filled, because the match loops over it.
            this.InitaliseSelectLanguage(userSettings);
        }

        /// <summary>
        /// Shows a file picker through selectRestoreFile, then either warns of a schema mismatch or
        /// restarts with the file. Everything is inside try, so no exception escapes this async
        /// void method.
        /// </summary>
        private async void Restore(object obj)
        {
            try
            {
                var filename = string.Empty;

                filename = this.selectRestoreFile();
                // The schema version is read before the blank-name check; an exception thrown here
                // lands in the catch below and shows the restore error dialog.
                var version = this.restorePostRestart.GetSchemaVersion(filename);

                if (!string.IsNullOrWhiteSpace(filename))
                {
                    // Only a file whose version equals the running schema version is handed on;
                    // any other version gets a dialog whose single button does nothing.
                    if (!version.Equals(currentSchemaVersion))
                    {
                        await shellDialogProvider.ShowDialog(ResourceFormatStringCommands.RestoreFailedDueToDbSchemaTitle(),
                            ResourceFormatStringCommands.RestoreFailedDueToDbSchema(),
                            new DialogAction(ResourceFormatStringCommands.RestoreFailedDueToDbSchemaButton(), () => { }));
                    }
                    else
                    {
                        // The restart behaviour receives the chosen path.
                        this.restart.RestartAfterRestore(filename);
                    }
                }
            }
            catch (Exception ex)
            {
                // Covers failures in file selection, version reading and restart alike, all with
                // the same message.
                await shellDialogProvider.ShowDialog(ResourceFormatStringCommands.SettingsGeneralBackupRestoreTitle(),
                    ResourceFormatStringCommands.SettingsGeneralRestoreError(),
                    new DialogAction(ResourceFormatStringCommands.SettingsGeneralRestoreErrorButton(), () => { }));
            }
        }

        public ICommand BackupCommand { get; set; }

        public ICommand RestoreCommand { get; set; }

        /// <summary>
        /// Returns without copying when the folder dialog is cancelled or yields an empty path; the
        /// database file is copied only after a folder is chosen.
        /// </summary>
        void Backup(object o)
        {
            try
            {
                using (var folderSelector = new FolderBrowserDialog())
                {
                    if (folderSelector.ShowDialog() != DialogResult.OK || string.IsNullOrEmpty(folderSelector.SelectedPath))
                    {
                        return;
                    }

                    var defaultBackupFilename = ResourceFormatStringCommands.SettingsGeneralBackupFileName();
                    // The name is the localized base name, a hyphen, the clock time in
                    // yyyy-MM-dd-HH-mm-ss (24-hour) form and ".db". Two backups in the same second
                    // get the same name, and File.Copy without overwrite then throws into the
                    // catch below.
                    var backupFileName = Path.Combine(folderSelector.SelectedPath, defaultBackupFilename + "-" + this.dateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss") + ".db");

                    // Copies the file at UserDatabase.UserDbPath() byte for byte; the live
                    // database is not closed first.
                    File.Copy(UserDatabase.UserDbPath(), backupFileName);
                }
            }
            catch (Exception ex)
            {
                this.shellDialogProvider.ShowDialog(ResourceFormatStringCommands.SettingsGeneralBackupErrorTitle(),
                    new FormatStringCommand(string.Concat(ResourceFormatStringCommands.SettingsGeneralBackupError())),
                    new DialogAction(ResourceFormatStringCommands.SettingsGeneralBackupButton(), () => { }));
            }
        }

        /// <summary>
        /// Setter persists first, then updates the field and raises change notification; no range
        /// is enforced here.
        /// </summary>
        public int TtsRate
        {
            get
            {
                return this.ttsRate;
            }

            set
            {
                this.userSettings.Set(UserSettingKeys.TtsRate, value);
                this.ttsRate = value;
                this.OnPropertyChanged(nameof(TtsRate));
            }
        }

        /// <summary>
        /// Same order as TtsRate: repository, field, then notification.
        /// </summary>
        public int TtsVolume
        {
            get
            {
                return this.ttsVolume;
            }

            set
            {
                this.userSettings.Set(UserSettingKeys.TtsVolume, value);
                this.ttsVolume = value;
                this.OnPropertyChanged(nameof(TtsVolume));
            }
        }

        /// <summary>
        /// Leaves selectedLanguage null when the setting is absent or matches no display name; with
        /// an absent setting currentLanguageSetting is null, and string.Compare(null, name) is
        /// non-zero.
        /// </summary>
        private void InitaliseSelectLanguage(IObservableUserSettingsRepository settings)
        {
            string currentLanguageSetting;
            settings.TryGet(UserSettingKeys.Language, out currentLanguageSetting);

            foreach (var language in this.allLanguages)
            {
                if (string.Compare(currentLanguageSetting, language.Value.DisplayName, true, CultureInfo.CurrentCulture) == 0)
                {
                    // Stores the mapping's display name, so letter case comes from the database
                    // entry rather than the stored text.
                    this.selectedLanguage = language.Value.DisplayName;
                    return;
                }
            }
        }
      

        /// <summary>
        /// Fetches one boolean-like setting and passes its raw object to the action that parses it.
        /// </summary>
        private void InitaliseBoolean(UserSettingKeys userSettingsKey, Action<object> action)
        {
            object userSetting = null;

            if (userSettingsKey == UserSettingKeys.StartOnStartup)
            {
                // StartOnStartup alone falls back to true when unset; every other key must already
                // exist.
                userSetting = userSettings.GetOrDefault(userSettingsKey, true);
            }
            else
            {
                this.userSettings.TryGet(userSettingsKey, out userSetting);
            }
            
            if (userSetting != null)
            {
                action(userSetting);

                return;
            }

            // Reached only when the value stayed null; the exception escapes InitaliseSettings and
            // the constructor.
            throw new ArgumentNullException(string.Format("Settings value for key {0} was null", userSettingsKey));
        }

        /// <summary>
        /// Setter order: field, analytics event with the value as text, repository, then the
        /// current-user registry value. It raises no property-changed notification.
        /// </summary>
        public bool ShowWindowOnStartup
        {
            get
            {
                return this.showWindowOnStartup;
            }

            set
            {
                this.showWindowOnStartup = value;

                LogProvider.LogGa4Event(EventName.ShowWindowOnStartupChanged, EventCategory.Control, null, "show_window", this.showWindowOnStartup.ToString());
                this.userSettings.Set(UserSettingKeys.ShowOnStartup, this.showWindowOnStartup);

                var registryValues = new RegistryValues();
                registryValues.SetValue(RegistryValue.ShowAcWindowOnStartup, Registry.CurrentUser, RegistryValues.ConvertFromBool(value));
            }
        }

        public bool StartGlobalAutoCorrectOnStartup
        {
            get
            {
                return this.startGlobalAutoCorrectOnStartup;
            }

            set
            {
                this.startGlobalAutoCorrectOnStartup = value;

                LogProvider.LogGa4Event(EventName.LaunchOnComputerStartupChanged, EventCategory.Control, null, "launch_on_startup", this.startGlobalAutoCorrectOnStartup.ToString());
                this.userSettings.Set(UserSettingKeys.StartOnStartup, this.StartGlobalAutoCorrectOnStartup);
                // Set to true whenever this property is assigned, whichever value is chosen.
                this.userSettings.Set(UserSettingKeys.StartOnStartup_NeverAsk, true);

                var registryValues = new RegistryValues();
                // RegistryValues.ConvertFromBool turns the flag into the form the registry value
                // stores.
                registryValues.SetValue(RegistryValue.StartAcOnStartup, Registry.CurrentUser, RegistryValues.ConvertFromBool(value));
            }
        }

        /// <summary>
        /// This setter and FullStopAsEndKey only persist to the repository, with no registry write,
        /// event or notification.
        /// </summary>
        public bool NotifyMeOnGlobalAutoCorrectStartup
        {
            get
            {
                return this.notifyMeOnGlobalAutoCorrectStartup;
            }

            set
            {
                this.notifyMeOnGlobalAutoCorrectStartup = value;
                this.userSettings.Set(UserSettingKeys.NotifyOnStartup, this.NotifyMeOnGlobalAutoCorrectStartup);
            }
        }

        public bool FullStopAsEndKey
        {
            get
            {
                return this.fullStopAsEndKey;
            }

            set
            {
                this.fullStopAsEndKey = value;
                this.userSettings.Set(UserSettingKeys.FullStopEndKey, this.FullStopAsEndKey);
            }
        }

        /// <summary>
        /// Built once in InitaliseSettings; the setter replaces the list without raising change
        /// notification.
        /// </summary>
        public List<string> Languages
        {
            get
            {
                return this.languages;
            }

            set
            {
                this.languages = value;
            }
        }

        /// <summary>
        /// Each assignment persists the value to the repository and the current-user registry, then
        /// shows a dialog offering Restart, which calls restart.Restart(), or Close, which does
        /// nothing. The dialog appears even when the same language is assigned again.
        /// </summary>
        public string SelectedLanguage
        {
            get
            {
                return this.selectedLanguage;
            }

            set
            {
                this.userSettings.Set(UserSettingKeys.Language, value);
                this.selectedLanguage = value;

                var registryValues = new RegistryValues();
                registryValues.SetValue(RegistryValue.SelectedAcLanguage, Microsoft.Win32.Registry.CurrentUser, value);

                shellDialogProvider.ShowDialog(ResourceFormatStringCommands.SettingsGeneralLanguageChangeLanguageTitle(), ResourceFormatStringCommands.SettingsGeneralLanguageChangeLanguageText(),
                    new DialogAction(ResourceFormatStringCommands.SettingsGeneralLanguageRestart(), () => restart.Restart()), new DialogAction(ResourceFormatStringCommands.SettingsGeneralLanguageClose(), () => { }));
            }
        }

        public ICommand OpenDebugWindowCommand { get; set; }

        /// <summary>
        /// Each call opens a new TraceWindow. The window is shown before its view models are set,
        /// and both sleep entries are added to the debugger model before it is attached.
        /// </summary>
        void OpenDebugWindow(object obj)
        {
            var sleep1 = new SleepInstance() { Name = "WatchKey Sleep" };
            var sleep2 = new SleepInstance() { Name = "Correct Sleep" };

            // The logger view model receives the same autocorrector and window monitor this view
            // model was given.
            var logModel = new LoggerViewModel(this.autoCorrector, this.activeWindowMonitor);
            var debugModel = new DebuggerViewModel();

            var window = new TraceWindow();
            window.Show();

            window.SetLogViewModel(logModel);
            debugModel.SleepInstances.Add(sleep1);
            debugModel.SleepInstances.Add(sleep2);
            window.SetDebugViewModel(debugModel);
        }
    }
}
