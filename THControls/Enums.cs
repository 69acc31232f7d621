namespace THControls
{
	/// <summary>
	/// Where the toolbar sits. Numbered as Jalnetro.THControls.AppBarEdge, because the settings'
	/// AppBar.DockType holds an edge and is read back as a DockType.
	/// </summary>
	public enum DockType
	{
		Left = 0,
		Top = 1,
		Right = 2,
		Bottom = 3,
		Floating = 5
	}

	/// <summary>
	/// How the buttons are laid out: in a column (Left) or in a row (Top).
	/// </summary>
	public enum AlignType
	{
		Left,
		Top
	}

	public enum ButtonSizeType
	{
		Small,
		Large
	}

	/// <summary>
	/// Holds the sizes the toolbar can be set to.
	/// </summary>
	public class ToolBarControl
	{
		public enum AppBarSize
		{
			ToolBarSizeSmallNoText,
			ToolBarSizeSmallWithText,
			ToolBarSizeLargeNoText,
			ToolBarSizeLargeWithText
		}
	}
}

namespace Jalnetro.THControls
{
	/// <summary>
	/// The screen edge the toolbar is docked to, numbered as the shell's AppBarEdges: the listener
	/// compares raw values (0 Left, 2 Right) and the settings store them.
	/// </summary>
	public enum AppBarEdge
	{
		Left = 0,
		Top = 1,
		Right = 2,
		Bottom = 3,
		Float = 5
	}
}
