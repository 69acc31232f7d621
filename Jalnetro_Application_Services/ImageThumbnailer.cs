using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Jalnetro_Application_Services
{
	/// <summary>
	/// Makes the small picture of an image that lists and web pages show in its place.
	/// </summary>
	public class ImageThumbnailer
	{
		private const int m_thumbnailSize = 48;

		/// <summary>
		/// Writes the thumbnail of the image to a PNG file named after the id in the temporary
		/// folder and gives its path. The file is written again only when the image changed or
		/// the file is missing.
		/// </summary>
		public static string ThumbnailWebImageToFile(bool imageChanged, byte[] image, string id)
		{
			string folder = Path.Combine(Path.GetTempPath(), "Thumbnails");
			string thumbnailFile = Path.Combine(folder, id + ".png");
			if (imageChanged == true || File.Exists(thumbnailFile) == false)
			{
				Directory.CreateDirectory(folder);
				using (Image fullImage = Image.FromStream(new MemoryStream(image)))
				{
					float scale = System.Math.Min(1f, (float)m_thumbnailSize / System.Math.Max(fullImage.Width, fullImage.Height));
					int width = System.Math.Max(1, (int)(fullImage.Width * scale));
					int height = System.Math.Max(1, (int)(fullImage.Height * scale));
					using (Image thumbnail = new Bitmap(fullImage, width, height))
					{
						thumbnail.Save(thumbnailFile, ImageFormat.Png);
					}
				}
			}
			return thumbnailFile;
		}
	}
}
