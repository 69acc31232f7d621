namespace Jalnetro.AppBar.Wpf.Settings.Windows
{
	/// <summary>
	/// The dictionary's options; the DataContext is the DictionarySettingsViewModel.
	/// </summary>
	public partial class DictionarySettingsControl : SettingsSectionControl
	{
		public DictionarySettingsControl()
		{
			InitializeComponent();
		}

		public override void CreateSearchTerms()
		{
			SearchTerms.Add(PopupDictionarySettingControl, GetSearchTextFromLabel(PopupDictionarySettingLabel));
		}
	}
}
