namespace Jalnetro.AppBar.Wpf.Settings.Windows
{
	/// <summary>
	/// The screen masks' colours; the DataContext is the ScreenMaskSettingsViewModel.
	/// </summary>
	public partial class ScreenMaskSettingsControl : SettingsSectionControl
	{
		public ScreenMaskSettingsControl()
		{
			InitializeComponent();
		}

		public override void CreateSearchTerms()
		{
			SearchTerms.Add(ChangePageColourSettings, GetSearchTextFromLabel(ChangePageColourLabel));
			SearchTerms.Add(TintScreenSettings, GetSearchTextFromLabel(TintScreenLabel));
			SearchTerms.Add(TintTypingLineSettings, GetSearchTextFromLabel(TintTypingLineLabel));
			SearchTerms.Add(UnderlineCursorSettings, GetSearchTextFromLabel(UnderlineCursorLabel));
			SearchTerms.Add(UnderlineTypingLineSettings, GetSearchTextFromLabel(UnderlineTypingLineLabel));
		}
	}
}
