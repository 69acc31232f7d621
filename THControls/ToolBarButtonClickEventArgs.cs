using System;

namespace THControls
{
	/// <summary>
	/// What a toolbar button shows and its state, as the listener reads it from a click.
	/// </summary>
	public interface IToolBarButtonDataContext
	{
		string ButtonTag { get; set; }
		bool Visible { get; set; }
		bool ToggleButton { get; set; }
		bool Toggled { get; set; }
		int Left { get; set; }
		int Top { get; set; }
	}

	public class ToolBarButtonClickEventArgs : EventArgs
	{
		public ToolBarButtonClickEventArgs(IToolBarButtonDataContext buttonDataContext)
		{
			ButtonDataContext = buttonDataContext;
		}

		public IToolBarButtonDataContext ButtonDataContext { get; private set; }
	}
}
