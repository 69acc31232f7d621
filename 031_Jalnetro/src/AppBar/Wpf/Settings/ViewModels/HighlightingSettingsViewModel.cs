/*
 * Presents the speech highlighting settings to a WPF settings page: a localized list of
 * highlighting methods, the colour schemes available for the chosen method, and font choices for
 * the text reader and one-word display. Every value is read from and written straight to the
 * injected IHighlightingSettings, so apart from the two display lists the view model keeps no copy
 * of the settings. The constructor fills the method list and then loads the colour schemes for the
 * stored method. Changing the method rebuilds the scheme list, re-selects the scheme whose back
 * colour matches the stored one, and raises a change for all properties. Culture changes rebuild
 * the localized labels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnetro.ReadAndWrite.UI;
using Jalnetro.ReadAndWrite.RW8;
using System.Collections.ObjectModel;
using static RW8.HighlightingEngine;
using WPFLocalizeExtension.Extensions;
using CommonControls;
using System.Windows;
using System.Windows.Media;

namespace Jalnetro.AppBar.Wpf.Settings.ViewModels
{
    public class HighlightingSettingsViewModel : ObservableObject
    {
        private IHighlightingSettings highlightingSettings;
        private IResources resources;
        /// <summary>
        /// Each entry pairs a highlighting type with its localized label; the list is refilled in
        /// place, so bindings keep the same collection instance.
        /// </summary>
        private ObservableCollection<KeyValuePair<HighLightingType, string>> highlightingMethods = new ObservableCollection<KeyValuePair<HighLightingType, string>>();
        /// <summary>
        /// Each tuple is (localized scheme name, back colour, fore colour); the colour getters
        /// below look schemes up by comparing Item2 with the stored back colour, and the colour
        /// setter looks them up by Item1.
        /// </summary>
        private ObservableCollection<Tuple<string, string, string>> highlightingColourSchemes = new ObservableCollection<Tuple<string, string, string>>();

        public const string ReadByPropertyName = "ReadBy";
        public const string HighlightingInDocument = "Speak with highlighting in document";
        public const string HighlightingInTextReader = "Speak with highlighting in text reader";
        public const string OneWordDisplay = "Speak using one word display";

        public HighlightingSettingsViewModel(IHighlightingSettings highlightingSettings, IResources resources)
        {
            this.highlightingSettings = highlightingSettings;
            this.resources = resources;

            // Subscribes so that a later culture switch relabels the method list; the handler then
            // raises a change for every property.
            resources.CultureChanged += Resources_CultureChanged;
            PopulateHighlightingMethods();
            // The stored method is an int and is cast to HighLightingType to pick which scheme set
            // to load.
            SetHighlightingColourSchemes((HighLightingType)highlightingSettings.HighlightingMethod);
        }

        private void Resources_CultureChanged(object sender, EventArgs e)
        {
            PopulateHighlightingMethods();
            // Passing null raises change notification for all properties, so the
            // HighlightingMethod getter re-resolves its pair against the newly built entries.
            RaisePropertyChangedEvent(null);
        }

        private void PopulateHighlightingMethods()
        {
            // The order of the adds fixes the display order; the HighlightingMethod getter falls
            // back to the first entry, HighlightAndSpeak, when the stored value matches none.
            highlightingMethods.Clear();
            highlightingMethods.Add(new KeyValuePair<HighLightingType, string>(HighLightingType.HighlightAndSpeak, resources.GetLocalizedValue("SettingsSpeechHighlightingInDocument")));
            highlightingMethods.Add(new KeyValuePair<HighLightingType, string>(HighLightingType.TextReader, resources.GetLocalizedValue("SettingsSpeechHighlightingTextReader")));
            highlightingMethods.Add(new KeyValuePair<HighLightingType, string>(HighLightingType.OneWordDisplay, resources.GetLocalizedValue("SettingsSpeechHighlightingOneWordDisplay")));
        }

        private void SetHighlightingColourSchemes(HighLightingType highlightingType)
        {
            highlightingColourSchemes.Clear();

            // SetHighlightingColour clears the list again itself, so the list ends up holding
            // exactly one scheme set.
            SetHighlightingColour(highlightingType);

            // Relabelling of the colour schemes hangs on the shared CommonControls resources
            // culture event, which is separate from the injected resources event used for the
            // method list.
            CommonControls.Resources.Instance.CultureChanged += Instance_CultureChanged;
        }

        private void Instance_CultureChanged(object sender, EventArgs e)
        {
            // Rebuilds the scheme names in the new culture, then passes the scheme matching the
            // stored back colour through the HighlightingColours setter, which stores the same
            // colours again and raises the colour properties.
            SetHighlightingColour((HighLightingType)highlightingSettings.HighlightingMethod);
            HighlightingColours = highlightingColourSchemes.FirstOrDefault(c => c.Item2 == highlightingSettings.HighlightingBackColour).Item1;
            RaisePropertyChangedEvent("HighlightingColourItems");

            RaisePropertyChangedEvent(HighlightingColoursPropertyName);
        }

        private void SetHighlightingColour(HighLightingType highlightingType)
        {
            List<Tuple<string, string, string>> schemes = null;

            // Only TextReader has its own scheme set; HighlightAndSpeak and OneWordDisplay share
            // SpeechSettings.HighlightingColourSchemes.
            if (highlightingType == HighLightingType.TextReader)
            {
                schemes = SpeechSettings.TextReaderHighlightingColourSchemes;
            }
            else
            {
                schemes = SpeechSettings.HighlightingColourSchemes;
            }

            highlightingColourSchemes.Clear();

            foreach (var scheme in schemes)
            {
                // Item1 of the source scheme is a resource key and is replaced by its localized
                // text, while the colour values are kept as given. Lookups by colour therefore
                // survive a culture change, but lookups by name need the current list.
                highlightingColourSchemes.Add(new Tuple<string, string, string>(resources.GetLocalizedValue(scheme.Item1), scheme.Item2, scheme.Item3));
            }
        }

        public ObservableCollection<KeyValuePair<HighLightingType, string>> HighlightingMethods
        {
            get { return highlightingMethods; }
        }

        public KeyValuePair<HighLightingType, string> HighlightingMethod
        {
            get 
            {
                var hm = (HighLightingType)highlightingSettings.HighlightingMethod;
                // Starts from the first entry, so a stored value with no matching entry still
                // yields a valid selection; this needs the list to be non-empty, which the
                // constructor ensures.
                KeyValuePair<HighLightingType, string> highlightingMethod = HighlightingMethods.ElementAt(0);

                foreach (KeyValuePair<HighLightingType, string> hlm in HighlightingMethods)
                {
                    if (hlm.Key == hm)
                    {
                        highlightingMethod = hlm;
                        break;
                    }
                }

                return highlightingMethod;
            }
            set
            {
                // Does nothing when the selected method already matches the stored one, so
                // rebinding the same item does not reload schemes.
                if (highlightingSettings.HighlightingMethod != (int)value.Key)
                {
                    HighLightingType hlm = value.Key;
                    // Schemes are reloaded for the new method before the method itself is stored,
                    // and the colour is re-selected from the new list by the stored back colour;
                    // for example, switching to TextReader picks the TextReader scheme whose back
                    // colour equals the current one.
                    SetHighlightingColourSchemes(hlm);
                    HighlightingColours = highlightingColourSchemes.FirstOrDefault(c => c.Item2 == highlightingSettings.HighlightingBackColour).Item1;

                    highlightingSettings.HighlightingMethod= (int)value.Key;
                    // Null notifies all properties, which refreshes the colour list, the colour
                    // previews, the enabled state and the sample visibility together.
                    RaisePropertyChangedEvent(null);
                }
            }
        }
       
        public IEnumerable<string> HighlightingColourItems
        {
            get
            {
                // Only the localized names go to the view; the HighlightingColours setter maps a
                // chosen name back to its tuple.
                return highlightingColourSchemes.Select(item => item.Item1);
            }
        }

        public const string HighlightingColoursPropertyName = "HighlightingColours";
        public string HighlightingColours
        {
            get
            {
                // The selected name is derived from the stored back colour rather than kept in a
                // field.
                return highlightingColourSchemes.FirstOrDefault(c => c.Item2 == highlightingSettings.HighlightingBackColour).Item1;
            }
            set
            {
                // Looks the scheme up by its localized name, so the value must come from the
                // current HighlightingColourItems.
                Tuple<string,string,string> colorScheme = highlightingColourSchemes.FirstOrDefault(c => c.Item1 == value);
                
                // The back and fore colours are stored together as the pair from one scheme.
                highlightingSettings.HighlightingBackColour = colorScheme.Item2;
                highlightingSettings.HighlightingForeColour = colorScheme.Item3;

                // Every colour-derived property is notified, because each one is computed from the
                // stored back colour.
                RaisePropertyChangedEvent(HighlightingColoursPropertyName);
                RaisePropertyChangedEvent(HighlightBackColorPropertyName);
                RaisePropertyChangedEvent(HighlightForeColorPropertyName);
                RaisePropertyChangedEvent(HighlightTextForeColorPropertyName);
            }
        }

        public const string HighlightBackColorPropertyName = "HighlightBackColor";
        public string HighlightBackColor
        {
            get
            {
                return highlightingColourSchemes.FirstOrDefault(c => c.Item2 == highlightingSettings.HighlightingBackColour).Item2;
            }
        }

        public const string HighlightForeColorPropertyName = "HighlightForeColor";
        public string HighlightForeColor
        {
            get
            {
                // In one-word display the preview fore colour equals the back colour.
                if (highlightingSettings.HighlightingMethod == (int)HighLightingType.OneWordDisplay)
                {
                    return HighlightBackColor;
                }

                return highlightingColourSchemes.FirstOrDefault(c => c.Item2 == highlightingSettings.HighlightingBackColour).Item3;
            }
        }

        public const string HighlightTextForeColorPropertyName = "HighlightTextForeColor";
        public string HighlightTextForeColor
        {
            get
            {
                if (highlightingSettings.HighlightingMethod == (int)HighLightingType.OneWordDisplay)
                {
                    // For one-word display the text takes the scheme's fore colour directly.
                    return highlightingColourSchemes.FirstOrDefault(c => c.Item2 == highlightingSettings.HighlightingBackColour).Item3;
                }

                var foreColour = highlightingColourSchemes.FirstOrDefault(c => c.Item2 == highlightingSettings.HighlightingBackColour).Item3;

                // Otherwise the text contrasts with the scheme fore colour: a fore colour of White
                // or LightYellow gives Black text, and any other gives White.
                if (foreColour == "White" || foreColour == "LightYellow")
                {
                    return "Black";
                }
                
                return "White";
            }
        }

        public const string TextReaderAndOneWordDisplaySettingsEnabledPropertyName = "TextReaderAndOneWordDisplaySettingsEnabled";
        public bool TextReaderAndOneWordDisplaySettingsEnabled
        {
            // True for TextReader and OneWordDisplay, false for HighlightAndSpeak.
            get { return HighlightingMethod.Key == HighLightingType.OneWordDisplay || HighlightingMethod.Key == HighLightingType.TextReader; }
        }

        public IEnumerable<string> FontItems
        {
            get
            {
                // Font families are sorted by their string form, which is also the value stored as
                // the font name.
                return System.Windows.Media.Fonts.SystemFontFamilies.OrderBy(f => f.ToString())
                    .Select(f => f.ToString());
            }
        }

        public IEnumerable<int> FontSizes
        {
            get
            {
                // Enumerable.Range(10, 42) yields 10 through 51; keeping the even values gives 10,
                // 12, … 50, which is 21 sizes.
                return Enumerable.Range(10, 42).Where(i => i % 2 == 0);
            }
        }
        
        public string TextReaderOneWordFontName
        {
            get
            {
                return highlightingSettings.TextReaderOneWordFontName;
            }

            set
            {
                // Writes through only when the value changes, raising a notification under the
                // property's own name; the font size setter below does the same.
                if (highlightingSettings.TextReaderOneWordFontName != value)
                {
                    highlightingSettings.TextReaderOneWordFontName = value;
                    RaisePropertyChangedEvent("TextReaderOneWordFontName");
                }
            }
        }

        public int TextReaderOneWordFontSize
        {
            get
            {
                return highlightingSettings.TextReaderOneWordFontSize;
            }

            set
            {
                if (highlightingSettings.TextReaderOneWordFontSize != value)
                {
                    highlightingSettings.TextReaderOneWordFontSize = value;
                    RaisePropertyChangedEvent("TextReaderOneWordFontSize");
                }
            }
        }

        public const string SampleTextVisibilityPropertyName = "SampleTextVisibility";
        public Visibility SampleTextVisibility 
        { 
            get 
            {
                // The sample text is hidden only for one-word display.
                if (highlightingSettings.HighlightingMethod == (int) HighLightingType.OneWordDisplay)
                {
                    return Visibility.Collapsed;
                }

                return Visibility.Visible;
            } 
        }
    }
}
