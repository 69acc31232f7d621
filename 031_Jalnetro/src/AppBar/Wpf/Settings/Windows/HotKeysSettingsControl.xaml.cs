namespace Jalnetro.AppBar.Wpf.Settings.Windows
{
	/// <summary>
	/// The hot keys of the toolbar's functions; the DataContext is the HotKeySettingsViewModel.
	/// </summary>
	public partial class HotKeysSettingsControl : SettingsSectionControl
	{
		public HotKeysSettingsControl()
		{
			InitializeComponent();
		}

		public override void CreateSearchTerms()
		{
			SearchTerms.Add(HotKeysSettingControl, GetSearchTextFromLabel(HotKeysSettingLabel));
		}
	}
}
