/*
 * Code-behind for the features settings section; it only loads its XAML and contributes no search
 * terms.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;

namespace Jalnetro.AppBar.Wpf.Settings.Windows
{
	/// <summary>
	/// Interaction logic for FeaturesSettingsControl.xaml
	/// </summary>
	public partial class FeaturesSettingsControl : SettingsSectionControl
	{
        public FeaturesSettingsControl()
        {
			InitializeComponent();
		}

        #region Settings Manager Control Functions
        public override void CreateSearchTerms()
        {
            // nothing to see here
        }
        #endregion       

    }
}
