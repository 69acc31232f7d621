using System.Drawing;
using System.Windows.Forms;

namespace THControls
{
	/// <summary>
	/// A button of the toolbar; Tag holds its button tag. A toggle button stays pressed while
	/// Toggled is set.
	/// </summary>
	public class ToolBarButton : Control
	{
		private bool toggled;
		private bool highlighted;

		public bool ToggleButton { get; set; }

		public bool Toggled
		{
			get { return toggled; }
			set
			{
				toggled = value;
				Invalidate();
			}
		}

		/// <summary>
		/// The hover highlight, cleared when a menu the button opened has closed.
		/// </summary>
		public void setHighlight(bool highlight)
		{
			highlighted = highlight;
			Invalidate();
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			Color back = highlighted ? SystemColors.Highlight : (ToggleButton && toggled ? SystemColors.ControlDark : BackColor);
			using (Brush brush = new SolidBrush(back))
			{
				e.Graphics.FillRectangle(brush, ClientRectangle);
			}
		}
	}
}
