/*
 * Holds one feature entry for binding: its icon, internal name, localized label, icon key and
 * on/off status. Every setter stores the value and raises a change notice only when it differs.
 * Unlike ButtonInfo, changing FeatureStatus has no effect beyond that notice.
 */
using System.Windows.Controls;
using Jalnetro.ReadAndWrite.UI;

namespace Jalnetro.AppBar.Wpf.Settings.ViewModels
{
    public class FeatureInfo : ObservableObject
    {
        private const string FeatureIconPropertyName = "FeatureIcon";

        private const string FeatureNamePropertyName = "FeatureName";

        private const string FeatureUINamePropertyName = "FeatureUIName";

        private const string FeatureIconNamePropertyName = "FeatureIconName";

        private const string FeatureStatusPropertyName = "FeatureStatus";

        private const string SelectedFeaturesHeaderPropertyName = "SelectedFeaturesHeader";

        /// <summary>
        /// The string fields start empty, so a new instance shows blank text rather than null. The
        /// icon also starts as an empty string until a real resource object is assigned.
        /// </summary>
        private object _featureIcon = string.Empty;

        private string _featureName = string.Empty;

        private string _featureUIName = string.Empty;

        private string _featureIconName = string.Empty;

        private bool _featureStatus;

        public object FeatureIcon
        {
            get
            {
                return _featureIcon;
            }
            set
            {
                // Object inequality here is a reference comparison, so an equal but distinct icon
                // object still counts as a change and raises the notice.
                if (_featureIcon != value)
                {
                    _featureIcon = value;
                    RaisePropertyChangedEvent(FeatureIconPropertyName);
                }
            }
        }

        public string FeatureName
        {
            get
            {
                return _featureName;
            }
            set
            {
                // String != compares by value, so assigning the same text again raises nothing.
                if (_featureName != value)
                {
                    _featureName = value;
                    RaisePropertyChangedEvent(FeatureNamePropertyName);
                }
            }
        }

        public string FeatureUIName
        {
            get
            {
                return _featureUIName;
            }
            set
            {
                if (_featureUIName != value)
                {
                    _featureUIName = value;
                    RaisePropertyChangedEvent(FeatureUINamePropertyName);
                }
            }
        }

        public string FeatureIconName
        {
            get
            {
                return _featureIconName;
            }
            set
            {
                if (_featureIconName != value)
                {
                    _featureIconName = value;
                    RaisePropertyChangedEvent(FeatureIconNamePropertyName);
                }
            }
        }

        public bool FeatureStatus
        {
            get
            {
                return _featureStatus;
            }
            set
            {
                // Only notifies; the status is not written back to any settings store here.
                if (_featureStatus != value)
                {
                    _featureStatus = value;
                    RaisePropertyChangedEvent(FeatureStatusPropertyName);
                }
            }
        }
    }
}
