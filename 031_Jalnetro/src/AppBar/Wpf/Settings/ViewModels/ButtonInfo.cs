/*
 * Describes one toolbar button for the settings page: its icon, internal name, localized label,
 * icon key, on/off status and index. Most setters only store the value and notify. Changing
 * ButtonStatus also writes a thButton built from the current fields back to the AppBar settings.
 * Outside exam and lockdown modes it refreshes the feature switcher, and it sends analytics when
 * the change comes through a method named InvokeMethod. Because the thButton is built from
 * whatever the fields hold at that moment, the name, icon name and index must be set before
 * ButtonStatus.
 */
using System.Diagnostics;
using Jalnetro.ReadAndWrite.UI;
using Jalnetro.ReadAndWrite.Licensing;
using RW8;

namespace Jalnetro.AppBar.Wpf.Settings.ViewModels
{
    public class ButtonInfo : ObservableObject
    {
        private const string ButtonIconPropertyName = "ButtonIcon";

        private const string ButtonNamePropertyName = "ButtonName";

        private const string ButtonUINamePropertyName = "ButtonUIName";

        private const string ButtonIconNamePropertyName = "ButtonIconName";

        private const string ButtonStatusPropertyName = "ButtonStatus";

        private const string ButtonIndexPropertyName = "ButtonIndex";

        private const string SelectedButtonsHeaderPropertyName = "SelectedButtonsHeader";

        private object _ButtonIcon = string.Empty;

        private string _ButtonName = string.Empty;

        private string _ButtonUIName = string.Empty;

        private string _ButtonIconName = string.Empty;

        private bool _ButtonStatus;

        private int _ButtonIndex;

        /// <summary>
        /// The icon is an object compared by reference in its setter, so assigning a different but
        /// equal object still raises a notice.
        /// </summary>
        public object ButtonIcon
        {
            get
            {
                return _ButtonIcon;
            }
            set
            {
                if (_ButtonIcon != value)
                {
                    _ButtonIcon = value;
                    RaisePropertyChangedEvent(ButtonIconPropertyName);
                }
            }
        }

        public string ButtonName
        {
            get
            {
                return _ButtonName;
            }
            set
            {
                if (_ButtonName != value)
                {
                    _ButtonName = value;
                    RaisePropertyChangedEvent(ButtonNamePropertyName);
                }
            }
        }

        public string ButtonUIName
        {
            get
            {
                return _ButtonUIName;
            }
            set
            {
                if (_ButtonUIName != value)
                {
                    _ButtonUIName = value;
                    RaisePropertyChangedEvent(ButtonUINamePropertyName);
                }
            }
        }

        public string ButtonIconName
        {
            get
            {
                return _ButtonIconName;
            }
            set
            {
                if (_ButtonIconName != value)
                {
                    _ButtonIconName = value;
                    RaisePropertyChangedEvent(ButtonIconNamePropertyName);
                }
            }
        }

        public bool ButtonStatus
        {
            get
            {
                return _ButtonStatus;
            }
            set
            {
                if (_ButtonStatus != value)
                {
                    _ButtonStatus = value;
                    RaisePropertyChangedEvent(ButtonStatusPropertyName);
                    // Sends the whole button with the current name, label, status, icon name and
                    // index. An initializer that set ButtonStatus to true before ButtonName would
                    // send the empty default name. In FeaturesSettingsViewModel the status is
                    // assigned last, so a true status there sends the filled-in fields.
                    ApplicationSettings.Instance.AppBar.ButtonUpdateItem(new UserControls.thButton(_ButtonName, _ButtonUIName, _ButtonStatus, _ButtonIconName, _ButtonIndex));

                    if (!ApplicationSettings.Instance.AppBar.ExamMode && !ApplicationSettings.Instance.AppBar.LockDownMode)
                    {
                        Jalnetro.ReadAndWrite.Licensing.Activation.UpdateToolbarButtonsForFeatureSwitcher();
                    }

                    const string METHODNAME = "InvokeMethod";
                    // Checks the name of the method that assigned ButtonStatus. For the object
                    // initializer in FeaturesSettingsViewModel.PopulateFeatures that name is
                    // PopulateFeatures, so building the list sends no analytics. An assignment
                    // made from a method named InvokeMethod does send them.
                    if (GetCallingMethodsCallerMethodName() == METHODNAME)
                    {                        
                        SettingsAnalytics.SendToolbarFeatureOnOff(_ButtonName, _ButtonStatus, false);
                    }
                }
            }
        }

        /// <summary>
        /// Frame 0 is this method and frame 1 is the ButtonStatus setter, so frame 2 is the code
        /// that assigned the property. Only the bare method name is returned, without its type, so
        /// any method called InvokeMethod matches.
        /// </summary>
        private static string GetCallingMethodsCallerMethodName()
        {
            StackTrace stackTrace = new StackTrace();
            return stackTrace.GetFrame(2).GetMethod().Name;
        }

        /// <summary>
        /// Stored in _ButtonIndex and sent with the thButton when ButtonStatus changes. Changing
        /// the index alone does not update the AppBar settings.
        /// </summary>
        public int ButtonIconIndex
        {
            get
            {
                return _ButtonIndex;
            }
            set
            {
                if (_ButtonIndex != value)
                {
                    _ButtonIndex = value;
                    RaisePropertyChangedEvent(ButtonIndexPropertyName);
                }
            }
        }
    }
}
