using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MenuExtender
{
	/// <summary>
	/// Draws the menu items it is enabled for with an image from its ImageList beside the text,
	/// on the toolbar's background colour.
	/// </summary>
	public class MenuExtender
	{
		private const int ImageGap = 4;
		private readonly Dictionary<MenuItem, int> _imageIndexes = new Dictionary<MenuItem, int>();

		public ImageList ImageList { get; set; }

		/// <summary>
		/// The fact finder's menu keeps the system's menu colours.
		/// </summary>
		public bool bIsFactFinder { get; set; }

		/// <summary>
		/// The toolbar's background colour by name, e.g. "Blue".
		/// </summary>
		public string sBackColour { get; set; }

		public void SetExtEnable(MenuItem item, bool enable)
		{
			item.OwnerDraw = enable;
			item.MeasureItem -= MeasureItem;
			item.DrawItem -= DrawItem;
			if (enable)
			{
				item.MeasureItem += MeasureItem;
				item.DrawItem += DrawItem;
			}
		}

		public void SetImageIndex(MenuItem item, int index)
		{
			_imageIndexes[item] = index;
		}

		private void MeasureItem(object sender, MeasureItemEventArgs e)
		{
			MenuItem item = (MenuItem)sender;
			Size imageSize = ImageList != null ? ImageList.ImageSize : Size.Empty;
			Size textSize = TextRenderer.MeasureText(item.Text, SystemInformation.MenuFont);
			e.ItemWidth = imageSize.Width + ImageGap * 2 + textSize.Width;
			e.ItemHeight = System.Math.Max(imageSize.Height, textSize.Height) + ImageGap;
		}

		private void DrawItem(object sender, DrawItemEventArgs e)
		{
			MenuItem item = (MenuItem)sender;
			Color back = bIsFactFinder || string.IsNullOrEmpty(sBackColour) ? SystemColors.Menu : Color.FromName(sBackColour);
			bool selected = (e.State & DrawItemState.Selected) != 0;
			using (Brush brush = new SolidBrush(selected ? SystemColors.Highlight : back))
			{
				e.Graphics.FillRectangle(brush, e.Bounds);
			}

			int imageWidth = ImageList != null ? ImageList.ImageSize.Width : 0;
			int index;
			if (ImageList != null && _imageIndexes.TryGetValue(item, out index) && index < ImageList.Images.Count)
			{
				ImageList.Draw(e.Graphics, e.Bounds.Left + ImageGap / 2, e.Bounds.Top + ImageGap / 2, index);
			}

			Rectangle textBounds = new Rectangle(e.Bounds.Left + imageWidth + ImageGap * 2, e.Bounds.Top, e.Bounds.Width, e.Bounds.Height);
			TextRenderer.DrawText(e.Graphics, item.Text, SystemInformation.MenuFont, textBounds,
				selected ? SystemColors.HighlightText : SystemColors.MenuText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
		}
	}
}
