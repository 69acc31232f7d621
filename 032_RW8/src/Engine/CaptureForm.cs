using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CommonControls;

namespace RW8
{
	/// <summary>
	/// The grabbed screen shown full-screen, on which the user picks the area to read, as
	/// ScreenshotReader.CaptureBy names: Rectangle, a dragged rectangle; Freehand, the bounds of a
	/// drawn path; Hover, the window under the pointer where it is clicked. Escape picks nothing.
	/// </summary>
	internal class CaptureForm : Form
	{
		/// <summary>
		/// Hover without the platform's window: the area grows until each side has this many
		/// pixels of one colour beyond it.
		/// </summary>
		private const int PlainMargin = 16;

		[DllImport("user32.dll")]
		private static extern IntPtr WindowFromPoint(Point point);
		[DllImport("user32.dll")]
		private static extern bool GetWindowRect(IntPtr hWnd, ref RECT rect);

		/// <summary>
		/// The picked area on the grab; empty when nothing was picked.
		/// </summary>
		public Rectangle Chosen;

		private readonly Bitmap grab;
		private readonly string captureBy;
		private readonly List<Point> path = new List<Point>();

		public CaptureForm(Bitmap grab, string captureBy)
		{
			this.grab = grab;
			this.captureBy = captureBy;
			BackgroundImage = grab;
			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.Manual;
			Bounds = Screen.PrimaryScreen.Bounds;
			TopMost = true;
			ShowInTaskbar = false;
			DoubleBuffered = true;
			Cursor = Cursors.Cross;
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
				Close();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (captureBy == Screenshot.CaptureByHover)
			{
				Chosen = AreaAt(e.Location);
				Close();
			}
			else
				path.Add(e.Location);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (path.Count == 0)
				return;
			if (captureBy == Screenshot.CaptureByFreehand || path.Count == 1)
				path.Add(e.Location);
			else
				path[1] = e.Location;
			Invalidate();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			if (path.Count == 0)
				return;
			Chosen = Around(path);
			Close();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (path.Count < 2)
				return;
			if (captureBy == Screenshot.CaptureByFreehand)
				e.Graphics.DrawLines(Pens.Red, path.ToArray());
			else
				e.Graphics.DrawRectangle(Pens.Red, Around(path));
		}

		private static Rectangle Around(List<Point> points)
		{
			int left = points.Min(p => p.X), top = points.Min(p => p.Y);
			return new Rectangle(left, top, points.Max(p => p.X) - left, points.Max(p => p.Y) - top);
		}

		/// <summary>
		/// The window under the point where the platform tells it (this form hidden first);
		/// elsewhere the rectangle around the point that the grab shows edged by one colour.
		/// </summary>
		private Rectangle AreaAt(Point point)
		{
			Hide();
			try
			{
				RECT rect = new RECT();
				if (GetWindowRect(WindowFromPoint(PointToScreen(point)), ref rect))
					return RectangleToClient(Rectangle.FromLTRB(rect.left, rect.top, rect.right, rect.bottom));
			}
			catch (DllNotFoundException) { }
			catch (EntryPointNotFoundException) { }

			Rectangle area = new Rectangle(point, new Size(1, 1));
			Rectangle screen = new Rectangle(Point.Empty, grab.Size);
			for (bool grown = true; grown; )
			{
				grown = false;
				foreach (Rectangle side in new[] {
					new Rectangle(area.Left - PlainMargin, area.Top, PlainMargin, area.Height),
					new Rectangle(area.Right, area.Top, PlainMargin, area.Height),
					new Rectangle(area.Left, area.Top - PlainMargin, area.Width, PlainMargin),
					new Rectangle(area.Left, area.Bottom, area.Width, PlainMargin) })
				{
					Rectangle strip = Rectangle.Intersect(side, screen);
					if (!strip.IsEmpty && !OneColour(strip))
					{
						area = Rectangle.Union(area, strip);
						grown = true;
					}
				}
			}
			return area;
		}

		private bool OneColour(Rectangle strip)
		{
			int first = grab.GetPixel(strip.X, strip.Y).ToArgb();
			for (int x = strip.Left; x < strip.Right; x++)
				for (int y = strip.Top; y < strip.Bottom; y++)
					if (grab.GetPixel(x, y).ToArgb() != first)
						return false;
			return true;
		}
	}
}
