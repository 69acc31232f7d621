namespace Jalnetro.AppBar.Wpf.Settings.Windows
{
	/// <summary>
	/// The prediction window's, speech's and learning's options; each panel's DataContext is its view model.
	/// </summary>
	public partial class PredictionSettingsControl : SettingsSectionControl
	{
		public PredictionSettingsControl()
		{
			InitializeComponent();
		}

		public override void CreateSearchTerms()
		{
			SearchTerms.Add(PredictOneWordAheadSettingControl, GetSearchTextFromLabel(PredictOneWordAheadSettingLabel));
			SearchTerms.Add(InsertSpaceAfterSettingControl, GetSearchTextFromLabel(InsertSpaceAfterSettingLabel));
			SearchTerms.Add(AutoAdjustHeightSettingControl, GetSearchTextFromLabel(AutoAdjustHeightSettingLabel));
			SearchTerms.Add(FollowCursorSettingControl, GetSearchTextFromLabel(FollowCursorSettingLabel));
			SearchTerms.Add(UseSpellingForPredictionsSettingControl, GetSearchTextFromLabel(UseSpellingForPredictionsSettingLabel));
			SearchTerms.Add(SpeakOnHoverSettingControl, GetSearchTextFromLabel(SpeakOnHoverSettingLabel));
			SearchTerms.Add(SpeakWordWhenClickedSettingControl, GetSearchTextFromLabel(SpeakWordWhenClickedSettingLabel));
			SearchTerms.Add(InsertWordWhenClickedSettingControl, GetSearchTextFromLabel(InsertWordWhenClickedSettingLabel));
			SearchTerms.Add(AutoLearnAsTypeSettingControl, GetSearchTextFromLabel(AutoLearnAsTypeSettingLabel));
			SearchTerms.Add(SpellCheckBeforeLearnSettingControl, GetSearchTextFromLabel(SpellCheckBeforeLearnSettingLabel));
		}
	}
}
