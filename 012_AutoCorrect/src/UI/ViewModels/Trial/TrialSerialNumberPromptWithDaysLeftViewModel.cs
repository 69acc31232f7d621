/*
 * Backs the trial reminder, which shows DaysLeft as given. Continuing the trial closes through the
 * dialog's own Close. Entering a serial launches the registration program and calls the caller's
 * close action only when the launch succeeds. A cancelled launch is swallowed and leaves the
 * dialog open.
 */
using AutoCorrect.UI.Utils;
using MVVM;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace AutoCorrect.UI.ViewModels.Trial
{
    internal class TrialSerialNumberPromptWithDaysLeftViewModel : DialogViewModel
    {
        private const int ERROR_CANCELLED = 1223;

        private readonly Action closeAction;

        public TrialSerialNumberPromptWithDaysLeftViewModel(int timeRemaining, Action closeAction)
        {
            if (closeAction == null)
            {
                throw new ArgumentNullException("closeAction");
            }

            this.closeAction = closeAction;
            this.DaysLeft = timeRemaining;
            this.EnterSerialCommand = new DelegateCommand(EnterSerialNumber);
            this.CloseCommand = new DelegateCommand(ContinueTrial);
        }

        private void ContinueTrial(object obj)
        {
            // Uses the base dialog Close rather than closeAction, so the caller's close action
            // does not run when the trial simply continues.
            Close();
        }

        private void EnterSerialNumber(object obj)
        {
            var uri = new Uri(Path.Combine(this.GetType()
                .Assembly.Location, "..\\AcRegister.exe"), UriKind.Absolute);
            try
            {
                Process.Start(uri.ToString());
                // Sits inside the try, so a cancelled or failed start skips the caller's close
                // action, unlike the expired-trial prompt, which closes after a cancel.
                closeAction();
            }
            catch (Win32Exception e)
            {
                if (!e.NativeErrorCode.Equals(ERROR_CANCELLED))
                {
                    throw;
                }
            }
        }

        public BitmapSource GetUacShield => Icon.UacShield();

        public int DaysLeft { get; }
        public ICommand EnterSerialCommand { get; set; }
        public ICommand CloseCommand { get; set; }
    }
}
