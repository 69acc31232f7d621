namespace Jalnetro.AppBar.Wpf.Settings.Windows
{
	/// <summary>
	/// The workplace toolbar's theme, named by its colour.
	/// </summary>
	public class ToolbarTheme : ColourPalette
	{
	}
}
