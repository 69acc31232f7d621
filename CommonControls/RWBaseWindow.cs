using System.Windows;

namespace CommonControls
{
	/// <summary>
	/// The base of the program's WPF windows.
	/// </summary>
	public class RWBaseWindow : Window
	{
		/// <summary>
		/// Shows the window, restored if it was minimised, in front of the others.
		/// </summary>
		public void ShowWindow()
		{
			Show();
			if (WindowState == WindowState.Minimized)
			{
				WindowState = WindowState.Normal;
			}
			Activate();
		}
	}
}
