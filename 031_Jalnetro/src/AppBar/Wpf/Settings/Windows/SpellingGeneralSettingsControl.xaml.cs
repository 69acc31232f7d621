/*
 * Code-behind for the general spelling settings section, which registers its controls for settings
 * search and opens hyperlinks from its XAML. Search entries pair each control, and often its
 * label, with text taken from that label. The navigation handler hands the link's address to the
 * operating system.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Navigation;

namespace Jalnetro.AppBar.Wpf.Settings.Windows
{
	/// <summary>
	/// Interaction logic for SpellingGeneralSettingsControl.xaml
	/// </summary>
	public partial class SpellingGeneralSettingsControl : SettingsSectionControl
	{
		public SpellingGeneralSettingsControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Label and control each get an entry under the same label text, so a match can resolve to
		/// either element. The feedback entry reads its text from a TextBlock rather than a label.
		/// </summary>
		public override void CreateSearchTerms()
		{
			SearchTerms.Add(CheckItHeader, GetSearchTextFromLabel(CheckItHeader));
			SearchTerms.Add(orderByContextSettingControl, GetSearchTextFromLabel(orderByContextLabel));
			SearchTerms.Add(orderByContextLabel, GetSearchTextFromLabel(orderByContextLabel));
			SearchTerms.Add(speakWordLabel, GetSearchTextFromLabel(speakWordLabel));
			SearchTerms.Add(speakWordSettingControl, GetSearchTextFromLabel(speakWordLabel));
			SearchTerms.Add(classicSpellCheckLabel, GetSearchTextFromLabel(classicSpellCheckLabel));
			SearchTerms.Add(classicSpellCheckControl, GetSearchTextFromLabel(classicSpellCheckLabel));
			SearchTerms.Add(rightClickSpellCheckControl, GetSearchTextFromLabel(rightClickSpellCheckLabel));
			SearchTerms.Add(rightClickSpellCheckLabel, GetSearchTextFromLabel(rightClickSpellCheckLabel));
			SearchTerms.Add(CheckItFeedbackControl, GetSearchTextFromTextblock(CheckItFeedbackControl));
		}

		/// <summary>
		/// Passes the link's absolute URI to Process.Start. It then marks the event handled so it
		/// is not routed further.
		/// </summary>
		private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
		{
			Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
			e.Handled = true;
		}
	}
}
