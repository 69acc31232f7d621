using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Jalnetro_Presentation_Services
{
	/// <summary>
	/// Base for a window's image set: loads icons by name from one folder into 32-bit image
	/// lists, so their alpha channel is kept when they are drawn.
	/// </summary>
	public class AlphaBlendImages
	{
		private string m_imageFolder;

		public AlphaBlendImages(string imageFolder)
		{
			m_imageFolder = imageFolder;
		}

		protected Icon LoadIcon(string iconName)
		{
			return new Icon(Path.Combine(m_imageFolder, iconName));
		}

		protected ImageList LoadImageList(string[] iconNames)
		{
			ImageList imageList = new ImageList();
			PopulateImageList(iconNames, ref imageList);
			return imageList;
		}

		/// <summary>
		/// Adds each icon under its name; the list takes the size of the first icon.
		/// </summary>
		protected void PopulateImageList(string[] iconNames, ref ImageList imageList)
		{
			imageList.ColorDepth = ColorDepth.Depth32Bit;
			foreach (string iconName in iconNames)
			{
				Icon icon = LoadIcon(iconName);
				if (imageList.Images.Count == 0)
				{
					imageList.ImageSize = icon.Size;
				}
				imageList.Images.Add(iconName, icon);
			}
		}
	}
}
