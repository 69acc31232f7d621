using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using AutoCorrect.Core;
using AutoCorrect.Core.Activation;
using AutoCorrect.Core.Dictionary;
using AutoCorrect.Core.Dto;
using AutoCorrect.Core.Filters;
using AutoCorrect.Core.Formatting;
using AutoCorrect.Core.Language;
using AutoCorrect.Core.Providers;
using AutoCorrect.Core.Restore;
using AutoCorrect.Core.Services;
using AutoCorrect.Core.ShareMyDataPrompt;
using AutoCorrect.Core.Updater;
using AutoCorrect.Core.Upload;
using AutoCorrect.Database;
using AutoCorrect.Resources;
using AutoCorrect.UI;
using AutoCorrect.UI.CrashRecovery;
using AutoCorrect.UI.Modules;
using AutoCorrect.UI.MVVM;
using AutoCorrect.UI.ViewModels;
using AutoCorrect.UI.ViewModels.Navigation;
using AutoCorrect.UI.ViewModels.Settings;
using AutoCorrect.UI.Views;
using AutoCorrect.Utils;
using AutoCorrect.Windows;
using AutoCorrect.Windows.Hooks;
using AutoCorrect.Windows.InputHandling;
using AutoCorrect.Windows.IntelligentWordCorrection;
using GlobalAutoCorrect.Core.UserSettings;
using GlobalAutoCorrect.Windows.Hooks;
using MVVM;

namespace AutoCorrect
{
    /// <summary>
    /// The program's start. It restores a backup when restarted to do so, opens the user database
    /// (creating it on the first run) and checks the serial number or the trial; only then does it
    /// set going the correction engine behind the keyboard hook, the hotkeys, the main window with
    /// its sections and the icon in the notification area.
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Version of the schema V1SchemaBuilder creates; a backup restores only onto the same one.
        /// </summary>
        public const string SchemaVersion = "1.0";

        private static readonly TimeSpan TrialLength = TimeSpan.FromDays(30);
        private static readonly TimeSpan UploadInterval = TimeSpan.FromDays(7);

        /// <summary>
        /// The activation and upload server, from the AppSettings key ActivationServer.
        /// </summary>
        private static string ActivationServer => System.Configuration.ConfigurationManager.AppSettings["ActivationServer"] ?? "http://localhost/";

        private readonly List<IDisposable> running = new List<IDisposable>();
        private SqlExecution sqlExecution;
        private bool closing;

        protected override async void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            var startMode = RestartBehaviour.GetStartMode(e.Args);
            var programFolder = Path.GetDirectoryName(GetType().Assembly.Location);

            Window restored = null;
            if (startMode == StartMode.Restore && e.Args.Length > 1)
            {
                restored = new RestorePostRestart().TryRestoreDatabase(e.Args[1], UserDatabase.UserDbPath());
            }

            var languages = new UserLanguage().LanguageToDatabaseMapping;
            var userDatabase = UserDatabase.CreateDatabase(Guid.NewGuid, UploadInterval, languages[Language.EnglishUK].DisplayName, SchemaVersion);
            sqlExecution = new SqlExecution(3, () => new SQLiteConnection(userDatabase.ConnectionString, true).OpenAndReturn());
            var settings = new ObservableUserSettingsRepository(new SqlUserSettingsRepository(sqlExecution));

            var mainWindow = new MainWindow();
            var activeWindowMonitor = new ActiveWindowMonitor();
            running.Add(activeWindowMonitor);
            var visualize = new Visualize(mainWindow, activeWindowMonitor);
            var dialogHost = new DialogHost();

            // The serial number or the trial is checked before anything else runs.
            var registry = new RegistryValues();
            var trial = new Trial(new SystemClock(), TrialLength);
            var activation = new Activation(
                new SerialNumberActivation(settings, new GacTimer(TimeSpan.FromHours(1)), new GacTimer(TimeSpan.FromDays(7)), registry, ActivationServer, TimeSpan.FromDays(7)),
                settings, dialogHost, trial, registry,
                new List<ISerialCheckers> { SerialNumberChecker.V4Windows, SerialNumberChecker.V41Windows },
                new SerialNumberChecker(), visualize, CloseApplication);
            await activation.Activate(startMode != StartMode.Normal);
            // An expired trial's dialog closed by other means than its buttons does not pass it,
            // and the start stops where the activation closes the program.
            if (closing || (!activation.CheckSerialNumberExists() && !IsInTrial(registry, trial)))
            {
                Shutdown();
                return;
            }

            var history = new DatabaseHistoricCorrectionsProvider(sqlExecution, settings);
            var totalCorrections = new TotalCorrectionsCounter(history, settings);
            var userCorrections = new UpdatableDatabaseCorrectionProvider(sqlExecution, CorrectionProviders.Users);
            var usLanguage = settings.GetOrDefault(UserSettingKeys.Language, string.Empty) == languages[Language.EnglishUS].DisplayName;
            var lexSrch = new LexSrch(usLanguage ? CorrectionLanguage.ENUS : CorrectionLanguage.ENGB);
            running.Add(lexSrch);
            var topicsFolder = Path.Combine(programFolder, "Dictionaries");
            var topicDictionary = Path.Combine(UserDatabase.AcSubDirectory(), "TopicDictionary");
            lexSrch.TryAddWordList(Path.ChangeExtension(topicDictionary, ".txt"));

            var autoCorrect = new Core.GlobalAutoCorrect(
                new CorrectableWordFilter(),
                new[] { new CorrectionSource(userCorrections), new CorrectionSource(new IntelligentWordCorrectionProvider(lexSrch, CorrectionProviders.Intelligent)) },
                new WhiteSpaceFormatter(new FullStopFormatter(new CapitalisationFormatter())));
            // Every correction made is recorded under the provider that made it.
            autoCorrect.AttemptedCorrection += (sender, attempt) =>
            {
                if (attempt.CorrectionMade)
                {
                    history.Add(attempt.IncorrectWord, attempt.CorrectedWord, attempt.CorrectionSource.Name);
                }
            };

            var rules = new WindowsInputHandlerRules(activeWindowMonitor, settings, new FocusChangedMonitor());
            var keyHandlerFilter = new KeyHandlerFilter(rules);
            var inputHandler = new InputHandler(
                autoCorrect,
                new WordBuilder(() => rules.ShouldUseFullStopAsEndKey || settings.GetOrDefault(UserSettingKeys.FullStopEndKey, false)),
                keyHandlerFilter,
                new KeypressTimeTracker(TimeSpan.FromSeconds(5)),
                rules,
                visualize.Clipboard,
                new SleepInstance { Name = "Correct Sleep", Milliseconds = 50 });
            var keyboardHook = new KeyboardHook(keyHandlerFilter);
            running.Add(keyboardHook);
            keyboardHook.KeyPressed += (sender, key) => inputHandler.HandleKey(key);
            keyboardHook.MouseClicked += (sender, click) => inputHandler.HandleMouse(click);

            var hotKeyProvider = new HotKeyProvider();
            running.Add(hotKeyProvider);
            var hotKeys = new HotKeyRegistry(hotKeyProvider);
            RegisterHotKeys(hotKeys, settings, registry);
            hotKeys.RegisterHotKeyAction(HotKeyNames.PauseGAC, () => inputHandler.SetEnabledState(!inputHandler.IsEnabled));
            hotKeys.RegisterHotKeyAction(HotKeyNames.OpenWindow, visualize.ShowMainWindow);

            var defineCorrection = new AddCorrectionService(lexSrch, history, userCorrections);
            var removeCorrections = new RemoveCorrectionsService(history, userCorrections);
            var dictionary = new WordWebSqLiteDictionaryProvider(new SqlExecution(1,
                () => new SQLiteConnection("Data Source=" + Path.Combine(programFolder, "Thesaurus.db") + ";Read Only=True", true).OpenAndReturn()));
            var pronunciation = new TextToSpeechPronunciationProvider(settings);
            var visualizeNoSizeToContent = new VisualizeNoSizeToContent(mainWindow, activeWindowMonitor);

            var modules = new MainWindowModule[]
            {
                new CorrectionsModule(history, removeCorrections, dialogHost, visualize, visualizeNoSizeToContent, defineCorrection, dictionary, pronunciation, dictionary),
                new AddCorrectionModule(hotKeys, visualize, visualizeNoSizeToContent, defineCorrection, new ClipboardSelectedText(inputHandler), dictionary, pronunciation, removeCorrections, dictionary),
                new SettingsModule(
                    new GeneralSubModule(settings, ResourceFormatStringCommands.SettingsGeneral(), dialogHost, new RestartBehaviour(),
                        new Core.VersionManipulation.VersionManipulation().ToVersion(SchemaVersion), SelectRestoreFile, autoCorrect, activeWindowMonitor),
                    new UpdatesSubModule(settings, ResourceFormatStringCommands.SettingsUpdates()),
                    new ShortcutsSubModule(hotKeys, settings),
                    new ApplicationExcludeSubModule(settings, visualize, hotKeys),
                    new SettingsDictionarySubModule(new SettingsDictionaryProvider(topicsFolder), new SettingsDictionaryBuilder(topicsFolder), topicDictionary,
                        settings, dialogHost, visualize, Path.Combine(programFolder, "TopicDictionary.dotm"), ResourceFormatStringCommands.SettingsDictionaries())),
                new PrintModule(history),
                new HelpModule(visualize, removeCorrections),
            };

            var progress = new Progress<double>();
            var navigation = new NavigationViewModel(totalCorrections, settings, dialogHost,
                new GlobalAutoCorrectUpdater(new SoftwareUpgradeRepository(), settings, progress), progress,
                new GacTimer(TimeSpan.FromDays(1)), new GacTimer(TimeSpan.FromHours(1)));
            var menuItems = modules.ToDictionary(module => module, module => MenuItem(module, mainWindow));
            navigation.Menu = new SelectableMenu();
            foreach (var item in menuItems.Values)
            {
                navigation.Menu.Add(item);
            }

            mainWindow.DataContext = navigation;
            menuItems[modules[0]].IsSelected = true;

            var pauseItem = new ContextMenuItem(ResourceFormatStringCommands.Pause(), () => hotKeys.Invoke(HotKeyNames.PauseGAC), hotKeys.CreateObservableBinding(HotKeyNames.PauseGAC));
            var trayItems = modules.Where(module => module.ShowOnSystemTray)
                .Select(module => new ContextMenuItem(module.SystemTrayMenuText, () =>
                {
                    visualize.ShowMainWindow();
                    menuItems[module].IsSelected = true;
                }))
                .Concat(new[] { pauseItem, new ContextMenuItem(ResourceFormatStringCommands.Exit(), () => Shutdown()) })
                .ToList();
            var tray = new SystemTray(trayItems, visualize.ShowMainWindow);
            running.Add(tray);
            tray.ToolTip = new PauseResumeContext(ResourceFormatStringCommands.RunningToolTip()).PauseResumeState;
            inputHandler.EnabledStatusChanged += (sender, args) =>
            {
                pauseItem.Description = inputHandler.IsEnabled ? ResourceFormatStringCommands.Pause() : ResourceFormatStringCommands.Resume();
                tray.ToolTip = new PauseResumeContext(inputHandler.IsEnabled ? ResourceFormatStringCommands.RunningToolTip() : ResourceFormatStringCommands.PausedToolTip()).PauseResumeState;
                tray.ShowBalloon(ResourceFormatStringCommands.Title().ToString(),
                    (inputHandler.IsEnabled ? ResourceFormatStringCommands.BalloonResumed() : ResourceFormatStringCommands.BalloonPaused()).ToString());
            };

            var startUp = new Core.StartUp.StartUp();
            if (startUp.ShouldCreateShortcut())
            {
                startUp.TryCreateV4Shortcut();
            }

            startUp.DeleteV4LocalShortcutIfCommonExists();

            new ShareMyData(CloseApplication, settings).ShowInitialShareDataPrompt();
            new ClientTablesUpload(new ExportAsCsv(userDatabase), settings, new GacTimer(TimeSpan.FromHours(1)), UploadInterval,
                Enum.GetValues(typeof(UserTableName)).Cast<UserTableName>().ToList(), ActivationServer,
                settings.GetOrDefault(UserSettingKeys.Guid, string.Empty)).UploadTables().IgnoreOutCome();

            if (startMode == StartMode.Normal && settings.GetOrDefault(UserSettingKeys.ShowOnStartup, true))
            {
                visualize.ShowMainWindow();
            }

            if (settings.GetOrDefault(UserSettingKeys.NotifyOnStartup, false))
            {
                tray.ShowBalloon(ResourceFormatStringCommands.Title().ToString(), ResourceFormatStringCommands.ApplicationIsActive().ToString());
            }

            AskToStartOnStartup(settings, visualize, mainWindow);
            restored?.Show();
        }

        private static SelectableMenuItem MenuItem(IMainWindowModule module, MainWindow mainWindow)
        {
            var item = new SelectableMenuItemWithIcon
            {
                Description = module.Title,
                Icon = module.Icon,
                OnSelect = () => mainWindow.ShowPage(module.ViewModel),
            };
            if (module.SubModules.Any())
            {
                var subMenu = new SelectableMenu();
                foreach (var subModule in module.SubModules)
                {
                    subMenu.Add(new SelectableMenuItem { Description = subModule.Title, OnSelect = () => mainWindow.ShowPage(subModule.ViewModel) });
                }

                item.SubMenu = subMenu;
            }

            return item;
        }

        /// <summary>
        /// The default combinations, each replaced by the one the user stored for it; all are left
        /// unregistered where the machine's DisableHotkeys value says so.
        /// </summary>
        private static void RegisterHotKeys(HotKeyRegistry hotKeys, IUserSettingsRepository settings, IRegistryValues registry)
        {
            var stored = settings.GetOrDefault(UserSettingKeys.UserHotKeys, new UserHotKeys()).UserHotKeyList ?? new List<UserHotKeyBinding>();
            var disabled = registry.TryGet(RegistryValue.DisableHotkeys, out bool disableHotkeys) && disableHotkeys;
            var defaults = new[]
            {
                new UserHotKeyBinding(HotKeyNames.PauseGAC, HotKeyModifiers.CONTROL | HotKeyModifiers.SHIFT, HotKeyKeys.P),
                new UserHotKeyBinding(HotKeyNames.DisableProcess, HotKeyModifiers.CONTROL | HotKeyModifiers.SHIFT, HotKeyKeys.E),
                new UserHotKeyBinding(HotKeyNames.OpenWindow, HotKeyModifiers.CONTROL | HotKeyModifiers.SHIFT, HotKeyKeys.G),
                new UserHotKeyBinding(HotKeyNames.NewCorrection, HotKeyModifiers.NONE, HotKeyKeys.F2),
            };
            var names = new Dictionary<HotKeyNames, FormatStringCommand[]>
            {
                [HotKeyNames.PauseGAC] = new[] { ResourceFormatStringCommands.ShortcutsPauseResumeTitle(), ResourceFormatStringCommands.ShortcutsPauseResumeDescription() },
                [HotKeyNames.DisableProcess] = new[] { ResourceFormatStringCommands.ShortcutsExcludeProgramTitle(), ResourceFormatStringCommands.ShortcutsExcludeProgramDescription() },
                [HotKeyNames.OpenWindow] = new[] { ResourceFormatStringCommands.ShortcutsOpenDashboardTitle(), ResourceFormatStringCommands.ShortcutsOpenDashboardDescription() },
                [HotKeyNames.NewCorrection] = new[] { ResourceFormatStringCommands.ShortcutsAddNewCorrectionTitle(), ResourceFormatStringCommands.ShortcutsAddNewCorrectionDescription() },
            };

            foreach (var hotKey in defaults)
            {
                var binding = stored.FirstOrDefault(b => b.HotKeyName == hotKey.HotKeyName) ?? hotKey;
                hotKeys.TryRegisterHotKeyKeyBinding(hotKey.HotKeyName,
                    disabled ? HotKeyModifiers.NONE : binding.HotKeyModifier,
                    disabled ? HotKeyKeys.NONE : binding.HotKeyKey,
                    names[hotKey.HotKeyName][0].ToString(), names[hotKey.HotKeyName][1].ToString());
            }
        }

        /// <summary>
        /// Asks once whether to start at logon, unless the choice is made or never to be asked.
        /// </summary>
        private static void AskToStartOnStartup(IUserSettingsRepository settings, IVisualize visualize, Window mainWindow)
        {
            if (settings.HasValue(UserSettingKeys.StartOnStartup) || settings.GetOrDefault(UserSettingKeys.StartOnStartup_NeverAsk, false))
            {
                return;
            }

            StartupPromptViewModel prompt = null;
            prompt = new StartupPromptViewModel(mainWindow,
                () => settings.Set(UserSettingKeys.StartOnStartup, true),
                () => { },
                () => settings.Set(UserSettingKeys.StartOnStartup_NeverAsk, true),
                () => prompt.Close())
            {
                Title = ResourceFormatStringCommands.ApplicationName(),
            };
            visualize.ShowDialog(prompt);
        }

        private static bool IsInTrial(IRegistryValues registry, ITrial trial)
        {
            return DateTime.TryParseExact(registry.GetValue(RegistryValue.InstallDate), "yyyyMMdd", CultureInfo.CurrentCulture, DateTimeStyles.None, out var installDate)
                   && trial.CheckInTrial(installDate, out _);
        }

        private static string SelectRestoreFile()
        {
            var dialog = new Microsoft.Win32.OpenFileDialog { Filter = "*.db|*.db" };
            return dialog.ShowDialog() == true ? dialog.FileName : string.Empty;
        }

        private void CloseApplication()
        {
            closing = true;
            Dispatcher.Invoke(() => Shutdown());
        }

        protected override void OnExit(ExitEventArgs e)
        {
            foreach (var disposable in running)
            {
                disposable.Dispose();
            }

            sqlExecution?.Dispose();
            base.OnExit(e);
        }
    }
}
