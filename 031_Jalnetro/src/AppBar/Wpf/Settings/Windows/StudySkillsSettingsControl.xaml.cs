/*
 * Code-behind for the study skills settings section; it sets its data context through a ViewModel
 * property and registers highlight, colour, separator and collection settings for search. Each
 * entry maps an element to the text of its matching label.
 */
namespace Jalnetro.AppBar.Wpf.Settings.Windows
{
	/// <summary>
	/// Interaction logic for StudySkillsSettingsControl.xaml
	/// </summary>
	public partial class StudySkillsSettingsControl : SettingsSectionControl
	{
		private StudySkillsSettingsControl viewModel;

		/// <summary>
		/// The setter also assigns the value to DataContext, so bindings use whatever object is set
		/// here.
		/// </summary>
		public StudySkillsSettingsControl ViewModel
		{
			get { return viewModel; }
			set
			{
				viewModel = value;
				DataContext = viewModel;
			}
		}

		public StudySkillsSettingsControl()
		{
			InitializeComponent();
		}

		public override void CreateSearchTerms()
		{
			// Only the collect-multiple and highlight-colour labels get entries of their own,
			// alongside their controls.
			SearchTerms.Add(HighlightColourSettingControl, GetSearchTextFromLabel(HighlightColourSettingLabel));
			SearchTerms.Add(HighlightOrderSettingControl, GetSearchTextFromLabel(HighlightOrderSettingLabel));
			SearchTerms.Add(ColorSepSettingControl, GetSearchTextFromLabel(ColorSepSettingLabel));
			SearchTerms.Add(HighlightSepSettingControl, GetSearchTextFromLabel(HighlightSepSettingLabel));
			SearchTerms.Add(CollectMultipleSettingControl, GetSearchTextFromLabel(CollectMultipleSettingLabel));
			SearchTerms.Add(CollectMultipleSettingLabel, GetSearchTextFromLabel(CollectMultipleSettingLabel));
			SearchTerms.Add(HighlightColourSettingLabel, GetSearchTextFromLabel(HighlightColourSettingLabel));
		}
	}
}
