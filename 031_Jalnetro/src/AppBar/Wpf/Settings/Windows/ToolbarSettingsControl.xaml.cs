/*
 * Code-behind for the toolbar settings section: it binds a toolbar view model through DataContext
 * and registers icon, text, colour, startup and bibliography settings for search. A click handler
 * forwards to the view model to start lock-down mode.
 */
using System.Windows;
using Jalnetro.AppBar.Wpf.Settings.ViewModels;

namespace Jalnetro.AppBar.Wpf.Settings.Windows
{
	/// <summary>
	/// Interaction logic for ToolbarSettingsControl.xaml
	/// </summary>
	public partial class ToolBarSettingsControl : SettingsSectionControl
	{
		private ToolbarSettingsViewModel viewModel;

		/// <summary>
		/// The setter also sets DataContext, which the click handler later reads back.
		/// </summary>
		public ToolbarSettingsViewModel ViewModel
		{
			get { return viewModel; }
			set
			{
				viewModel = value;
				DataContext = viewModel;
			}
		}

		public ToolBarSettingsControl()
		{
			InitializeComponent();
		}

		public override void CreateSearchTerms()
		{
			SearchTerms.Add(IconSizeSettingControl, GetSearchTextFromLabel(IconSizeSettingLabel));
			SearchTerms.Add(IconStyleSettingControl, GetSearchTextFromLabel(IconStyleSettingLabel));
			SearchTerms.Add(ShowTextSettingControl, GetSearchTextFromLabel(ShowTextSettingLabel));
			SearchTerms.Add(ToolbarColourSettingControl, GetSearchTextFromLabel(ToolbarColourSettingLabel));
			SearchTerms.Add(RunOnStartUpSettingControl, GetSearchTextFromLabel(RunOnStartUpSettingLabel));
			SearchTerms.Add(BibliographySettingControl, GetSearchTextFromLabel(BibliographySettingLabel));
		}

		private void RespondusSettingControl_Click(object sender, RoutedEventArgs e)
		{
			// The handler reads the view model from DataContext rather than the field, then stores
			// it in the field. The cast throws if DataContext holds another type, and a null
			// DataContext fails on the call.
			viewModel = (ToolbarSettingsViewModel)DataContext;
			viewModel.LaunchLockDownMode();
		}
	}
}
