using System.Windows;
using System.Windows.Input;
using MVVM;

namespace AutoCorrect.UI.ViewModels
{
    /// <summary>
    /// Content of the window that confirms a restored database.
    /// </summary>
    public class RestoreSuccessViewModel : ViewModel
    {
        public RestoreSuccessViewModel(Window window, FormatStringCommand message)
        {
            Message = message;
            CloseCommand = new DelegateCommand(_ => window.Close());
        }

        public FormatStringCommand Message { get; }

        public ICommand CloseCommand { get; }
    }
}
