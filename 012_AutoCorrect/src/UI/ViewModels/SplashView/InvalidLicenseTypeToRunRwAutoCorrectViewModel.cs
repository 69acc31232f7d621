using System;
using System.Windows.Input;
using MVVM;

namespace AutoCorrect.UI.ViewModels.SplashView
{
    /// <summary>
    /// Tells the user their licence type does not cover this program; closing ends the program.
    /// </summary>
    internal class InvalidLicenseTypeToRunRwAutoCorrectViewModel : DialogViewModel
    {
        public InvalidLicenseTypeToRunRwAutoCorrectViewModel(Action closeAction, string errorMessage)
        {
            if (closeAction == null)
            {
                throw new ArgumentNullException(nameof(closeAction));
            }

            ErrorMessage = errorMessage;
            CloseCommand = new DelegateCommand(_ => closeAction());
        }

        public string ErrorMessage { get; }

        public ICommand CloseCommand { get; }
    }
}
