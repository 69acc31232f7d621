namespace Jalnetro.AppBar.Wpf.Settings.Windows
{
	/// <summary>
	/// The voice note's option; the DataContext is the NoteSettingsViewModel.
	/// </summary>
	public partial class NoteSettingsControl : SettingsSectionControl
	{
		public NoteSettingsControl()
		{
			InitializeComponent();
		}

		public override void CreateSearchTerms()
		{
			SearchTerms.Add(InsertInDocSettingControl, GetSearchTextFromLabel(InsertInDocSettingLabel));
		}
	}
}
