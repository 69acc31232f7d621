namespace Jalnetro.AppBar.Wpf.Settings.Windows
{
	/// <summary>
	/// The scanner's options; each panel's DataContext is its view model.
	/// </summary>
	public partial class ScanningSettingsControl : SettingsSectionControl
	{
		public ScanningSettingsControl()
		{
			InitializeComponent();
		}

		public override void CreateSearchTerms()
		{
			SearchTerms.Add(CountdownSettingControl, GetSearchTextFromLabel(CountdownSettingLabel));
			SearchTerms.Add(DuplexSettingControl, GetSearchTextFromLabel(DuplexSettingLabel));
			SearchTerms.Add(ADFSettingControl, GetSearchTextFromLabel(ADFSettingLabel));
			SearchTerms.Add(DPIOptionSettingControl, GetSearchTextFromLabel(DPIOptionSettingLabel));
			SearchTerms.Add(HideInterfaceSettingControl, GetSearchTextFromLabel(HideInterfaceSettingLabel));
			SearchTerms.Add(AutoBrightnessSettingControl, GetSearchTextFromLabel(AutoBrightnessSettingLabel));
			SearchTerms.Add(CoverFirstPageSettingControl, GetSearchTextFromLabel(CoverFirstPageSettingLabel));
			SearchTerms.Add(PdfTextOnlySettingControl, GetSearchTextFromLabel(PdfTextOnlySettingLabel));
			SearchTerms.Add(AutoSaveSettingControl, GetSearchTextFromLabel(AutoSaveSettingLabel));
			SearchTerms.Add(MSWordRetainFormatSettingControl, GetSearchTextFromLabel(MSWordRetainFormatSettingLabel));
		}
	}
}
