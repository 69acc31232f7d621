/*
 * Code-behind for the language settings section: it exposes a view model as its data context and
 * registers the language control for settings search.
 */
using Jalnetro.AppBar.Wpf.Settings.ViewModels;

namespace Jalnetro.AppBar.Wpf.Settings.Windows
{
	/// <summary>
	/// Interaction logic for LanguageSettingsControl.xaml
	/// </summary>
	public partial class LanguageSettingsControl : SettingsSectionControl
	{
		private LanguageSettingsViewModel viewModel;

		/// <summary>
		/// The setter also replaces DataContext, so XAML bindings switch to each newly assigned
		/// view model.
		/// </summary>
		public LanguageSettingsViewModel ViewModel
		{
			get { return viewModel; }
			set
			{
				viewModel = value;
				DataContext = viewModel;
			}
		}

		public LanguageSettingsControl()
		{
			InitializeComponent();
		}

		public override void CreateSearchTerms()
		{
			// The control is keyed under the text read from its label.
			SearchTerms.Add(LanguageSettingControl, GetSearchTextFromLabel(LanguageSettingLabel));
		}
	}
}
