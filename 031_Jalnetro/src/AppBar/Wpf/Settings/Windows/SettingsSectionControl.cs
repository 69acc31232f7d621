using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Jalnetro.AppBar.Wpf.Settings.Windows
{
    /// <summary>
    /// Represents a UserControl that is part of the Settings window.
    /// 
    /// Contains logic to search for specific setting terms in the setting controls contained in the section.
    /// </summary>
    public abstract class SettingsSectionControl : UserControl
    {
        public Dictionary<FrameworkElement, string> SearchTerms { get; set; }

        /// <summary>
        /// Gets all the UIElements that are part of this settings section.
        /// </summary>
        public List<FrameworkElement> SettingControls
        {
            get
            {
                // Returns a new list on each call, so changing it leaves SearchTerms unchanged.
                return SearchTerms.Keys.ToList();
            }
        }

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);

            // Must exist before CreateSearchTerms, which fills it. Until OnInitialized runs,
            // SearchTerms is null and SettingControls cannot be read.
            SearchTerms = new Dictionary<FrameworkElement, string>();

            CreateSearchTerms();
        }

        /// <summary>
        /// Builds the list of UIElements and associated search terms that make up this settings section.
        /// </summary>
        public abstract void CreateSearchTerms();

        protected string GetSearchTextFromLabels(List<Label> labels)
        {
            StringBuilder sb = new StringBuilder();
            foreach (Label label in labels)
            {
                sb.Append(GetSearchTextFromLabel(label));
                sb.Append(" ");
            }

            // Trim drops the trailing separator, so labels "Voice" and "Speed" give "voice speed".
            // An empty list gives an empty string.
            return sb.ToString().Trim();
        }

        protected string GetSearchTextFromLabel(Label label)
        {
            return label.Content.ToString().ToLower();
        }

        protected string GetSearchTextFromButton(Button button)
        {
            return button.Content.ToString().ToLower();
        }

        protected string GetSearchTextFromContent(AccessText accessText)
        {
            return accessText.Text.ToLower();
        }

        protected string GetSearchTextFromHyperLink(Hyperlink hyperLink)
        {
            // Only the first inline is read, and it must be a Run. Any later inlines are ignored.
            return ((hyperLink.Inlines.FirstInline) as Run).Text.ToLower();
        }

        protected string GetSearchTextFromTextblock(TextBlock textblock)
        {
            return textblock.Text.ToLower();
        }
    }
}
