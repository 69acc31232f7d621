/*
 * Code-behind for the general settings section; it only loads its XAML and registers no search
 * terms.
 */
using System.Windows;
using Jalnetro.AppBar.Wpf.Settings.ViewModels;

namespace Jalnetro.AppBar.Wpf.Settings.Windows
{
	/// <summary>
	/// Interaction logic for GeneralSettingsControl.xaml
	/// </summary>
	public partial class GeneralSettingsControl : SettingsSectionControl
	{
		public GeneralSettingsControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Adds nothing to SearchTerms.
		/// </summary>
		public override void CreateSearchTerms()
		{
		}
	}
}
