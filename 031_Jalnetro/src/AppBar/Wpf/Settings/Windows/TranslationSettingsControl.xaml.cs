namespace Jalnetro.AppBar.Wpf.Settings.Windows
{
	/// <summary>
	/// The translator's option; the DataContext is the TranslationSettingsViewModel.
	/// </summary>
	public partial class TranslationSettingsControl : SettingsSectionControl
	{
		public TranslationSettingsControl()
		{
			InitializeComponent();
		}

		public override void CreateSearchTerms()
		{
			SearchTerms.Add(SimpleTranslationSettingControl, GetSearchTextFromLabel(SimpleTranslationSettingLabel));
		}
	}
}
