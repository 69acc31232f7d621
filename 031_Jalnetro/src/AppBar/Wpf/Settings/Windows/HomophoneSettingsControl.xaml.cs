/*
 * Code-behind for the homophone settings section. Setting ViewModel also sets DataContext, so the
 * bindings resolve against it. The section registers four label texts for the settings search.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;
using Jalnetro.AppBar.Wpf.Settings.ViewModels;

namespace Jalnetro.AppBar.Wpf.Settings.Windows
{
	/// <summary>
	/// Interaction logic for HomophoneSettingsControl.xaml
	/// </summary>
	public partial class HomophoneSettingsControl : SettingsSectionControl
	{
		private HomophoneSettingsViewModel viewModel;

		public HomophoneSettingsViewModel ViewModel
		{
			get { return viewModel; }
			// The DataContext assignment is what connects the XAML bindings; setting only the
			// backing field would leave the controls unbound.
			set
			{
				viewModel = value;
				// Set the data context on the controls.
				DataContext = viewModel;
			}
		}

		public HomophoneSettingsControl()
		{
			InitializeComponent();
		}

		#region Settings Manager Control Functions
		/// <summary>
		/// Each label is mapped to the search text extracted from it, so a search can locate the
		/// matching label in this section.
		/// </summary>
		public override void CreateSearchTerms()
		{

			// Add all the terms that may be found within the binding
			SearchTerms.Add(HomoDatabaseLabel,
				GetSearchTextFromLabel(HomoDatabaseLabel));

			SearchTerms.Add(ResetIgnoreListLabel,
				GetSearchTextFromLabel(ResetIgnoreListLabel));

			SearchTerms.Add(IncludeConfusablesLabel,
				GetSearchTextFromLabel(IncludeConfusablesLabel));
		    SearchTerms.Add(HomoColourSettingLabel,
		        GetSearchTextFromLabel(HomoColourSettingLabel));
        }
		#endregion

		#region Private Methods

		private void ResetIgnoreListButton_Click(object sender, System.Windows.RoutedEventArgs e)
		{
		}
		#endregion
	}
}
