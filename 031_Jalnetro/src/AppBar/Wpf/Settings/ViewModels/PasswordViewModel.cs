/*
 * Holds the state of a password prompt: the entered text and a NoPassword flag, and only the flag
 * raises change notifications.
 */
using Jalnetro.ReadAndWrite.UI;

namespace Jalnetro.AppBar.Wpf.Settings.ViewModels
{
    public class PasswordViewModel : ObservableObject
    {
        private bool _noPassword;

        public string Text { get; set; }
        public bool NoPassword
        {
            get { return _noPassword; }
            set
            {
                if (_noPassword != value)
                {
                    _noPassword = value;

                    RaisePropertyChangedEvent("NoPassword");
                }
            }

        }
    }
}
