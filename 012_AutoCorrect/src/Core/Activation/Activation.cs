/*
 * Decides at startup whether the app may run and keeps its licence current. Activate reads the
 * serial from the registry and tests it against the digit checksum sets. Without a valid serial it
 * falls back to the install-date trial and shows a trial or expired prompt. With a valid serial it
 * sends a first activation when no ActivationDate setting exists, then a renewal. It also hooks
 * handlers onto the two timer-driven events of ISerialActivation, so retries and renewals carry on
 * later without further calls. A 409 reply at any stage shows an unauthorised dialog and then
 * closes the app.
 */
using GlobalAutoCorrect.Core.UserSettings;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using AutoCorrect.Core.Dto;
using AutoCorrect.Core.Logging;
using AutoCorrect.Resources;
using AutoCorrect.UI.ViewModels;
using AutoCorrect.UI.ViewModels.SplashView;
using AutoCorrect.UI.ViewModels.Trial;
using AutoCorrect.UI.MVVM;
using MVVM;

namespace AutoCorrect.Core.Activation
{
    class Activation : IActivation
    {
        private readonly IUserSettingsRepository userSettingsRepository;
        private readonly ISerialActivation serialActivation;
        private readonly IShowDialog shell;
        private ITrial trial;
        private readonly IRegistryValues userRegistry;
        /// <summary>
        /// Sets of expected checksum totals; a registry serial counts as valid if it matches any
        /// one set.
        /// </summary>
        private readonly List<ISerialCheckers> listOfserialNumberCheckers;
        private readonly ISerialNumberChecker serialNumberChecker;
        private readonly IVisualize visualize;
        /// <summary>
        /// Passed to every prompt view model and called after the unauthorised dialog completes.
        /// </summary>
        private readonly Action closeApplication;

        /// <summary>
        /// All nine dependencies are required; each null argument throws ArgumentNullException
        /// carrying the parameter name.
        /// </summary>
        public Activation(ISerialActivation serialActivation, IUserSettingsRepository userSettingsRepository, IShowDialog shell, ITrial trial, IRegistryValues userRegistry, List<ISerialCheckers> listOfserialNumberCheckers, ISerialNumberChecker serialNumberChecker, IVisualize visualize, Action closeApplication)
        {
            if (serialActivation == null)
            {
                throw new ArgumentNullException("serialActivation");
            }
            if (userSettingsRepository == null)
            {
                throw new ArgumentNullException("userSettingsRepository");
            }
            if (shell == null)
            {
                throw new ArgumentNullException("shell");
            }
            if (trial == null)
            {
                throw new ArgumentNullException("trial");
            }
            if (userRegistry == null)
            {
                throw new ArgumentNullException("userRegistry");
            }
            if (listOfserialNumberCheckers == null)
            {
                throw new ArgumentNullException("listOfserialNumberCheckers");
            }
            if (serialNumberChecker == null)
            {
                throw new ArgumentNullException("serialNumberChecker");
            }
            if (visualize == null)
            {
                throw new ArgumentNullException("visualize");
            }
            if (closeApplication == null)
            {
                throw new ArgumentNullException("closeApplication");
            }
            this.serialActivation = serialActivation;
            this.userSettingsRepository = userSettingsRepository;
            this.shell = shell;
            this.trial = trial;
            this.userRegistry = userRegistry;
            this.listOfserialNumberCheckers = listOfserialNumberCheckers;
            this.serialNumberChecker = serialNumberChecker;
            this.visualize = visualize;
            this.closeApplication = closeApplication;
        }

        /// <summary>
        ///     Check activation status and if not activate this computer, and if not licensed start periodic renew call
        /// </summary>
        public async Task Activate(bool silentTrial = false)
        {
            bool validSerial;

            // The serial comes back even when it fails the checksum; validSerial stays false for a
            // null or empty registry value, which is never checked.
            var serial = CheckValidityOfSerialInRegistry(out validSerial);

            if (!validSerial || String.IsNullOrWhiteSpace(serial))
            {
                LogProvider.Log(LogLevel.Verbose, "[Activation] serial is false, null, or whitespace", "Activation", "Check", "Activate");

                // Reached only without a usable serial; an absent InstallDate value throws from
                // RegistryInstallDateTime, so the caller gets an exception instead of a prompt.
                DateTime installDate = RegistryInstallDateTime();

                int daysLeft;

                if (trial.CheckInTrial(installDate, out daysLeft))
                {
                    LogProvider.Log(LogLevel.Verbose, $"[Activation] In trial with {daysLeft}, exiting", "Activation", "Check", "Activate");

                    // silentTrial hides only the days-left prompt; once the trial is over a dialog
                    // is shown in both modes, the silent variant when silentTrial is set.
                    if (!silentTrial)
                    {
                        visualize.ShowModalDialog(new TrialSerialNumberPromptWithDaysLeftViewModel(daysLeft, closeApplication));
                    }

                    // Returning here skips activation and renewal, so no timer events are
                    // subscribed while running on a trial.
                    return;
                }

                if (!silentTrial)
                {
                    LogProvider.Log(LogLevel.Verbose, "[Activation] Exiting - noserialnotrial", "Activation", "Check", "Activate");

                    visualize.ShowModalDialog(new TrialSerialNumberPromptWhenExpiredViewModel(closeApplication));
                }
                else
                {
                    LogProvider.Log(LogLevel.Verbose, "[Activation] Exiting - silent noserialnotrial", "Activation", "Check", "Activate");

                    visualize.ShowModalDialog(new SilentTrialSerialNumberPromptWhenExpiredViewModel(closeApplication));
                }

                return;
            }

            var activationDateTime = "";

            // SerialNumberActivation writes ActivationDate only after a 200 or 201 activation
            // reply, so its absence means no first activation has succeeded yet.
            if (!userSettingsRepository.TryGet(UserSettingKeys.ActivationDate, out activationDateTime))
            {
                await ActivateProduct();
            }

            await RenewProduct();
        }

        public void InvalidLicenseType(string errorMsg)
        {
            visualize.ShowModalDialog(new InvalidLicenseTypeToRunRwAutoCorrectViewModel(closeApplication, errorMsg));
        }

        public void NoParentProductFound(string errorMsg)
        {
            visualize.ShowModalDialog(new NoParentProductFoundViewModel(closeApplication, errorMsg));
        }

        /// <summary>
        /// Returns the raw registry value together with the checksum result, so Activate can test
        /// both emptiness and validity.
        /// </summary>
        private string CheckValidityOfSerialInRegistry(out bool validSerial)
        {
            var serial = userRegistry.GetValue(RegistryValue.Serial);

            validSerial = false;

            if (!string.IsNullOrEmpty(serial))
            {
                validSerial = CheckSerialNumber(serial);
            }

            return serial;
        }

        /// <summary>
        /// Same test as the start of Activate without returning the serial: true only when a
        /// non-empty registry serial matches one of the checker sets.
        /// </summary>
        public bool CheckSerialNumberExists()
        {
            var serial = userRegistry.GetValue(RegistryValue.Serial);

            if (!string.IsNullOrEmpty(serial))
            {
                return CheckSerialNumber(serial);
            }

            return false;
        }

        private DateTime RegistryInstallDateTime()
        {
            var installDate = userRegistry.GetValue(RegistryValue.InstallDate);

            if (installDate == null)
            {
                throw new System.ArgumentNullException("installDate");
            }

            // The value must be exactly eight digits in year, month, day order; any other text
            // makes ParseExact throw FormatException.
            return DateTime.ParseExact(installDate, "yyyyMMdd", CultureInfo.CurrentCulture);
        }

        private bool CheckSerialNumber(string serialNumber)
        {
            return serialNumberChecker.CheckSerialNumberMatchedChecksum(listOfserialNumberCheckers, serialNumber);
        }

        private async Task RenewProduct()
        {
            // TryRenew returns null when no RenewalDate setting exists; every null-conditional
            // test below is then false, so only the weekly subscription happens.
            var renewActivation = await serialActivation.TryRenew();

            if (renewActivation?.StatusCode == 409)
            {
                await ShowUnautherisedDialog(shell, renewActivation.Message);
            }
            else
            {
                // Status 0 with Invalid is what a default GacActivationResponse holds, for example
                // when the renew request threw and was swallowed; the hourly short event then
                // drives retries.
                if ((renewActivation?.StatusCode == 0) && (renewActivation?.State == ActivationState.Invalid))
                {
                    serialActivation.ShortTryAuthenticateEvent += ShortRenewAuthenticateEvent;
                }
            }


            // Subscribed whatever the reply, so the weekly timer always leads to a renewal attempt
            // in RenewAuthenticateEvent.
            serialActivation.LongAuthenticateEvent += RenewAuthenticateEvent;
        }

        /// <summary>
        /// Runs on each hourly tick, retrying renewal and unsubscribing itself after a 200 or 201
        /// so the retries stop; any other code leaves it subscribed. As an async void handler, an
        /// exception escaping it is not returned to the code raising the event.
        /// </summary>
        private async void ShortRenewAuthenticateEvent(object sender, bool b)
        {
            var renewActivation = await serialActivation.TryRenew();

            if (renewActivation?.StatusCode == 409)
            {
                await ShowUnautherisedDialog(shell, renewActivation.Message);
            }
            else if ((renewActivation?.StatusCode == 200) || (renewActivation?.StatusCode == 201))
            {
                serialActivation.ShortTryAuthenticateEvent -= ShortRenewAuthenticateEvent;
            }
        }

        /// <summary>
        /// Runs when the weekly timer fires. A failed call with the default status 0 switches to
        /// hourly retries, while 200 or 201 moves the renewal date forward and reschedules the
        /// weekly timer.
        /// </summary>
        private async void RenewAuthenticateEvent(object sender, bool b)
        {
            var renewActivation = await serialActivation.TryRenew();

            if (renewActivation?.StatusCode == 409)
            {
                await ShowUnautherisedDialog(shell, renewActivation.Message);
            }
            else if ((renewActivation?.StatusCode == 0) && (renewActivation?.State == ActivationState.Invalid))
            {
                serialActivation.ShortTryAuthenticateEvent += ShortRenewAuthenticateEvent;
            }

            else if ((renewActivation?.StatusCode == 200) || (renewActivation?.StatusCode == 201))
            {
                serialActivation.SetRenewDateTime();
            }
        }

        /// <summary>
        ///     Sends the first Activation request
        /// </summary>
        private async Task ActivateProduct()
        {
            var activation = await serialActivation.TryActivate();

            if (activation?.StatusCode == 409)
            {
                await ShowUnautherisedDialog(shell, activation.Message);
                return;
            }

            // Any reply other than 200 or 201, including the default status 0 after a failed
            // request, hooks the hourly retry handler; the 409 case has already returned.
            if ((activation?.StatusCode != 200) && (activation?.StatusCode != 201))
            {
                serialActivation.ShortTryAuthenticateEvent += ActivationTryAuthenticateEvent;
            }
        }

        /// <summary>
        /// Hourly retry of the first activation, repeated on every tick until a 200 or 201 reply
        /// unsubscribes it; a 409 shows the dialog and closes the app.
        /// </summary>
        private async void ActivationTryAuthenticateEvent(object sender, bool b)
        {
            var activation = await serialActivation.TryActivate();

            if (activation?.StatusCode == 409)
            {
                await ShowUnautherisedDialog(shell, activation.Message);
                return;
            }

            if ((activation?.StatusCode == 200) || (activation?.StatusCode == 201))
            {
                serialActivation.ShortTryAuthenticateEvent -= ActivationTryAuthenticateEvent;
                return;
            }
        }

        private async Task ShowUnautherisedDialog(IShowDialog shell, string message)
        {
            // The dialog offers two actions: the first tries to launch the registration program
            // and the second does nothing. Closing follows in both cases once the dialog task
            // completes.
            await shell.ShowDialog(ResourceFormatStringCommands.ClientActivationHeader(),
                                                                     new FormatStringCommand(message),
                                                                       new DialogAction(ResourceFormatStringCommands.ClientActivationEnterSerial(), () =>
                                                                       {
                                                                           // The assembly location is a file path, so the ".."
                                                                           // segment, collapsed by Uri, points to
                                                                           // AcRegister.exe in the same folder as the assembly.
                                                                           var uri = new Uri(Path.Combine(GetType().Assembly.Location, "..\\AcRegister.exe"), UriKind.Absolute);
                                                                           try
                                                                           {
                                                                               // A launch failure reported as Win32Exception, such
                                                                               // as a missing executable, is ignored and the dialog
                                                                               // flow continues.
                                                                               Process.Start(uri.ToString());
                                                                           }
                                                                           catch (System.ComponentModel.Win32Exception)
                                                                           {
                                                                           }
                                                                       }),
                                                                        new DialogAction(ResourceFormatStringCommands.ClientActivationCloseButton(), () => { }));
            // Runs after the dialog, so the app closes even when the user chose to enter a serial.
            closeApplication();
        }
    }
}
