using System.Windows;

namespace Jalnetro.AppBar.Wpf
{
	/// <summary>
	/// Shows the DebugConsole's trace and error lines (its DataContext).
	/// </summary>
	public partial class DebugWindow : Window
	{
		public DebugWindow()
		{
			InitializeComponent();
		}
	}
}
