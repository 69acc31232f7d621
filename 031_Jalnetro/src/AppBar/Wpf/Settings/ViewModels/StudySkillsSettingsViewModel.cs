/*
 * Exposes study-skills settings to a settings view by reading and writing each value straight
 * through the injected IStudySkillsSettings store, so the view model keeps no copy of the values.
 * Three choice lists pair an enum key with a localized label; they are filled from resource
 * strings at construction and refilled whenever the resources raise CultureChanged. Each
 * selected-choice property maps the stored enum to its pair in the matching list, and each setter
 * writes only the key back to the store. Every setter, including the plain boolean flags, raises a
 * change notification only when the stored value actually differs.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using CommonControls;
using RW8;
using Jalnetro.ReadAndWrite.UI;

namespace Jalnetro.AppBar.Wpf.Settings.ViewModels
{
    public class StudySkillsSettingsViewModel : ObservableObject
	{      
		/// <summary>
		/// Every property getter reads from this store on each call and every setter writes to it,
		/// so a value changed elsewhere in the store shows on the next get.
		/// </summary>
		private IStudySkillsSettings studySkillsSettings;
		/// <summary>
		/// The three lists are readonly and never replaced; the populate methods clear and refill
		/// the same instances, so a view bound to them keeps one collection and sees the changes
		/// through its collection notifications.
		/// </summary>
		private readonly ObservableCollection<KeyValuePair<StudySkillsSettings.HighlightSep, string>> highlightSeparators = new ObservableCollection<KeyValuePair<StudySkillsSettings.HighlightSep, string>>();
		private readonly ObservableCollection<KeyValuePair<StudySkillsSettings.ColorSep, string>> colorSeparators = new ObservableCollection<KeyValuePair<StudySkillsSettings.ColorSep, string>>();
		private readonly ObservableCollection<KeyValuePair<StudySkillsSettings.HighlightOrderBy, string>> collectOrders = new ObservableCollection<KeyValuePair<StudySkillsSettings.HighlightOrderBy, string>>();
        private IResources resources;

        public StudySkillsSettingsViewModel(IStudySkillsSettings studySkillsSettings, IResources resources)
		{
			this.studySkillsSettings = studySkillsSettings;
			this.resources = resources;

            // The handler re-reads every label in the new culture, and the populate calls must
            // come after resources is assigned because each one calls GetLocalizedValue.
            this.resources.CultureChanged += Resources_CultureChanged;
            PopulateHighlightSeparatorsOptions();
            PopulateColorSeparatorsOptions();
            PopulateCollectOrderOptions();
		}

        /// <summary>
        /// Refilling replaces every pair, including the one the view had selected, so each
        /// selected-choice property is re-announced; its getter then returns the pair for the same
        /// stored key with the label in the new language.
        /// </summary>
        private void Resources_CultureChanged(object sender, EventArgs e)
        {
            PopulateHighlightSeparatorsOptions();
            RaisePropertyChangedEvent("HighlightSeparator");
            PopulateColorSeparatorsOptions();
            RaisePropertyChangedEvent("ColorSeparator");
            PopulateCollectOrderOptions();
            RaisePropertyChangedEvent("CollectOrder");
        }

        /// <summary>
        /// The Add order sets the display order and the fallback: byLine is added first, so the
        /// HighlightSeparator getter returns it when the stored value matches no entry.
        /// </summary>
        private void PopulateHighlightSeparatorsOptions()
        {
            this.highlightSeparators.Clear();
            this.highlightSeparators.Add(new KeyValuePair<StudySkillsSettings.HighlightSep, string>(StudySkillsSettings.HighlightSep.byLine, this.resources.GetLocalizedValue("SettingsHighlightsSeparateByLine")));
            this.highlightSeparators.Add(new KeyValuePair<StudySkillsSettings.HighlightSep, string>(StudySkillsSettings.HighlightSep.byNone, this.resources.GetLocalizedValue("SettingsHighlightsSeparateByNone")));
            this.highlightSeparators.Add(new KeyValuePair<StudySkillsSettings.HighlightSep, string>(StudySkillsSettings.HighlightSep.bySpace, this.resources.GetLocalizedValue("SettingsHighlightsSeparateBySpace")));
            this.highlightSeparators.Add(new KeyValuePair<StudySkillsSettings.HighlightSep, string>(StudySkillsSettings.HighlightSep.byTab, this.resources.GetLocalizedValue("SettingsHighlightsSeparateByTab")));
        }

        /// <summary>
        /// byNone is added first, so the ColorSeparator getter falls back to it when no entry
        /// matches the stored value.
        /// </summary>
        private void PopulateColorSeparatorsOptions()
        {
            this.colorSeparators.Clear();
            this.colorSeparators.Add(new KeyValuePair<StudySkillsSettings.ColorSep, string>(StudySkillsSettings.ColorSep.byNone, this.resources.GetLocalizedValue("SettingsHighlightsSeparateColorsByNone")));
            this.colorSeparators.Add(new KeyValuePair<StudySkillsSettings.ColorSep, string>(StudySkillsSettings.ColorSep.byPage, this.resources.GetLocalizedValue("SettingsHighlightsSeparateColorsByPage")));
            this.colorSeparators.Add(new KeyValuePair<StudySkillsSettings.ColorSep, string>(StudySkillsSettings.ColorSep.byParagraph, this.resources.GetLocalizedValue("SettingsHighlightsSeparateColorsByParagraph")));          
        }

        /// <summary>
        /// orderByColor is added first and is the fallback for the CollectOrder getter.
        /// </summary>
        private void PopulateCollectOrderOptions()
        {
            this.collectOrders.Clear();
            this.collectOrders.Add(new KeyValuePair<StudySkillsSettings.HighlightOrderBy, string>(StudySkillsSettings.HighlightOrderBy.orderByColor, this.resources.GetLocalizedValue("SettingsHighlightsOrderByColor")));
            this.collectOrders.Add(new KeyValuePair<StudySkillsSettings.HighlightOrderBy, string>(StudySkillsSettings.HighlightOrderBy.orderByPosition, this.resources.GetLocalizedValue("SettingsHighlightsOrderByPosition")));
            this.collectOrders.Add(new KeyValuePair<StudySkillsSettings.HighlightOrderBy, string>(StudySkillsSettings.HighlightOrderBy.orderByTime, this.resources.GetLocalizedValue("SettingsHighlightsOrderByTime")));
        }

        /// <summary>
        /// Returns the same instance for the life of the view model, and its contents are swapped
        /// in place on a culture change.
        /// </summary>
        public ObservableCollection<KeyValuePair<StudySkillsSettings.HighlightSep, string>> HighlightSeparators
		{
			get
			{
				return this.highlightSeparators;
			}
		}

        public ObservableCollection<KeyValuePair<StudySkillsSettings.ColorSep, string>> ColorSeparators
        {
            get
            {
                return this.colorSeparators;
            }
        }

        public ObservableCollection<KeyValuePair<StudySkillsSettings.HighlightOrderBy, string>> CollectOrders
        {
            get
            {
                return this.collectOrders;
            }
        }

        public KeyValuePair<StudySkillsSettings.HighlightSep, string> HighlightSeparator
        {
            get
            {
                // The getter does a linear scan for the pair whose key equals the stored value.
                // Because the list is filled in the constructor, ElementAt(0) has an element to
                // return as a default. If the store holds a value with no entry, the first pair is
                // returned and the store is left unchanged.
                StudySkillsSettings.HighlightSep selectedKey = this.studySkillsSettings.HighlightSeparator;
                var retVal = this.HighlightSeparators.ElementAt(0);
                foreach (var value in this.HighlightSeparators)
                {
                    if (value.Key == selectedKey)
                    {
                        retVal = value;
                        break;
                    }
                }

                return retVal;
            }
            set
            {
                // Only the key is compared, so picking a pair with the same key but a different
                // label writes nothing and raises no notification.
                if (this.studySkillsSettings.HighlightSeparator != value.Key)
                {
                    this.studySkillsSettings.HighlightSeparator = value.Key;
                    RaisePropertyChangedEvent("HighlightSeparator");
                }
            }
        }

        public KeyValuePair<StudySkillsSettings.ColorSep, string> ColorSeparator
        {
            get
            {
                // Same lookup as HighlightSeparator. For example, a stored byPage matches the
                // second entry; an unlisted value yields byNone.
                StudySkillsSettings.ColorSep selectedKey = this.studySkillsSettings.ColorSeparator;
                var retVal = this.ColorSeparators.ElementAt(0);
                foreach (var value in this.ColorSeparators)
                {
                    if (value.Key == selectedKey)
                    {
                        retVal = value;
                        break;
                    }
                }

                return retVal;
            }
            set
            {
                // The label part of the incoming pair is dropped; the store holds only the enum
                // key.
                if (this.studySkillsSettings.ColorSeparator != value.Key)
                {
                    this.studySkillsSettings.ColorSeparator = value.Key;
                    RaisePropertyChangedEvent("ColorSeparator");
                }
            }
        }

        public KeyValuePair<StudySkillsSettings.HighlightOrderBy, string> CollectOrder
        {
            get
            {
                // Same lookup. A stored orderByTime matches the third entry; an unlisted value
                // yields orderByColor.
                StudySkillsSettings.HighlightOrderBy selectedKey = this.studySkillsSettings.CollectOrder;
                var retVal = this.CollectOrders.ElementAt(0);
                foreach (var value in this.CollectOrders)
                {
                    if (value.Key == selectedKey)
                    {
                        retVal = value;
                        break;
                    }
                }

                return retVal;
            }
            set
            {
                // Notification is raised after the store is written, so a listener that reads
                // CollectOrder during the event sees the new key.
                if (this.studySkillsSettings.CollectOrder != value.Key)
                {
                    this.studySkillsSettings.CollectOrder = value.Key;
                    RaisePropertyChangedEvent("CollectOrder");
                }
            }
        }

        /// <summary>
        /// The boolean flags have no list or lookup: the getter passes the stored value through and
        /// the setter writes only on a real change.
        /// </summary>
        public bool MultiDocHighlighting
		{
			get
			{
				return this.studySkillsSettings.MultiDocHighlighting;
			}
			set
			{
				if (this.studySkillsSettings.MultiDocHighlighting != value)
				{
					this.studySkillsSettings.MultiDocHighlighting = value;
					RaisePropertyChangedEvent("MultiDocHighlighting");
				}
			}
		}

        /// <summary>
        /// Each colour flag is stored on its own, so any mix of the four can be on at once,
        /// including none.
        /// </summary>
        public bool CollectYellowHighlight
        {
            get
            {
                return this.studySkillsSettings.CollectYellowHighlight;
            }
            set
            {
                if (this.studySkillsSettings.CollectYellowHighlight != value)
                {
                    this.studySkillsSettings.CollectYellowHighlight = value;
                    RaisePropertyChangedEvent("CollectYellowHighlight");
                }
            }
        }

        /// <summary>
        /// Same pass-through pattern as CollectYellowHighlight, writing only when the value
        /// differs.
        /// </summary>
        public bool CollectBlueHighlight
        {
            get
            {
                return this.studySkillsSettings.CollectBlueHighlight;
            }
            set
            {
                if (this.studySkillsSettings.CollectBlueHighlight != value)
                {
                    this.studySkillsSettings.CollectBlueHighlight = value;
                    RaisePropertyChangedEvent("CollectBlueHighlight");
                }
            }
        }

        /// <summary>
        /// Same pass-through pattern; setting the current value again raises nothing.
        /// </summary>
        public bool CollectGreenHighlight
        {
            get
            {
                return this.studySkillsSettings.CollectGreenHighlight;
            }
            set
            {
                if (this.studySkillsSettings.CollectGreenHighlight != value)
                {
                    this.studySkillsSettings.CollectGreenHighlight = value;
                    RaisePropertyChangedEvent("CollectGreenHighlight");
                }
            }
        }

        /// <summary>
        /// Last of the four colour flags, following the same compare-then-write-then-notify order
        /// as the others.
        /// </summary>
        public bool CollectPinkHighlight
        {
            get
            {
                return this.studySkillsSettings.CollectPinkHighlight;
            }
            set
            {
                if (this.studySkillsSettings.CollectPinkHighlight != value)
                {
                    this.studySkillsSettings.CollectPinkHighlight = value;
                    RaisePropertyChangedEvent("CollectPinkHighlight");
                }
            }
        }
    }
}
