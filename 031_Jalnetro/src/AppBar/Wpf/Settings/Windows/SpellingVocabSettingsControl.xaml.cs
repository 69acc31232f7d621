/*
 * Code-behind for the spelling vocabulary settings section: it registers search terms, opens
 * hyperlinks and stops typed input in vocabulary grid cells. The professional dictionary option is
 * shown or hidden from the loaded licence and the app bar language. This check runs on Loaded and
 * again whenever the shared resources raise CultureChanged.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Input;
using System.Windows.Navigation;

using Jalnetro.ReadAndWrite.Licensing;

namespace Jalnetro.AppBar.Wpf.Settings.Windows
{
	/// <summary>
	/// Interaction logic for SpellingVocabSettingsControl.xaml
	/// </summary>
	public partial class SpellingVocabSettingsControl : SettingsSectionControl
	{
		public SpellingVocabSettingsControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Both the grid and its header are keyed under the header's text.
		/// </summary>
		public override void CreateSearchTerms()
		{
			SearchTerms.Add(dgVocabulary, GetSearchTextFromLabel(VocabListHeader));
			SearchTerms.Add(VocabListHeader, GetSearchTextFromLabel(VocabListHeader));
			SearchTerms.Add(professionalDictControl, GetSearchTextFromLabel(professionalDictLabel));
		}

		private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
		{
			Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
			e.Handled = true;
		}

		/// <summary>
		/// Marking preview text input handled stops typed characters from reaching the cell editor.
		/// </summary>
		private void DataGridCell_PreviewTextInput(object sender, TextCompositionEventArgs e)
		{
			e.Handled = true;
		}

		/// <summary>
		/// The option is collapsed if the licence's RW_Medical value is 0 or the language is "es".
		/// Only the culture handler can make it visible again.
		/// </summary>
		private void SettingsSectionControl_Loaded(object sender, RoutedEventArgs e)
		{
			RWLicence license = new RWLicence();
			license.Load();

			if (license.RW_Medical == 0 || ApplicationSettings.Instance.AppBar.Language == "es")
			{
				ProfessionalDictionaryCollapse();
			}

			CommonControls.Resources.Instance.CultureChanged += Instance_CultureChanged;
		}

		/// <summary>
		/// Reloads the licence on each culture change before deciding. For example, switching the
		/// language to "es" collapses the option even when RW_Medical is non-zero.
		/// </summary>
		private void Instance_CultureChanged(object sender, EventArgs e)
		{
			RWLicence license = new RWLicence();
			license.Load();

			if (license.RW_Medical == 0 || ApplicationSettings.Instance.AppBar.Language == "es")
			{
				ProfessionalDictionaryCollapse();
			}
			else
			{
				ProfessionalDictionaryOpen();
			}
		}

		/// <summary>
		/// Restores the label and the 30 by 30 control size that the collapse step sets to zero.
		/// </summary>
		private void ProfessionalDictionaryOpen()
		{
			professionalDictLabel.Visibility = Visibility.Visible;
			professionalDictControl.Height = 30;
			professionalDictControl.Width = 30;
		}

		/// <summary>
		/// The control is shrunk to 0 by 0 instead of having its Visibility changed.
		/// </summary>
		private void ProfessionalDictionaryCollapse()
		{
			professionalDictLabel.Visibility = Visibility.Collapsed;
			professionalDictControl.Height = 0;
			professionalDictControl.Width = 0;
		}
	}
}
