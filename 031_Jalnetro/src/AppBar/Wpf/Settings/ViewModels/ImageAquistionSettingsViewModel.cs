/*
 * Backs the scanner image-acquisition settings page: localized DPI and colour-mode choices plus
 * brightness, contrast and related switches, each read from and written to the injected
 * IScanningSettings. The two option lists are filled in the constructor. When the resources
 * culture changes they are refilled in place, and a change notification for all properties
 * follows, so the selected pairs are re-resolved against the new labels. The selected-option
 * getters map the stored raw value back to its list entry and default to the first entry.
 */
using CommonControls;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Jalnetro.ReadAndWrite.RW8;
using Jalnetro.ReadAndWrite.UI;

namespace Jalnetro.AppBar.Wpf.Settings.ViewModels
{
    public class ImageAquistionSettingsViewModel : ObservableObject
    {
        private IScanningSettings _scanningSettings;
        private IResources resources;

        /// <summary>
        /// Keys are the DPI values stored in the settings; values are localized labels.
        /// </summary>
        private ObservableCollection<KeyValuePair<int,string>> _DpiOptions = new ObservableCollection<KeyValuePair<int, string>>();
        /// <summary>
        /// Keys are the colour-mode strings stored as colormode; values are localized labels.
        /// </summary>
        private ObservableCollection<KeyValuePair<string, string>> _ColourOutputOptions = new ObservableCollection<KeyValuePair<string, string>>();

        public ImageAquistionSettingsViewModel(IScanningSettings scanningSettings, IResources resources)
        {
            _scanningSettings = scanningSettings;
            this.resources = resources;

            this.resources.CultureChanged += Resources_CultureChanged;
            PopulateResolutionOptions();
            PopulateColorOptions();
        }

        private void Resources_CultureChanged(object sender, EventArgs e)
        {
            PopulateResolutionOptions();
            PopulateColorOptions();

            RaisePropertyChangedEvent(null);
        }

        private void PopulateResolutionOptions()
        {
            _DpiOptions.Clear();

            // Only 300 and 600 DPI are offered; the 300 entry comes first, so it is the fallback
            // selection.
            _DpiOptions.Add(new KeyValuePair<int, string>(300, resources.GetLocalizedValue("SettingsScanning300DPI")));
            _DpiOptions.Add(new KeyValuePair<int, string>(600, resources.GetLocalizedValue("SettingsScanning600DPI")));
        }

        private void PopulateColorOptions()
        {
            _ColourOutputOptions.Clear();

            // The keys BlackAndWhite, GrayScale and Color are compared by exact string equality
            // with the stored colormode.
            _ColourOutputOptions.Add(new KeyValuePair<string, string>("BlackAndWhite", resources.GetLocalizedValue("SettingsScanningMonochrome")));
            _ColourOutputOptions.Add(new KeyValuePair<string, string>("GrayScale", resources.GetLocalizedValue("SettingsScanningGrayscale")));
            _ColourOutputOptions.Add(new KeyValuePair<string, string>("Color", resources.GetLocalizedValue("SettingsScanningFullColor")));
        }

        public bool ImageAquistionSettingsEnabled
        {
            get
            {
                // Returns a constant true.
                return true;
            }
        }

        public ObservableCollection<KeyValuePair<int, string>> DPIOptions
        {
            get
            {
                return _DpiOptions;
            }
        }

        public KeyValuePair<int, string> DPIOption
        {
            get
            {
                var r = _scanningSettings.DPI;
                // Defaults to the first entry, 300 DPI, so a stored value such as 1200 that
                // matches no option still shows a valid selection without changing the stored
                // value.
                KeyValuePair<int, string> dpiOption = DPIOptions.ElementAt(0);

                foreach (KeyValuePair<int, string> kvp in DPIOptions)
                {
                    if (kvp.Key == r)
                    {
                        dpiOption = kvp;
                        break;
                    }
                }

                return dpiOption;
            }
            set
            {
                // Writes only when the key differs, then notifies all properties.
                if (_scanningSettings.DPI != value.Key)
                {
                    _scanningSettings.DPI = value.Key;
                    RaisePropertyChangedEvent(null);
                }
            }
        }

        public ObservableCollection<KeyValuePair<string, string>> ColourOutputOptions
        {
            get
            {
                return _ColourOutputOptions;
            }
        }

        public KeyValuePair<string, string>ColourOutputOption
        {
            get
            {
                var r = _scanningSettings.colormode;
                // Falls back to the first entry, BlackAndWhite, when the stored mode matches none.
                KeyValuePair<string, string> colorOutputOption = ColourOutputOptions.ElementAt(0);
                foreach (KeyValuePair<string, string> kvp in ColourOutputOptions)
                {
                    if (kvp.Key == r)
                    {
                        colorOutputOption = kvp;
                        break;
                    }
                }

                return colorOutputOption;
            }
            set
            {
                if (_scanningSettings.colormode != value.Key)
                {
                    _scanningSettings.colormode = value.Key;
                    RaisePropertyChangedEvent(null);
                }
            }
        }

        public int Brightness
        {
            // This property and those below pass straight through to the scanning settings and
            // write only when the value differs.
            get { return _scanningSettings.brightness; }
            set
            {
                if (_scanningSettings.brightness != value)
                {
                    _scanningSettings.brightness = value;
                    RaisePropertyChangedEvent("null");
                }
            }
        }

        public bool HideInterface
        {
            get { return _scanningSettings.HideInterface; }
            set
            {
                if (_scanningSettings.HideInterface != value)
                {
                    _scanningSettings.HideInterface = value;
                    RaisePropertyChangedEvent("null");
                }
            }
        }

        public int Contrast
        {
            get { return _scanningSettings.contrast; }
            set
            {
                if (_scanningSettings.contrast != value)
                {
                    _scanningSettings.contrast = value;
                    RaisePropertyChangedEvent("null");
                }
            }
        }

        public bool AutoBrightness
        {
            get { return _scanningSettings.AutoBright; }
            set
            {
                if (_scanningSettings.AutoBright != value)
                {
                    _scanningSettings.AutoBright = value;
                    RaisePropertyChangedEvent("null");
                }
            }
        }

        public bool ShowCameras
        {
            get { return _scanningSettings.ShowCameras; }
            set
            {
                if (_scanningSettings.ShowCameras != value)
                {
                    _scanningSettings.ShowCameras = value;
                    RaisePropertyChangedEvent("null");
                }
            }
        }

    }
}
