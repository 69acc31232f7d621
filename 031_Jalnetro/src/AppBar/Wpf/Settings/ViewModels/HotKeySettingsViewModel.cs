/*
 * Lists hotkeys for display as pairs of a localized function name and a key combination, read from
 * the AppBar's HotKeyItems. The list is built in the constructor and rebuilt as a new collection
 * on each culture change. A notice naming hotkeyComboItem then lets bindings switch to the new
 * collection.
 */
using System;
using System.Collections.ObjectModel;

using CommonControls;

using Prism.Mvvm;
using RW8;
using Jalnetro.ReadAndWrite.UI;
using UserControls;
using WPFLocalizeExtension.Extensions;



namespace Jalnetro.AppBar.Wpf.Settings.ViewModels
{
    /// <summary>
    /// One display row: HotKey holds the localized function text and KeyCombination the raw key
    /// text. Both notify only on change.
    /// </summary>
    public class GeneralHotKeyItem : BindableBase
    {
        private const string HotKeyPropertyName = "HotKey";
        private const string KeyCombinationPropertyName = "KeyCombination";

        private string _hotKey = string.Empty;
        private string _keyCombination = string.Empty;

        public string HotKey
        {
            get
            {
                return _hotKey;
            }
            set
            {
                SetProperty(ref _hotKey, value, HotKeyPropertyName);
            }
        }

        public string KeyCombination
        {
            get
            {
                return _keyCombination;
            }
            set
            {
                SetProperty(ref _keyCombination, value, KeyCombinationPropertyName);
            }
        }
    }

    public class HotKeySettingsViewModel : ObservableObject
    {

        private IHotKeySettings iHotkeySettings;

        private HotkeyItem selectedHotKey;

        public ObservableCollection<GeneralHotKeyItem> hotkeyComboItem { get; set; }

        public HotKeySettingsViewModel(ApplicationSettings instance)
        {
            UserControls.HotKeyItem[] hotkeyComboItems = instance.AppBar.HotKeyItems;

            hotkeyComboItem = new ObservableCollection<GeneralHotKeyItem>();
            GetAllHotkeys(hotkeyComboItems);

            Resources.Instance.CultureChanged += Instance_CultureChanged;
        }

        void Instance_CultureChanged(object sender, EventArgs e)
        {
            UserControls.HotKeyItem[] hotkeyComboItems = ApplicationSettings.Instance.AppBar.HotKeyItems;
            // A new collection is created rather than the old one cleared, because GetAllHotkeys
            // only appends. The rows are rebuilt from ApplicationSettings.Instance, not from the
            // object given to the constructor.
            hotkeyComboItem = new ObservableCollection<GeneralHotKeyItem>();
            GetAllHotkeys(hotkeyComboItems);
            RaisePropertyChangedEvent("hotkeyComboItem");

        }

        public void GetAllHotkeys(UserControls.HotKeyItem[] allHotkeys)
        {
            for (int i = 0; i < allHotkeys.Length; i++)
            {
                GeneralHotKeyItem hki = new GeneralHotKeyItem();
                // The key is HK_ plus the function name with spaces and ampersands turned into
                // underscores, so "Play & Stop" becomes HK_Play___Stop.
                string resKeyFunctionName = "HK_" + allHotkeys[i].sFunction.Replace(' ', '_').Replace("&", "_");
                // Looked up through WPFLocalizeExtension at call time, which is why a culture
                // change must rebuild the rows.
                hki.HotKey = LocExtension.GetLocalizedValue<string>(resKeyFunctionName);
                hki.KeyCombination = allHotkeys[i].sHotKey;

                hotkeyComboItem.Add(hki);
            }
        }
    }
}
