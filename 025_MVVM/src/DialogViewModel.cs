/*
 * View model for a dialog whose title setter raises change notification and whose cancel command
 * invokes the replaceable Close delegate.
 */
using System;
using System.Windows.Input;

namespace MVVM
{
    public class DialogViewModel : ViewModel
    {
        private FormatStringCommand title;

        public DialogViewModel()
        {
            // This no-op default lets CancelCommand run before a view assigns Close; the command
            // reads Close when executed, so later assignments take effect.
            Close = () => { };

            CancelCommand = new DelegateCommand(_ =>
            {
                Close();
            });
        }

        public FormatStringCommand Title { get => title; set { title = value; OnPropertyChanged(nameof(Title)); } }

        public Action Close { get; set; }
        
        public ICommand CancelCommand { get; private set; }
    }
}
