namespace Jalnetro.AppBar.Wpf.Settings.Windows
{
	/// <summary>
	/// Talk and Type's options; the DataContext is the RecognitionSettingsViewModel.
	/// </summary>
	public partial class RecognitionSettingsControl : SettingsSectionControl
	{
		public RecognitionSettingsControl()
		{
			InitializeComponent();
		}

		public override void CreateSearchTerms()
		{
			SearchTerms.Add(OfflineSpeechEnabledSettingControl, GetSearchTextFromLabel(OfflineSpeechEnabledSettingLabel));
		}
	}
}
