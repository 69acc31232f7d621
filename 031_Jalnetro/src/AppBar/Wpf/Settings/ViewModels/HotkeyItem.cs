/*
 * A bindable pair of a feature name and its hotkey combination text, both starting as empty
 * strings. Both setters go through Prism's SetProperty, which stores the value and raises a notice
 * only when it differs.
 */
using Prism.Mvvm;

namespace Jalnetro.AppBar.Wpf.Settings.ViewModels
{
    public class HotkeyItem : BindableBase
    {
        private const string FeaturePropertyName = "Feature";
        private const string HotkeyComboPropertyName = "HotkeyCombo";

        private string _feature = string.Empty;
        private string _hotkeyCombo = string.Empty;

        public string Feature
        {
            get
            {
                return _feature;
            }
            set
            {
                SetProperty(ref _feature, value, FeaturePropertyName);
            }
        }

        public string HotKeyCombo
        {
            get
            {
                return _hotkeyCombo;
            }
            set
            {
                SetProperty(ref _hotkeyCombo, value, HotkeyComboPropertyName);
            }
        }
    }
}
