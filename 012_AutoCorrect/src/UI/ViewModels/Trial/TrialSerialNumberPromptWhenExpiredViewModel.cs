/*
 * Backs the dialog shown when the trial has ended. One command closes through the caller's action.
 * The other launches the registration program and then closes the same way. A cancelled launch
 * still closes the dialog, and any other launch failure is rethrown.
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
    internal class TrialSerialNumberPromptWhenExpiredViewModel : DialogViewModel
    {
        /// <summary>
        /// Win32 code for an operation cancelled by the user, such as a declined elevation prompt.
        /// </summary>
        private const int ERROR_CANCELLED = 1223;

        private readonly Action closeAction;

        public TrialSerialNumberPromptWhenExpiredViewModel(Action closeAction)
        {
            if (closeAction == null)
            {
                throw new ArgumentNullException("closeAction");
            }

            this.closeAction = closeAction;
            this.CloseCommand = new DelegateCommand(_ => closeAction());
            this.EnterSerialCommand = new DelegateCommand(EnterSerial);
        }

        private void EnterSerial(object obj)
        {
            // Combining the assembly's file path with "..\\AcRegister.exe" and building a Uri
            // resolves the ".." segment, so the program is looked up in the folder that holds the
            // assembly.
            var uri = new Uri(Path.Combine(this.GetType()
                .Assembly.Location, "..\\AcRegister.exe"), UriKind.Absolute);
            try
            {
                Process.Start(uri.ToString());
            }
            catch (Win32Exception e)
            {
                if (!e.NativeErrorCode.Equals(ERROR_CANCELLED))
                {
                    throw;
                }
            }

            // Reached after a successful start or a cancelled one; a rethrown error skips it.
            closeAction();
        }

        public BitmapSource GetUacShield => Icon.UacShield();
        public ICommand EnterSerialCommand { get; set; }

        public ICommand CloseCommand { get; set; }
    }
}
