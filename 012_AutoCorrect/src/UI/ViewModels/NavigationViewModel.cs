/*
 * Runs the navigation footer: the correction count, the installed and latest versions, and one
 * update button whose face and action depend on three exclusive modes (check, upgrade and cancel)
 * plus a progress bar. The constructor wires up the correction counter, the progress reporter and
 * two timers, then starts an update check without awaiting it. Manual clicks go through
 * BuildButton, which dispatches on the current mode, while timer ticks post PerformAutoUpdate to
 * the SynchronizationContext captured at construction. Each update run replaces the shared
 * cancellation source first, so a cancel click targets the newest run.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using AutoCorrect.Core;
using AutoCorrect.Core.Activation;
using AutoCorrect.Core.SystemInformation;
using AutoCorrect.Core.Updater;
using AutoCorrect.Database;
using AutoCorrect.Resources;
using AutoCorrect.UI.ViewModels.Navigation;
using AutoCorrect.Utils;
using GlobalAutoCorrect.Core.UserSettings;
using MVVM;
namespace AutoCorrect.UI.ViewModels
{
    public class NavigationViewModel : ViewModel, INotifyPropertyChanged
    {
        private readonly IAssemblyInformation assemblyInformation;
        private readonly IGacTimer failedTimer;
        private readonly IGlobalAutoCorrectUpdater globalAutoCorrectUpdater;
        private readonly IGacTimer retryTimer;
        private readonly IShowDialog shell;
        private readonly ITotalCorrectionsCounter totalCorrectionsCounter;
        private readonly IObservableUserSettingsRepository userSettingsRepository;
        private readonly ISoftwareUpgradeRepository softwareUpgradeRepository;

        private bool cancelButtonState;
        private CancellationToken cancellationToken;
        private CancellationTokenSource cancellationTokenSource;
        private bool checkButtonEnabled = true;
        private bool checkButtonState;
        private int progress;
        private bool progressBar;
        private bool upgradeButtonState;
        private SynchronizationContext uiCtx;
        private bool showUpdateInformation;
        private bool showFooterPanel;

        /// <summary>
        /// Convenience constructor that supplies the default SoftwareUpgradeRepository and
        /// AssemblyInformation.
        /// </summary>
        internal NavigationViewModel(
            ITotalCorrectionsCounter totalCorrectionsCounter,
            IObservableUserSettingsRepository userSettingsRepository,
            IShowDialog shell,
            IGlobalAutoCorrectUpdater globalAutoCorrectUpdater,
            Progress<double> progressIndicator,
            IGacTimer retryTimer,
            IGacTimer failedTimer)
            : this(
                  totalCorrectionsCounter,
                  userSettingsRepository,
                  new SoftwareUpgradeRepository(),
                  shell,
                  globalAutoCorrectUpdater,
                  progressIndicator,
                  new AssemblyInformation(),
                  retryTimer,
                  failedTimer)
        {
        }

        /// <summary>
        /// Full scale of the progress bar; ProgressIndicatorOnProgressChanged multiplies each
        /// reported fraction by it.
        /// </summary>
        public int Maximum { get; } = 100;

        internal NavigationViewModel(
            ITotalCorrectionsCounter totalCorrectionsCounter,
            IObservableUserSettingsRepository userSettingsRepository,
            ISoftwareUpgradeRepository softwareUpgradeRepository,
            IShowDialog shell,
            IGlobalAutoCorrectUpdater globalAutoCorrectUpdater,
            Progress<double> progressIndicator,
            IAssemblyInformation assemblyInformation,
            IGacTimer retryTimer,
            IGacTimer failedTimer)
        {
            if (userSettingsRepository == null)
            {
                throw new ArgumentNullException("userSettingsRepository");
            }

            if (softwareUpgradeRepository == null)
            {
                throw new ArgumentNullException("softwareUpgradeRepository");
            }

            if (shell == null)
            {
                throw new ArgumentNullException("shell");
            }

            if (globalAutoCorrectUpdater == null)
            {
                throw new ArgumentNullException("globalAutoCorrectUpdater");
            }

            if (progressIndicator == null)
            {
                throw new ArgumentNullException("progressIndicator");
            }

            if (assemblyInformation == null)
            {
                throw new ArgumentNullException("assemblyInformation");
            }

            if (retryTimer == null)
            {
                throw new ArgumentNullException("retryTimer");
            }

            if (failedTimer == null)
            {
                throw new ArgumentNullException("failedTimer");
            }

            this.totalCorrectionsCounter = totalCorrectionsCounter;
            this.userSettingsRepository = userSettingsRepository;
            this.softwareUpgradeRepository = softwareUpgradeRepository;
            this.shell = shell;
            this.globalAutoCorrectUpdater = globalAutoCorrectUpdater;
            this.assemblyInformation = assemblyInformation;
            this.retryTimer = retryTimer;
            this.failedTimer = failedTimer;
            // Captured here, so the object must be constructed on a thread that has a
            // SynchronizationContext for the timer handlers' posts to work.
            uiCtx = SynchronizationContext.Current;
            showFooterPanel = false;

            totalCorrectionsCounter.TotalCorrectionsChanged += _ => OnPropertyChanged("TotalNumberOfCorrections");
            // Progress<T> raises ProgressChanged on the context captured when that reporter was
            // created, not on the reporting thread.
            progressIndicator.ProgressChanged += ProgressIndicatorOnProgressChanged;

            Update = new DelegateCommand(_ => DoUpdate());
            BuildButton = ButtonStatusChange();
            retryTimer.Elapsed += RetryTimerOnElapsed;
            failedTimer.Elapsed += CallUpdate_TimerElapsed;
            // Giving the fields a source up front means a cancel click before any update has run
            // still has a source to cancel.
            cancellationTokenSource = new CancellationTokenSource();
            cancellationToken = cancellationTokenSource.Token;

            // The task is handed to IgnoreOutCome rather than awaited. Because InitaliseUpdate
            // gets no dialog delegate here, a failed check shows nothing and leaves the button in
            // the check mode set just before.
            InitaliseButtonState(globalAutoCorrectUpdater).IgnoreOutCome();
        }

        private async Task InitaliseButtonState(IGlobalAutoCorrectUpdater globalAutoCorrectUpdater)
        {
            // Shows check mode while the server is queried, so the button has a defined face
            // before the result arrives.
            CheckForUpdatesButtonState();
            await InitaliseUpdate(globalAutoCorrectUpdater, null);
        }

        /// <summary>
        /// Runs an update only when the server reports one is required, and starts the retry timer
        /// in either case. Any exception from the check propagates and leaves the timer unstarted.
        /// </summary>
        public async Task AutoUpdate()
        {
            var isUpdateRequired = false;
            try
            {
                isUpdateRequired = await globalAutoCorrectUpdater.IsUpdateRequired();
            }
            catch (ServerVersionException)
            {
                throw;
            }

            if (isUpdateRequired)
            {
                ShowUpdateInformation = true;
                await PerformAutoUpdate();
            }

            retryTimer.Start();
        }

        private void RetryTimerOnElapsed(object sender, ElapsedEventArgs elapsedEventArgs)
        {
            RetryTimerOnElapsed(PerformAutoUpdate).IgnoreOutCome();
        }

        /// <summary>
        /// Acts only when cancel mode is not showing and a LastPromptedVersion setting exists, and
        /// returns early if the server version cannot be parsed. Example: last prompted 2.1.0
        /// against server 2.2.0 compares below zero, so performUpdate is posted to the UI context;
        /// an equal or older server version does nothing.
        /// </summary>
        public async Task RetryTimerOnElapsed(Func<Task<UpdateResult>> performUpdate)
        {
            if (!CancelButtonState)
            {
                var latestVersion = await softwareUpgradeRepository.GetLatestVersion();
                if (userSettingsRepository.TryGet(UserSettingKeys.LastPromptedVersion, out string lastVersion))
                {
                    if (!Version.TryParse(latestVersion, out Version newVersion))
                    {
                        return;
                    }

                    var lastPromptedVersion = new Version(lastVersion);
                    if (lastPromptedVersion.CompareTo(newVersion) < 0)
                    {
                        uiCtx.Post(_ => performUpdate().IgnoreOutCome(), null);
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the retry tick, this one posts PerformAutoUpdate without comparing versions,
        /// again skipping while cancel mode is shown.
        /// </summary>
        private void CallUpdate_TimerElapsed(object sender, ElapsedEventArgs e)
        {
            if (!CancelButtonState)
            {
                uiCtx.Post(_ => PerformAutoUpdate().IgnoreOutCome(), null);
            }
        }

        public SelectableMenu Menu { get; set; }

        public string TotalNumberOfCorrections
        {
            // "N0" gives group separators and no decimals; for example, 12345 becomes "12,345"
            // under an English culture.
            get { return totalCorrectionsCounter.TotalCorrections.ToString("N0"); }
        }

        public string LatestVersion
        {
            get
            {
                if (userSettingsRepository.TryGet(UserSettingKeys.LatestVersion, out string latestVersion))
                {
                    if (Version.TryParse(latestVersion, out Version v))
                    {
                        return $"{v.Major}.{v.Minor}.{v.Build}";
                    }
                }

                return InstalledVersion;
            }
        }

        public string InstalledVersion
        {
            get
            {
                // Reading this getter also reveals the footer panel; the guard keeps later reads
                // from raising ShowFooterPanel again.
                if (!ShowFooterPanel)
                {
                    ShowFooterPanel = true;
                }
                var installedVersion = assemblyInformation.VersionNumber();
                if (string.IsNullOrWhiteSpace(installedVersion))
                {
                    // An empty assembly version is reported with four zero parts, unlike the
                    // three-part form below.
                    return "0.0.0.0";
                }

                var v = new Version(installedVersion);
                return $"{v.Major}.{v.Minor}.{v.Build}";
            }
        }

        public DelegateCommand Update { get; private set; }

        public DelegateCommand BuildButton { get; private set; }

        public bool AllowManualUpdate
        {
            get
            {
                // False only when the AutomaticUpdate setting cannot be changed and its stored
                // value is false; an absent value counts as true.
                return userSettingsRepository.CanSet(UserSettingKeys.AutomaticUpdate) ||
                       userSettingsRepository.GetOrDefault(UserSettingKeys.AutomaticUpdate, true);
            }
        }

        public bool UpgradeButtonState
        {
            get { return upgradeButtonState; }
            set
            {
                upgradeButtonState = value;
                OnPropertyChanged("UpgradeButtonState");
            }
        }

        public bool CancelButtonState
        {
            get { return cancelButtonState; }
            set
            {
                cancelButtonState = value;
                OnPropertyChanged("CancelButtonState");
            }
        }

        public bool CheckButtonState
        {
            get { return checkButtonState; }
            set
            {
                checkButtonState = value;
                OnPropertyChanged("CheckButtonState");
            }
        }

        public bool CheckButtonEnabled
        {
            get { return checkButtonEnabled; }
            set
            {
                checkButtonEnabled = value;
                OnPropertyChanged("CheckButtonEnabled");
            }
        }

        public bool ProgressBar
        {
            get { return progressBar; }
            set
            {
                progressBar = value;
                OnPropertyChanged("ProgressBar");
            }
        }

        public int Progress
        {
            get { return progress; }
            set
            {
                progress = value;
                OnPropertyChanged("Progress");
            }
        }

        public bool ShowUpdateInformation
        {
            get { return showUpdateInformation; }
            set
            {
                showUpdateInformation = value;
                OnPropertyChanged("ShowUpdateInformation");
            }
        }

        public bool ShowFooterPanel
        {
            get { return showFooterPanel; }
            set
            {
                showFooterPanel = value;
                OnPropertyChanged("ShowFooterPanel");
            }
        }

        private DelegateCommand ButtonStatusChange()
        {
            return new DelegateCommand(ButtonStateChange);
        }

        private async void ButtonStateChange(object o)
        {
            // Upgrade mode: clear the progress and start an update run.
            if (UpgradeButtonState)
            {
                progress = 0;
                cancellationTokenSource = new CancellationTokenSource();
                cancellationToken = cancellationTokenSource.Token;
                await DoUpdate();
            }
            else if (CancelButtonState)
            {
                // Cancel mode: switch to upgrade mode first, then cancel the current run's token.
                // If the run then ends with OperationCanceledException, DoUpdate swallows it.
                UpdateButtonState();
                cancellationTokenSource.Cancel();
            }
            else
            {
                // Check mode: disable the button while the server is asked, and show an error
                // dialog if asking fails.
                CheckForUpdatesButtonState();
                CheckButtonEnabled = false;
                await InitaliseUpdate(globalAutoCorrectUpdater, () => shell.ShowDialog(
                    ResourceFormatStringCommands.UpdateErrorTitle(),
                    ResourceFormatStringCommands.UpdateErrorRetrivingServerVersion(),
                    new DialogAction(
                        ResourceFormatStringCommands.UpdateErrorOk(),
                        () => { }))).ContinueWith(async updateTask =>
                        {
                            // Runs on the UI scheduler after the check finishes, whether it
                            // succeeded or failed. Awaiting the continuation rather than the check
                            // keeps a rethrown failure inside updateTask.Exception instead of
                            // letting it leave this async void handler.
                            CheckButtonEnabled = true;
                            // Still being in check mode means either no update was required or the
                            // check failed, and the up-to-date dialog appears only in the first
                            // case. If InitaliseUpdate chose upgrade mode, the update starts at
                            // once with a fresh cancellation source.
                            if (CheckButtonState)
                            {
                                if (updateTask.Exception == null)
                                {
                                    await ShowUpToDateDialog();
                                }
                            }
                            else if (UpgradeButtonState)
                            {
                                cancellationTokenSource = new CancellationTokenSource();
                                cancellationToken = cancellationTokenSource.Token;
                                await DoUpdate();
                            }
                        }, TaskScheduler.FromCurrentSynchronizationContext());
            }
        }

        private async Task ShowUpToDateDialog()
        {
            await shell.ShowDialog(
                ResourceFormatStringCommands.UpdateCheckButtonPromptTitle(),
                ResourceFormatStringCommands.UpdateCheckButtonPromptMessage(),
                new DialogAction(ResourceFormatStringCommands.UpdateCheckButtonPromptButton(), () => { }));
        }

        /// <summary>
        /// Manual update path. Both commands are disabled while the updater works, but the
        /// confirmation delegate re-enables them just before its dialog opens. A cancelled run
        /// leaves updateResult null, which skips the error dialog, and a run that completes or is
        /// cancelled ends in upgrade mode.
        /// </summary>
        private async Task DoUpdate()
        {
            Update.SetCanExecute(false);
            BuildButton.SetCanExecute(false);
            var confirmationDialog = new Func<Task<bool>>(() =>
            {
                Update.SetCanExecute(true);
                BuildButton.SetCanExecute(true);
                return shell.ShowConfirmDialog(ResourceFormatStringCommands.AutoUpdaterTitle(),
                    ResourceFormatStringCommands.AutoUpdaterBodyText(),
                    ResourceFormatStringCommands.Yes(),
                    ResourceFormatStringCommands.No());
            });

            UpdateResult updateResult = null;

            try
            {
                // A fresh source for each run means a cancel click in ButtonStateChange reaches
                // this run and not an earlier one.
                cancellationTokenSource = new CancellationTokenSource();
                cancellationToken = cancellationTokenSource.Token;
                updateResult = await globalAutoCorrectUpdater.Update(confirmationDialog, cancellationTokenSource.Token);
            }
            catch (OperationCanceledException)
            {
            }

            Update.SetCanExecute(true);
            BuildButton.SetCanExecute(true);

            if (updateResult != null && !updateResult.WasSuccesful)
            {
                await shell.ShowDialog(
                    ResourceFormatStringCommands.UpdateErrorTitle(),
                    updateResult.ErrorMessage,
                    new DialogAction(
                        ResourceFormatStringCommands.UpdateErrorOk(),
                        () => { }));
            }

            UpdateButtonState();
        }

        /// <summary>
        /// Timer-driven update. It returns null at once when automatic updates are off, leaving
        /// both timers as they are. Otherwise it records the server's version as LatestVersion
        /// before the updater runs, so the footer shows that version even if the run fails or is
        /// cancelled.
        /// </summary>
        private async Task<UpdateResult> PerformAutoUpdate()
        {
            var confirmationDialog = new Func<Task<bool>>(() =>
            {
                return shell.ShowConfirmDialog(
                    ResourceFormatStringCommands.AutoUpdaterTitle(),
                    ResourceFormatStringCommands.AutoUpdaterBodyText(),
                    ResourceFormatStringCommands.Yes(),
                    ResourceFormatStringCommands.No());
            });

            //// Update only if automatic updates is set to true
            if (CheckIsAutoUpdateEnabled() == false)
            {
                return null;
            }

            // Starting from a new UpdateResult rather than null lets the switch below run after a
            // cancelled update; in that case the default instance's severity picks the timer.
            var updateResult = new UpdateResult();
            var serverVersion = await softwareUpgradeRepository.GetLatestVersion();

            userSettingsRepository.Set(UserSettingKeys.LatestVersion, serverVersion);
            OnPropertyChanged("LatestVersion");

            try
            {
                cancellationTokenSource = new CancellationTokenSource();
                cancellationToken = cancellationTokenSource.Token;
                updateResult = await globalAutoCorrectUpdater.Update(() => confirmationDialog(), cancellationTokenSource.Token);
            }
            catch (OperationCanceledException)
            {
            }

            if (updateResult != null && !updateResult.WasSuccesful)
            {
                await shell.ShowDialog(
                    ResourceFormatStringCommands.UpdateErrorTitle(),
                    updateResult.ErrorMessage,
                    new DialogAction(
                        ResourceFormatStringCommands.UpdateErrorOk(),
                        () => { }));
            }

            // The severity chooses which timer schedules the next attempt: Hourly starts
            // failedTimer, Daily starts retryTimer, and any other value stops failedTimer and
            // starts retryTimer; each case leaves the button in upgrade mode.
            switch (updateResult.ErrorRetrySeverity)
            {
                case RetrySeverity.Hourly:
                    failedTimer.Start();
                    UpdateButtonState();
                    break;

                case RetrySeverity.Daily:
                    retryTimer.Start();
                    UpdateButtonState();
                    break;

                default:
                    failedTimer.Stop();
                    retryTimer.Start();
                    UpdateButtonState();
                    break;
            }

            return updateResult;
        }

        /// <summary>
        /// Here an absent AutomaticUpdate setting disables automatic updates, unlike
        /// AllowManualUpdate. Otherwise only a value whose text equals UserDatabase.FalseValue
        /// under a current-culture comparison turns them off.
        /// </summary>
        private bool CheckIsAutoUpdateEnabled()
        {
            if (userSettingsRepository.TryGet(UserSettingKeys.AutomaticUpdate, out object autoUpdate) == false)
            {
                return false;
            }

            if (string.Compare(autoUpdate.ToString(), UserDatabase.FalseValue, StringComparison.CurrentCulture) == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Each of the three mode methods leaves exactly one of UpgradeButtonState,
        /// CancelButtonState and CheckButtonState true, and shows the progress bar only while
        /// updating.
        /// </summary>
        private void UpdateButtonState()
        {
            UpgradeButtonState = true;
            CancelButtonState = false;
            CheckButtonState = false;
            ProgressBar = false;
        }

        private void CheckForUpdatesButtonState()
        {
            UpgradeButtonState = false;
            CancelButtonState = false;
            CheckButtonState = true;
            ProgressBar = false;
        }

        private void UpdatingButtonStatus()
        {
            UpgradeButtonState = false;
            CancelButtonState = true;
            CheckButtonState = false;
            ProgressBar = true;
        }

        private void ProgressIndicatorOnProgressChanged(object sender, double e)
        {
            // Reports are fractions scaled to Maximum. For example, 0.42 becomes 42, which
            // switches to updating mode and sets Progress to 42, with any fraction truncated by
            // the cast. A report of 1.0 becomes 100, which is not below Maximum, so the button
            // returns to check mode.
            e *= Maximum;
            if (e < Maximum)
            {
                UpdatingButtonStatus();
                Progress = (int)e;
            }
            else
            {
                CheckForUpdatesButtonState();
            }
        }

        /// <summary>
        /// Any failure of the check is rethrown after the optional dialog, with the button mode
        /// left unchanged. On success, all modes are cleared and then exactly one of check or
        /// upgrade is set, depending on whether the server says an update is required.
        /// </summary>
        private async Task InitaliseUpdate(IGlobalAutoCorrectUpdater globalAutoCorrectUpdater, Func<Task> showdialog)
        {
            var updateRequired = false;
            try
            {
                updateRequired = await globalAutoCorrectUpdater.IsUpdateRequired();
            }
            catch (Exception)
            {
                //// Catch target is not specific as it could be more than one exception
                if (showdialog != null)
                {
                    await showdialog();
                }

                throw;
            }

            OnPropertyChanged("LatestVersion");
            UpgradeButtonState = false;
            CancelButtonState = false;
            CheckButtonState = false;
            progressBar = false;

            if (updateRequired == false)
            {
                CheckButtonState = true;
            }
            else
            {
                UpgradeButtonState = true;
            }

            OnPropertyChanged("CheckButtonState");
            OnPropertyChanged("UpgradeButtonState");
        }
    }
}
