/*
 * Decides whether an administrator password is needed and checks the typed Password against a
 * stored encrypted one. All checks read the shared NetworkApplicationSettings.Instance.UserSet.
 * LoadAdminPasswordWindow shows a modal window, bound to a view model, where the user fills in
 * Password. VerifyPassword then decrypts either UserPassword or the administrator entry's password
 * with PassPhrase and compares it to Password. A mismatch sets Message for the window to show, and
 * an exception during a check yields false.
 */
using System;
using System.ComponentModel;
using System.Windows;

namespace Jalnetro.AppBar.Wpf.Settings.ViewModels
{
    public class AdminPasswordViewModel : Jalnetro.ReadAndWrite.UI.ObservableObject, INotifyPropertyChanged
    {
        /// <summary>
        /// ToLower makes the match case-insensitive, so "Administrator" and "ADMINISTRATOR" both
        /// count; an empty user list gives false.
        /// </summary>
        public bool DoesAdminAccountExist()
        {

            foreach (UserItem item in NetworkApplicationSettings.Instance.UserSet.Items)
            {
                if (item.UserName.ToLower() == "administrator")
                {
                    return true;
                }
            }
            return false;
        }

        public bool DoesAdminPasswordExist()
        {
            try
            {
                // A stored value is written straight to the backing field, so Password is
                // pre-filled without a change notification; any exception while reading the
                // settings gives false.
                if (!string.IsNullOrEmpty(NetworkApplicationSettings.Instance.UserSet.AdminSettingsWindow))
                {
                    _Password = NetworkApplicationSettings.Instance.UserSet.AdminSettingsWindow;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// ShowDialog blocks until the window closes; the result then depends only on whether the
        /// given view model holds a non-empty Password, and Close is called only on that path.
        /// </summary>
        public bool LoadAdminPasswordWindow(AdminPasswordViewModel _viewModel)
        {
            var windowToLaunch = new Jalnetro.ReadAndWrite.UI.Settings.Windows.AdminSettings.AdminPasswordWindow();
            windowToLaunch.DataContext = _viewModel;
            windowToLaunch.ShowDialog();
            if (string.IsNullOrEmpty(_viewModel.Password)) { return false; }
            windowToLaunch.Close();
            return true;
        }
        /// <summary>
        /// A non-empty UserPassword selects that encrypted value; at its default empty string, the
        /// administrator user's stored password is checked instead.
        /// </summary>
        public bool VerifyPassword()
        {
            if (!string.IsNullOrEmpty(UserPassword))
            {
                return VerifyUserPassword();
            }
            else
            {
                return VerifyAdminPassword();
            }
        }
        public bool VerifyUserPassword()
        {
            bool result = false;
            try
            {
                // CompareTo returning 0 means the decrypted text equals Password; a decryption
                // exception is swallowed, leaving result false and Message unchanged.
                string passOnLaunch = CommonControls.Encryption.Decrypt(UserPassword, PassPhrase);
                if (passOnLaunch.CompareTo(Password) == 0)
                {
                    result = true;
                }
                else
                {
                    Message = "Sorry, we didn't recognise the login details, please try again.";
                }
            }
            catch (Exception ex)
            {
            }
            return result;
        }
        public bool VerifyAdminPassword()
        {
            bool result = false;
            try
            {
                // Stops at the first user whose lowercased name is "administrator"; with no such
                // user, result stays false and Message is untouched.
                for (int i = 0; i < NetworkApplicationSettings.Instance.UserSet.Items.Length; i++)
                {
                    if (NetworkApplicationSettings.Instance.UserSet.Items[i].UserName.ToLower().CompareTo("administrator") == 0)
                    {
                        string passOnLaunch = CommonControls.Encryption.Decrypt(NetworkApplicationSettings.Instance.UserSet.Items[i].Password, PassPhrase);
                        if (passOnLaunch.CompareTo(Password) == 0)
                        {
                            result = true;
                        }
                        else
                        {
                            Message = "Sorry, we didn't recognise the login details, please try again.";
                        }
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
            }
            return result;
        }
        #region Properties 
        /// <summary>
        /// Key passed to CommonControls.Encryption.Decrypt by both verification methods.
        /// </summary>
        private static readonly string PassPhrase = "PASSPHRASE_PLACEHOLDER";
        public bool CreateAdminAcccount
        {
            get
            {
                return _CreateAdminAcccount;
            }
            set
            {
                if (_CreateAdminAcccount != value)
                {
                    _CreateAdminAcccount = value;
                }
            }
        }
        private bool _CreateAdminAcccount;
        public bool ShowPasswordOnly
        {
            get
            {
                return _ShowPasswordOnly;
            }
            set
            {
                if (_ShowPasswordOnly != value)
                {
                    _ShowPasswordOnly = value;
                }
            }
        }
        private bool _ShowPasswordOnly;
        /// <summary>
        /// Starts empty, so LoadAdminPasswordWindow reports false if the window closes with nothing
        /// entered.
        /// </summary>
        private string _Password = "";
        public string Password
        {
            get
            {
                return _Password;
            }
            set
            {
                if (_Password != value)
                {
                    _Password = value;
                    NotifyPropertyChanged("Password");
                }
            }
        }
        private string _Message = "";
        public string Message
        {
            get { return _Message; }
            set
            {
                if (_Message != value)
                {
                    _Message = value;
                    NotifyPropertyChanged("Message");
                }
            }
        }

        /// <summary>
        /// Holds an encrypted value, since VerifyUserPassword decrypts it before comparing.
        /// </summary>
        public string UserPassword = "";

        #endregion

        #region Events
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
        #region FUNCTIONS
        /// <summary>
        /// Raises this class's own PropertyChanged event; nothing happens when no handler is
        /// attached.
        /// </summary>
        public void NotifyPropertyChanged(String propName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }
        #endregion
    }
}
