/*
 * Represents one user row in the exam-mode user list: name, path, type, licence state, exam
 * configuration text, and start and end dates. Each value is stored locally, with a change notice
 * raised only when it differs. Selecting or deselecting the row also calls back into the owning
 * IExamUsers so it can recount selected users. The owner is passed to the constructor and must not
 * be null, since the UserSelected setter calls it on every change.
 */
using Jalnetro.ReadAndWrite.UI;

namespace Jalnetro.AppBar.Wpf.Settings.ViewModels
{
    public class UserInfo : ObservableObject
    {
        /// <summary>
        /// The user's licence state. New rows start as Unlicenced until it is set.
        /// </summary>
        public enum Licence_State
        {
            Licenced,
            Unlicenced,
            Freemium
        }

        private const string UserNamePropertyName = "UserName";

        private const string UserPathPropertyName = "UserPath";

        private const string UserTypePropertyName = "UserType";

        private const string LicenceStatePropertyName = "LicenceState";

        private const string UserSelectedPropertyName = "UserSelected";
        private const string SelectedUserCountPropertyName = "SelectedUserCount";


        private const string ExamModeConfiguredPropertyName = "ExamModeConfigured";

        private const string StartDatePropertyName = "StartDate";

        private const string EndDatePropertyName = "EndDate";
        /// <summary>
        /// Starts false, so a new row counts as unselected and no callback happens until the first
        /// change to true.
        /// </summary>
        private bool _userSelected;

        private IExamUsers _adminSettingsViewModel;

        /// <summary>
        /// Keeps the owner for the selection callback; nothing else in the class uses it.
        /// </summary>
        public UserInfo(IExamUsers adminSettingsViewModel)
        {
            _adminSettingsViewModel = adminSettingsViewModel;
        }

        private string _userName = string.Empty;

        private Licence_State _licenceState = Licence_State.Unlicenced;

        private string _userPath = string.Empty;

        private string _userType = string.Empty;

        private string _usersHeader = string.Empty;

        private string _examModeConfigured = string.Empty;

        private string _startDate = string.Empty;
        private string _endDate = string.Empty;

        public string UserName
        {
            get
            {
                return _userName;
            }
            set
            {
                if (_userName != value)
                {
                    _userName = value;
                    RaisePropertyChangedEvent(UserNamePropertyName);
                }
            }
        }

        public Licence_State LicenceState
        {
            get
            {
                return _licenceState;
            }
            set
            {
                if (_licenceState != value)
                {
                    _licenceState = value;
                    RaisePropertyChangedEvent(LicenceStatePropertyName);
                }
            }
        }

        public string UserPath
        {
            get
            {
                return _userPath;
            }
            set
            {
                if (_userPath != value)
                {
                    _userPath = value;
                    RaisePropertyChangedEvent(UserPathPropertyName);
                }
            }
        }

        public string UserType
        {
            get
            {
                return _userType;
            }
            set
            {
                if (_userType != value)
                {
                    _userType = value;
                    RaisePropertyChangedEvent(UserTypePropertyName);
                }
            }
        }

        public bool UserSelected
        {
            get
            {
                return _userSelected;
            }
            set
            {
                if (_userSelected != value)
                {
                    // The field is updated before the owner is called, so a recount that reads
                    // UserSelected on each row sees the new value.
                    _userSelected = value;
                    RaisePropertyChangedEvent(UserSelectedPropertyName);
                    _adminSettingsViewModel.UpdateSelectedExamUserCount();
                }
            }
        }

        public string ExamModeConfigured
        {
            get { return _examModeConfigured; }
            set
            {
                if (_examModeConfigured != value)
                {
                    _examModeConfigured = value;
                    RaisePropertyChangedEvent(ExamModeConfiguredPropertyName);
                }
            }
        }
        /// <summary>
        /// Dates are kept as plain strings and compared as text. No parsing or range check is made,
        /// so any text is accepted, including an end date before the start.
        /// </summary>
        public string StartDate
        {
            get { return _startDate; }
            set
            {
                if (_startDate != value)
                {
                    _startDate = value;
                    RaisePropertyChangedEvent(StartDatePropertyName);
                }
            }
        }

        public string EndDate
        {
            get { return _endDate; }
            set
            {
                if (_endDate != value)
                {
                    _endDate = value;
                    RaisePropertyChangedEvent(EndDatePropertyName);
                }
            }
        }
    }
}
