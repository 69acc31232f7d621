/*
 * Dialog view model shown when the trial has expired, offering either product-code entry or, when
 * other products are found installed, starting one of them to activate the licence. The message is
 * built once in the constructor from two folder searches under the 32-bit Program Files folder.
 * EnterSerialCommand launches a registration program beside the assembly and then closes the
 * dialog through the supplied action, which CloseCommand also runs.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using AutoCorrect.UI.Utils;
using AutoCorrect.Utils;
using MVVM;

namespace AutoCorrect.UI.ViewModels.Trial
{
    class SilentTrialSerialNumberPromptWhenExpiredViewModel : DialogViewModel
    {
        private readonly Action closeAction;

        public SilentTrialSerialNumberPromptWhenExpiredViewModel(Action closeAction)
        {
            if (closeAction == null)
            {
                throw new ArgumentNullException(nameof(closeAction));
            }

            this.closeAction = closeAction;
            this.CloseCommand = new DelegateCommand(_ => closeAction());
            this.EnterSerialCommand = new DelegateCommand(this.EnterSerial);
            this.DisplayMessage = this.GetDisplayMessage();
        }

        public string DisplayMessage { get; set; }

        private string GetDisplayMessage()
        {
            string products = string.Empty;

            if (this.CheckReadWriteInstalled())
            {
                products += " Read & Write or";
            }

            if (this.CheckTalsatecReadInstalled())
            {
                products += " Talsatec Read or";
            }

            // Each detected product was appended as " <name> or", and TrimEnd removes the trailing
            // run of spaces, 'o' and 'r' characters. For example, " A or B or" becomes " A or B",
            // and with no products the string stays empty.
            products = products.TrimEnd(new char[] { ' ', 'o', 'r' });

            string message = "To continue using AutoCorrect, please either enter a valid product code" + Environment.NewLine;

            // With no product found, the message is only the product-code sentence, ending in a
            // newline.
            if (products.Length > 0)
            {
                message = message + "or" + Environment.NewLine + "Start" + products + " to activate the license";
            }

            return message;
        }

        private void EnterSerial(object obj)
        {
            // As in the help command, ".." steps from the assembly file up to its folder, and the
            // Uri collapses that segment.
            var productLocation = new Uri(Path.Combine(this.GetType().Assembly.Location, @"..\AcRegister.exe"), UriKind.Absolute);
            try
            {
                Process.Start(productLocation.ToString());
            }
            catch (Win32Exception startError)
            {
                // A start the user cancelled, the error the constant names ErrorCancelled, is
                // swallowed so the dialog still closes; any other start error is rethrown and the
                // dialog stays open.
                const int ErrorCancelled = 1223;

                if (!startError.NativeErrorCode.Equals(ErrorCancelled))
                {
                    throw startError;
                }
            }
            this.closeAction();
        }

        public BitmapSource GetUacShield => Icon.UacShield();
        public ICommand EnterSerialCommand { get; set; }
        public ICommand CloseCommand { get; set; }

        private bool CheckTalsatecReadInstalled()
        {
            try
            {
                // Any exception, such as a missing parent folder, counts as not installed, as does
                // finding no subfolder whose name matches the wildcard prefix.
                if (Directory.GetDirectories(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + @"\Talsatec Software", @"TalsatecRead*").Length == 0)
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        private bool CheckReadWriteInstalled()
        {
            try
            {
                if (Directory.GetDirectories(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + @"\Jalnetro", @"Read And Write*").Length == 0)
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }
    }
}
