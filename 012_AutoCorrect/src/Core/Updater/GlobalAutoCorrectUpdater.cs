/*
 * Checks the update server for a newer build, asks the user, downloads the installer to a temp
 * file, verifies its certificate and runs it. Each Update call runs IsUpdateRequired first,
 * because that method caches the server version in latestServerVersion, which Update then stores
 * as LastPromptedVersion and LatestVersion. Outcomes come back as an UpdateResult with a retry
 * severity, except that a declined prompt or a cancelled download throws
 * OperationCanceledException.
 */
using GlobalAutoCorrect.Core.UserSettings;
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using AutoCorrect.Core.Logging;
using AutoCorrect.Core.Certificate;
using AutoCorrect.Core.SystemInformation;
using System.Windows;
using AutoCorrect.Resources;
using MVVM;

namespace AutoCorrect.Core.Updater
{
    internal class GlobalAutoCorrectUpdater : IGlobalAutoCorrectUpdater
    {
        private readonly ISoftwareUpgradeRepository softwareUpgradeRepository;
        private readonly IObservableUserSettingsRepository userSettingsRepository;
        private readonly string msiDownloadPath;
        private readonly Progress<double> progressIndicator;
        private readonly ICertificateVerification certificateVerification;
        private readonly IAssemblyInformation assemblyInformation;
        private string latestServerVersion;

        /// <summary>
        /// The short constructor supplies the default certificate checker and assembly version
        /// reader.
        /// </summary>
        public GlobalAutoCorrectUpdater(ISoftwareUpgradeRepository softwareUpgradeRepository, IObservableUserSettingsRepository userSettingsRepository, Progress<double> progressIndicator)
            : this(softwareUpgradeRepository, userSettingsRepository, progressIndicator, new CertificateVerification(), new AssemblyInformation())
        {
        }

        public GlobalAutoCorrectUpdater(ISoftwareUpgradeRepository softwareUpgradeRepository, IObservableUserSettingsRepository userSettingsRepository, Progress<double> progressIndicator
            , ICertificateVerification certificateVerification, IAssemblyInformation assemblyInformation)
        {
            if (softwareUpgradeRepository == null) throw new ArgumentNullException(nameof(softwareUpgradeRepository));
            if (userSettingsRepository == null) throw new ArgumentNullException(nameof(userSettingsRepository));
            if (progressIndicator == null) throw new ArgumentNullException(nameof(progressIndicator));
            if (certificateVerification == null) throw new ArgumentNullException(nameof(certificateVerification));
            if (assemblyInformation == null) throw new ArgumentNullException(nameof(assemblyInformation));
            this.softwareUpgradeRepository = softwareUpgradeRepository;
            this.userSettingsRepository = userSettingsRepository;
            this.progressIndicator = progressIndicator;
            this.certificateVerification = certificateVerification;
            this.assemblyInformation = assemblyInformation;
        }

        /// <summary>
        /// The default action starts the downloaded installer and then shuts the WPF application
        /// down with exit code 0.
        /// </summary>
        public async Task<UpdateResult> Update(Func<Task<bool>> confirmInstallation, CancellationToken ct)
        {
            return await Update(confirmInstallation, ct, downloadPath =>
            {
                Process.Start(downloadPath);
                Application.Current.Shutdown(0);
            }).ConfigureAwait(false);
        }

        public async Task<UpdateResult> Update(Func<Task<bool>> confirmInstallation, CancellationToken ct, Action<string> runProcess)
        {
            try
            {
                // A false answer, including an unparseable server version, ends here with a
                // successful UpdateResult, so "nothing to do" and "updated" look the same to the
                // caller.
                var isUpdateRequired = await IsUpdateRequired();
                if (!isUpdateRequired)
                {
                    return new UpdateResult();
                }
            }
            catch (ServerVersionException e)
            {
                // A ServerVersionException means the server answer was blank or the request
                // failed; the caller is told to retry daily.
                LogProvider.Log(LogLevel.Error, "Error retrieving server version! - " + e.Message, "Update", "ServerVersion");
                return new UpdateResult(ResourceFormatStringCommands.UpdateErrorRetrivingServerVersion(), RetrySeverity.Daily);
            }

            // The version is recorded as prompted before the user answers, so it stays recorded
            // even when they decline.
            userSettingsRepository.Set(UserSettingKeys.LastPromptedVersion, latestServerVersion);
            // Declining is signalled by throwing, not by an UpdateResult.
            if (!await confirmInstallation())
                throw new OperationCanceledException();

            // GetRandomFileName gives a name such as x1y2z3w4.abc; dropping its extension and
            // adding .exe yields GACx1y2z3w4.exe in the temp folder, a fresh file for each
            // attempt.
            var downloadPath =
                Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension("GAC" + Path.GetRandomFileName()) + ".exe");
            try
            {
                await DownloadMsi(downloadPath, ct);
            }
            catch (OperationCanceledException)
            {
                // DownloadMsi has already deleted the partial file, and TryDelete tolerates a
                // missing file, so calling it again does no harm before the cancellation is
                // rethrown.
                LogProvider.Log(LogLevel.Error, "Error downloading update msi - cancelled by user", "Update", "download");
                TryDelete(downloadPath);
                throw;
            }
            catch (Exception e)
            {
                // Other download errors give an hourly retry result.
                LogProvider.Log(LogLevel.Error, "Error downloading update msi - " + e.Message, "Update", "download");
                return new UpdateResult(ResourceFormatStringCommands.UpdateErrorDownloadingLatestVersion(), RetrySeverity.Hourly);
            }

            // latestServerVersion is normally set by IsUpdateRequired; it is fetched again only if
            // it is still blank.
            if (string.IsNullOrWhiteSpace(latestServerVersion))
            {
                latestServerVersion = await softwareUpgradeRepository.GetLatestVersion();
            }

            userSettingsRepository.Set(UserSettingKeys.LatestVersion, latestServerVersion);
            // Only a file whose certificate passes is run; otherwise the file is removed.
            var certificateVerified = certificateVerification.CheckCertificateOnMsi(downloadPath);

            if (certificateVerified)
            {
                try
                {
                    runProcess.Invoke(downloadPath);
                }
                catch (Exception)
                {
                    // A failure to start the installer deletes it and asks for an hourly retry.
                    TryDelete(downloadPath);
                    return new UpdateResult(ResourceFormatStringCommands.UpdateErrorWhileRunningNewMsi(), RetrySeverity.Hourly);
                }

                return new UpdateResult();
            }

            // A file that fails verification is deleted and the caller is told to retry daily.
            LogProvider.Log(LogLevel.Error, "Downloaded update could not be verified! Removing. Filename: " + downloadPath, "Update", "Rollback");
            TryDelete(downloadPath);
            return new UpdateResult(ResourceFormatStringCommands.UpdateErrorCertificateVerification(), RetrySeverity.Daily);
        }

        /// <summary>
        /// File.OpenWrite creates the file or writes over the start of an existing one. The using
        /// block closes the stream before the catch runs, so TryDelete does not hit a file this
        /// method still holds open.
        /// </summary>
        public async Task DownloadMsi(string downloadFilename, CancellationToken ct)
        {
            try
            {
                using (var downloadTarget = File.OpenWrite(downloadFilename))
                {
                    await softwareUpgradeRepository.DownloadLatestVersion(downloadTarget, progressIndicator, ct).ConfigureAwait(false);
                }
            }
            catch (OperationCanceledException)
            {
                TryDelete(downloadFilename);
                throw;
            }
        }

        /// <summary>
        /// Removal is best effort: a missing file returns early, and any exception, such as from a
        /// locked file, is swallowed.
        /// </summary>
        private static void TryDelete(string downloadFilename)
        {
            try
            {
                if (!File.Exists(downloadFilename))
                    return;
                File.Delete(downloadFilename);
            }
            catch (Exception)
            {
                // noop
            }
        }

        public async Task<bool> IsUpdateRequired()
        {
            var usersVersionNumber = assemblyInformation.VersionNumber();
            var serverVersion =
                await softwareUpgradeRepository.GetLatestVersion();

            if (string.IsNullOrWhiteSpace(serverVersion)) throw new ServerVersionException();

            if (!Version.TryParse(serverVersion, out Version versionNumber))
            {
                return false;
            }

            userSettingsRepository.Set(UserSettingKeys.LatestVersion, serverVersion);
            latestServerVersion = serverVersion;

            var updateAvailable = new Version(usersVersionNumber);
            return versionNumber.CompareTo(updateAvailable) > 0;
        }
    }

    /// <summary>
    /// The parameterless constructor means success, with no error message and a null retry
    /// severity; the other constructor marks a failure.
    /// </summary>
    public class UpdateResult
    {
        public UpdateResult()
        {
            WasSuccesful = true;
        }
        
        public UpdateResult(FormatStringCommand errorMessage, RetrySeverity errorRetrySeverity)
        {
            ErrorMessage = errorMessage;
            ErrorRetrySeverity = errorRetrySeverity;
            WasSuccesful = false;
        }
        public FormatStringCommand ErrorMessage { get; set; }

        public bool WasSuccesful { get; set; }
        public RetrySeverity? ErrorRetrySeverity { get; set; }
    }

    /// <summary>
    /// Signals that the latest version could not be read from the server; Update turns it into a
    /// daily retry result.
    /// </summary>
    class ServerVersionException : Exception
    {
        public ServerVersionException()
        {
        }
    }
}
