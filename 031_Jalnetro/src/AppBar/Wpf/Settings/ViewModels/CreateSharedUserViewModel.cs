using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Jalnetro.ReadAndWrite.UI;

namespace Jalnetro.AppBar.Wpf.Settings.ViewModels
{
    /// <summary>
    /// View model for Create Shared User.
    /// </summary>
    public class CreateSharedUserViewModel : ObservableObject
    {
        /// <summary>
        /// Null until StartEditing runs, and the Name and Password getters dereference it, so
        /// StartEditing must be called before any binding reads them.
        /// </summary>
        private RW8.SharedUserItem sharedUserItem;
        private bool _isNew;
        private Dictionary<string, string> _validationErrors;
        private AdminSettingsViewModel _adminSettingsViewModel;

        /// <summary>
        /// The creator.
        /// </summary>
        /// <param name="adminSettingsViewModel">The admin settings view model.</param>
        public CreateSharedUserViewModel(AdminSettingsViewModel adminSettingsViewModel)
        {
            _adminSettingsViewModel = adminSettingsViewModel;
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name
        {
            get
            {
                return sharedUserItem.Name;
            }

            set
            {
                if (sharedUserItem.Name != value)
                {
                    sharedUserItem.Name = value;
                    ValidateName();
                    RaisePropertyChangedEvent("Name");
                }
            }
        }

        /// <summary>
        /// Gets or sets the password protection.
        /// </summary>
        public string SecurePassword
        {
            // Only bindings write this. On save, FinishEditing copies it into the item's password,
            // replacing whatever the Password setter stored.
            private get;

            set;
        }

        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        public string Password
        {
            get
            {
                return sharedUserItem.Password;
            }

            set
            {
                if (sharedUserItem.Password != value)
                {
                    sharedUserItem.Password = value;
                    RaisePropertyChangedEvent("Password");
                }
            }
        }

        /// <summary>
        /// Gets the string for the given column name.
        /// </summary>
        /// <param name="columnName">The column name.</param>
        /// <returns>The value.</returns>
        public string this[string columnName]
        {
            // Returns null when the column has no error. The dictionary is created in
            // StartEditing, so this indexer must not be read before that.
            get
            {
                if (_validationErrors.ContainsKey(columnName))
                {
                    return _validationErrors[columnName];
                }

                return null;
            }
        }

        /// <summary>
        /// Gets the error.
        /// </summary>
        public string Error
        {
            get { return null; }
        }

        /// <summary>
        /// Starts editing.
        /// </summary>
        /// <param name="isNew">Whether the user is new.</param>
        public void StartEditing(bool isNew)
        {
            if (isNew)
            {
                sharedUserItem = new RW8.SharedUserItem();
                // Only a new user gets an empty starting password. Editing an existing user starts
                // SecurePassword from the loaded password.
                SecurePassword = string.Empty;
                _isNew = true;
            }
            else
            {
                _isNew = false;
                SecurePassword = _adminSettingsViewModel.Password;
                sharedUserItem = new RW8.SharedUserItem()
                {
                    Name = _adminSettingsViewModel.Name,
                    Password = _adminSettingsViewModel.Password,
                };
            }

            _validationErrors = new Dictionary<string, string>();

            // A null property name tells bindings that every property changed, so they re-read
            // from the new item.
            RaisePropertyChangedEvent(null);
        }

        /// <summary>
        /// Signalling the editing of the user has finished.
        /// </summary>
        /// <param name="_save">Whether the user should be saved.</param>
        /// <param name="isNew">Whether the user is new.</param>
        public bool FinishEditing(bool _save, bool isNew)
        {
            if (_save)
            {
                // Validate again on save because a new user whose name was never typed has had no
                // validation yet, and would otherwise be saved with an empty name.
                ValidateName();
                if (_validationErrors.Count > 0)
                {
                    return false;
                }
                else
                {
                    sharedUserItem.Password = SecurePassword;

                    // The isNew argument decides between adding and updating; the _isNew field set
                    // in StartEditing plays no part here.
                    if (isNew)
                    {
                        _adminSettingsViewModel.AddUser(sharedUserItem);
                    }
                    else
                    {
                        _adminSettingsViewModel.Name = sharedUserItem.Name;
                        _adminSettingsViewModel.Password = sharedUserItem.Password;
                    }
                }
            }
            else
            {
                // Cancelling discards errors and the password but leaves the item as it is; the
                // next StartEditing replaces it.
                _validationErrors.Clear();
                SecurePassword = null;
                RaisePropertyChangedEvent(null);
            }

            return true;
        }

        /// <summary>
        /// Validates the name.
        /// </summary>
        public void ValidateName()
        {
            // A fresh dictionary each time means the name error is the only entry that can exist.
            _validationErrors = new Dictionary<string, string>();
            
            IsNameUnique();

            RaisePropertyChangedEvent(null);
        }

        private bool IsNameUnique()
        {
            if (_validationErrors.ContainsKey("Name"))
            {
                _validationErrors.Remove("Name");
            }

            if (string.IsNullOrEmpty(Name))
            {
                _validationErrors.Add("Name", "Please enter a name.");
                return false;
            }

            // A name counts as taken when a folder of that name exists under the user path, e.g.
            // UserPath "X" and name "ann" checks "X\ann". Because the Name setter validates, this
            // message box can appear on each change that matches an existing folder.
            if (Directory.Exists(NetworkApplicationSettings.Instance.Paths.UserPath + "\\" + Name))
            {
                _validationErrors.Add("Name", "This name already exists.");
                MessageBox.Show(Name + " already exists as a common windows user.", "Read&Write");
                return false;
            }

            return true;
        }
    }
}
