/*
 * Binds the auto-read settings page to an IAutoReadSettings store. Each property reads and writes
 * the store directly, so the view model keeps no copy of the values apart from the localized list
 * of read-by options. Change notices flow two ways: setters notify the view, and the store's own
 * PropertyChanged events are mapped onto this view model's property names. A culture change from
 * IResources rebuilds the option labels and re-raises ReadBy, so the selected label appears in the
 * new language. The screen-read flags find their items by role name in the store's ScreenReadItems
 * collection.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using CommonControls;
using C = RW8.HighlightingEngine;

using S = RW8.ScreenReading;
using RW8;
using Jalnetro.ReadAndWrite.UI;

namespace Jalnetro.AppBar.Wpf.Settings.ViewModels
{
    public class AutoReadSettingsViewModel : ObservableObject
    {
        private IAutoReadSettings autoReadSettings;
        private IResources resources;

        /// <summary>
        /// These are the change-notice names shared by the setters and the event handlers below.
        /// They must match the bound property names exactly, or the view will not refresh.
        /// </summary>
        public const string ScreenReadButtonsPropertyName = "ScreenReadButtons";
        public const string ScreenReadListsPropertyName = "ScreenReadLists";
        public const string ScreenReadMenusPropertyName = "ScreenReadMenus";
        public const string ScreenReadTextPropertyName = "ScreenReadText";
        public const string ScreenReadOtherPropertyName = "ScreenReadOther";
        public const string ReadByPropertyName = "ReadBy";
        public const string ContinuousReadingEnabledPropertyName = "ContinuousReadingEnabled";
        public const string ScreenReadingEnabledPropertyName = "ScreenReadingEnabled";

        /// <summary>
        /// Holds one entry per SelectionType member except Justread, pairing the enum value with
        /// its localized label. The same instance is cleared and refilled, never replaced, so
        /// bindings to ReadByOptions stay attached.
        /// </summary>
        private ObservableCollection<KeyValuePair<C.SelectionType, string>> readByOptions = new ObservableCollection<KeyValuePair<C.SelectionType, string>>();

        /// <summary>
        /// Subscribes to both the store and the resources before the first fill. The handlers are
        /// not removed here, so they stay attached for as long as those objects raise events.
        /// </summary>
        public AutoReadSettingsViewModel(IAutoReadSettings autoReadSettings, IResources resources)
        {
            this.autoReadSettings = autoReadSettings;
            this.autoReadSettings.PropertyChanged += AutoReadSettings_PropertyChanged;
            this.resources = resources;
            resources.CultureChanged += Resources_CultureChanged;
            PopulateReadByOptions();
        }

        /// <summary>
        /// Refills the labels in place and re-raises ReadBy, because the selected pair's label text
        /// has changed even though the stored SelectionType has not.
        /// </summary>
        private void Resources_CultureChanged(object sender, EventArgs e)
        {
            PopulateReadByOptions();
            RaisePropertyChangedEvent(ReadByPropertyName);
        }

        private void PopulateReadByOptions()
        {
            // The list is cleared first so that a culture change replaces the labels rather than
            // appending a second set.
            readByOptions.Clear();
            foreach (C.SelectionType selectionType in Enum.GetValues(typeof(C.SelectionType)))
            {
                // Justread is not offered as a choice. If the store holds it, the ReadBy getter
                // falls back to the first option.
                if (selectionType != C.SelectionType.Justread)
                {
                    // The resource key is the prefix plus the enum member name, so a member named
                    // Line would look up SettingsAutoReadReadByLine. Renaming an enum member
                    // therefore needs a matching resource key.
                    readByOptions.Add(new KeyValuePair<C.SelectionType, string>(
                        selectionType, resources.GetLocalizedValue(
                        "SettingsAutoReadReadBy" + Enum.GetName(typeof(C.SelectionType), selectionType))));
                }
            }
        }

        /// <summary>
        /// Maps store changes onto view-model names. Any other property name is ignored here, so
        /// store-side changes to other settings are not pushed to the view.
        /// </summary>
        private void AutoReadSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            string n = e.PropertyName;
            switch (n)
            {
                // ContinuousReadingEnabled is computed from HighlightingMethod, so a change of
                // method must re-raise it for the view to re-evaluate.
                case "HighlightingMethod":
                    RaisePropertyChangedEvent(ContinuousReadingEnabledPropertyName);
                    return;
                // The name is the same on both sides, so the store's notice is forwarded
                // unchanged.
                case ScreenReadingEnabledPropertyName:
                    RaisePropertyChangedEvent(ScreenReadingEnabledPropertyName);
                    return;
            }
        }

        public bool SpeakAsIType
        {
            get
            {
                return autoReadSettings.SpeakAsIType;
            }
            set
            {
                if (autoReadSettings.SpeakAsIType != value)
                {
                    autoReadSettings.SpeakAsIType = value;
                    RaisePropertyChangedEvent("SpeakAsIType");
                }
            }
        }

        public bool SpeakOnEachLetter
        {
            get
            {
                return autoReadSettings.SpeakOnEachLetter;
            }
            set
            {
                if (autoReadSettings.SpeakOnEachLetter != value)
                {
                    autoReadSettings.SpeakOnEachLetter = value;
                    RaisePropertyChangedEvent("SpeakOnEachLetter");
                }
            }
        }

        public bool SpeakOnEachWord
        {
            get
            {
                return autoReadSettings.SpeakOnEachWord;
            }
            set
            {
                if (autoReadSettings.SpeakOnEachWord != value)
                {
                    autoReadSettings.SpeakOnEachWord = value;
                    RaisePropertyChangedEvent("SpeakOnEachWord");
                }
            }
        }

        public bool SpeakOnEachSentence
        {
            get
            {
                return autoReadSettings.SpeakOnEachSentence;
            }
            set
            {
                if (autoReadSettings.SpeakOnEachSentence != value)
                {
                    autoReadSettings.SpeakOnEachSentence = value;
                    RaisePropertyChangedEvent("SpeakOnEachSentence");
                }
            }
        }

        public bool ScreenReadingEnabled
        {
            get
            {
                return autoReadSettings.ScreenReadingEnabled;
            }
            set
            {
                if (autoReadSettings.ScreenReadingEnabled != value)
                {
                    autoReadSettings.ScreenReadingEnabled = value;
                    RaisePropertyChangedEvent(ScreenReadingEnabledPropertyName);
                }
            }
        }

        /// <summary>
        /// The screen-read flags key into ScreenReadItems by the RoleTypes member name, for example
        /// "Button" for RoleTypes.Button. GetScreenReadItem returns null when no item has that
        /// name.
        /// </summary>
        public bool ScreenReadButtons
        {
            get
            {
                return GetScreenReadItem(Enum.GetName(typeof(S.RoleTypes), S.RoleTypes.Button)).ReadItem;
            }
            set
            {
                // Unlike the other setters, there is no equality check here. ToggleScreenReadItem
                // is called and the notice is raised on every assignment, including one that
                // leaves the value unchanged.
                autoReadSettings.ToggleScreenReadItem(Enum.GetName(typeof(S.RoleTypes), S.RoleTypes.Button), value);
                RaisePropertyChangedEvent(ScreenReadButtonsPropertyName);
            }
        }

        public bool ScreenReadLists
        {
            get
            {
                return GetScreenReadItem(Enum.GetName(typeof(S.RoleTypes), S.RoleTypes.List)).ReadItem;
            }
            set
            {
                autoReadSettings.ToggleScreenReadItem(Enum.GetName(typeof(S.RoleTypes), S.RoleTypes.List), value);
                RaisePropertyChangedEvent(ScreenReadListsPropertyName);
            }
        }

        public bool ScreenReadMenus
        {
            get
            {
                return GetScreenReadItem(Enum.GetName(typeof(S.RoleTypes), S.RoleTypes.Menu)).ReadItem;
            }
            set
            {
                autoReadSettings.ToggleScreenReadItem(Enum.GetName(typeof(S.RoleTypes), S.RoleTypes.Menu), value);
                RaisePropertyChangedEvent(ScreenReadMenusPropertyName);
            }
        }

        public bool ScreenReadText
        {
            get
            {
                return GetScreenReadItem(Enum.GetName(typeof(S.RoleTypes), S.RoleTypes.Text)).ReadItem;
            }
            set
            {
                autoReadSettings.ToggleScreenReadItem(Enum.GetName(typeof(S.RoleTypes), S.RoleTypes.Text), value);
                RaisePropertyChangedEvent(ScreenReadTextPropertyName);
            }
        }

        public bool ScreenReadOther
        {
            get
            {
                return GetScreenReadItem(Enum.GetName(typeof(S.RoleTypes), S.RoleTypes.Other)).ReadItem;
            }
            set
            {
                autoReadSettings.ToggleScreenReadItem(Enum.GetName(typeof(S.RoleTypes), S.RoleTypes.Other), value);
                RaisePropertyChangedEvent(ScreenReadOtherPropertyName);
            }
        }

        public ObservableCollection<KeyValuePair<C.SelectionType, string>> ReadByOptions
        {
            get
            {
                return readByOptions;
            }
        }

        /// <summary>
        /// Gets or sets the selected read-by option, translating between the store's int
        /// SelectionType and the pair shown in the list.
        /// </summary>
        public KeyValuePair<C.SelectionType, string> ReadBy
        {
            get
            {
                // The store keeps the enum as an int, so it is cast back before being compared
                // with the option keys.
                C.SelectionType selectedValue = (C.SelectionType)autoReadSettings.SelectionType;
                // Defaults to the first option so that a stored value with no entry still yields a
                // selection. Justread is one such value, since PopulateReadByOptions leaves it
                // out.
                KeyValuePair<C.SelectionType, string> selectedOption = ReadByOptions.ElementAt(0);

                foreach (KeyValuePair<C.SelectionType, string> pair in ReadByOptions)
                {
                    if (pair.Key == selectedValue)
                    {
                        selectedOption = pair;
                        break;
                    }
                }
                return selectedOption;
            }
            set
            {
                // The comparison is done on the int form held by the store. An equal value leaves
                // the store untouched and raises nothing.
                if (autoReadSettings.SelectionType != (int)(value.Key))
                {
                    autoReadSettings.SelectionType = (int)(value.Key);
                    RaisePropertyChangedEvent(ReadByPropertyName);
                }
            }
        }

        public bool ContinuousReading
        {
            get
            {
                return autoReadSettings.ContinuousReading;
            }
            set
            {
                if (autoReadSettings.ContinuousReading != value)
                {
                    autoReadSettings.ContinuousReading = value;
                    RaisePropertyChangedEvent("ContinuousReading");
                }
            }
        }

        public bool ReadTheWeb
        {
            get
            {
                return autoReadSettings.ReadTheWeb;
            }
            set
            {
                if (autoReadSettings.ReadTheWeb != value)
                {
                    autoReadSettings.ReadTheWeb = value;
                    RaisePropertyChangedEvent("ReadTheWeb");
                }
            }
        }

        /// <summary>
        /// Returns false only when HighlightingMethod equals Paragraph's int value; every other
        /// stored value allows continuous reading. This property is read-only and is refreshed by
        /// the forwarded HighlightingMethod notice.
        /// </summary>
        public bool ContinuousReadingEnabled
        {
            get
            {
                if (autoReadSettings.HighlightingMethod == (int)C.HighlightingMethod.Paragraph)
                    return false;

                return true;
            }
        }

        /// <summary>
        /// Performs a linear search with an exact, case-sensitive match on ItemName. If names
        /// repeat, the first match wins; null is returned when nothing matches.
        /// </summary>
        private ScreenReadItem GetScreenReadItem(string itemName)
        {
            ScreenReadItem screenReadItem = null;

            foreach (ScreenReadItem item in autoReadSettings.ScreenReadItems)
            {
                if (item.ItemName == itemName)
                {
                    screenReadItem = item;
                    break;
                }
            }

            return screenReadItem;
        }
    }

}
