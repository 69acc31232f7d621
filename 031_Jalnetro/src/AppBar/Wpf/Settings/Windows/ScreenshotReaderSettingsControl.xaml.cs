namespace Jalnetro.AppBar.Wpf.Settings.Windows
{
	/// <summary>
	/// The screenshot reader's options; the DataContext is the ScreenshotReaderSettingsViewModel.
	/// </summary>
	public partial class ScreenshotReaderSettingsControl : SettingsSectionControl
	{
		public ScreenshotReaderSettingsControl()
		{
			InitializeComponent();
		}

		public override void CreateSearchTerms()
		{
			SearchTerms.Add(CaptureBySettingControl, GetSearchTextFromLabel(CaptureBySettingLabel));
			SearchTerms.Add(ScreenshotToSettingControl, GetSearchTextFromLabel(ScreenshotToSettingLabel));
			SearchTerms.Add(AppendToMsWordDocSettingControl, GetSearchTextFromLabel(AppendToMsWordDocSettingLabel));
		}
	}
}
