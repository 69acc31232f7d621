using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace RWCustomControl.Windows.Controls
{
	/// <summary>
	/// A list of the installed font families, each drawn in its own font, leaving out the fonts
	/// whose letters are symbols (NonReadableFonts).
	/// </summary>
	public class FontListBox : ListBox
	{
		private string[] nonReadableFonts = new string[0];

		public FontListBox()
		{
			FillFonts();
		}

		public string[] NonReadableFonts
		{
			get { return nonReadableFonts; }
			set
			{
				nonReadableFonts = value ?? new string[0];
				FillFonts();
			}
		}

		private void FillFonts()
		{
			Items.Clear();
			using (InstalledFontCollection fonts = new InstalledFontCollection())
			{
				foreach (FontFamily family in fonts.Families)
				{
					if (Array.IndexOf(nonReadableFonts, family.Name) < 0)
					{
						Items.Add(family.Name);
					}
				}
			}
		}

		protected override void OnMeasureItem(MeasureItemEventArgs e)
		{
			base.OnMeasureItem(e);
			e.ItemHeight = Font.Height + 4;
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			if (e.Index < 0)
			{
				return;
			}
			e.DrawBackground();
			string name = Items[e.Index].ToString();
			// A family without a regular style is drawn in the list's own font.
			Font font;
			try
			{
				font = new Font(name, Font.Size);
			}
			catch (ArgumentException)
			{
				font = (Font)Font.Clone();
			}
			using (font)
			using (Brush brush = new SolidBrush(e.ForeColor))
			{
				e.Graphics.DrawString(name, font, brush, e.Bounds.Location);
			}
			e.DrawFocusRectangle();
		}
	}
}
