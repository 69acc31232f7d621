/*
 * Code-behind for the vocabulary settings section; it exposes a view model as its data context. It
 * registers the window, images and definition settings for search.
 */
using System.Windows;

using Jalnetro.AppBar.Wpf.Settings.ViewModels;

namespace Jalnetro.AppBar.Wpf.Settings.Windows
{
	/// <summary>
	/// Interaction logic for VocabularySettingsControl.xaml
	/// </summary>
	public partial class VocabularySettingsControl : SettingsSectionControl
	{
		private VocabularySettingsViewModel viewModel;

		/// <summary>
		/// Assigning a view model also makes it the DataContext for the section's bindings.
		/// </summary>
		public VocabularySettingsViewModel ViewModel
		{
			get { return viewModel; }
			set
			{
				viewModel = value;
				DataContext = viewModel;
			}
		}

		public VocabularySettingsControl()
		{
			InitializeComponent();
		}

		public override void CreateSearchTerms()
		{
			// Each of the three settings is added twice, once for its control and once for its
			// label. Both entries use the label's text.
			SearchTerms.Add(VocabWindowSettingControl, GetSearchTextFromLabel(VocabWindowSettingLabel));
			SearchTerms.Add(VocabImagesSettingControl, GetSearchTextFromLabel(VocabImagesSettingLabel));
			SearchTerms.Add(VocabDefinitionSettingControl, GetSearchTextFromLabel(VocabDefinitionSettingLabel));
			SearchTerms.Add(VocabWindowSettingLabel, GetSearchTextFromLabel(VocabWindowSettingLabel));
			SearchTerms.Add(VocabImagesSettingLabel, GetSearchTextFromLabel(VocabImagesSettingLabel));
			SearchTerms.Add(VocabDefinitionSettingLabel, GetSearchTextFromLabel(VocabDefinitionSettingLabel));
		}
	}
}
