using System;
using System.Windows.Input;
using MVVM;

namespace AutoCorrect.UI.ViewModels.SplashView
{
    /// <summary>
    /// Tells the user no licensed parent product was found; closing ends the program.
    /// </summary>
    internal class NoParentProductFoundViewModel : DialogViewModel
    {
        public NoParentProductFoundViewModel(Action closeAction, string errorMessage)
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
