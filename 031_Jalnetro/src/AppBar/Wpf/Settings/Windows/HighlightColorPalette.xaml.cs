using System.Windows.Controls;

namespace Jalnetro.AppBar.Wpf.Settings.Windows
{
	/// <summary>
	/// Interaction logic for HighlightColorPalette.xaml
	/// </summary>
	public partial class HighlightColorPalette : UserControl
	{
		public HighlightColorPalette()
		{
			InitializeComponent();
		}
	}
}
