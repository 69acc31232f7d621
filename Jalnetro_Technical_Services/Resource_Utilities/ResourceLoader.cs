using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;

namespace Jalnetro_Technical_Services.Resource_Utilities
{
	/// <summary>
	/// Loads the shared string table and images that ship inside this assembly.
	/// </summary>
	public class ResourceLoader
	{
		private static ResourceManager m_strings = new ResourceManager(
			"Jalnetro_Technical_Services.Resource_Utilities.Strings", typeof(ResourceLoader).Assembly);

		public static string LoadString(string key)
		{
			return m_strings.GetString(key);
		}

		/// <summary>
		/// The image is copied out of the resource stream, so the stream can be closed.
		/// </summary>
		public static Image LoadImage(string imageName)
		{
			Assembly assembly = typeof(ResourceLoader).Assembly;
			using (Stream imageStream = assembly.GetManifestResourceStream("Images." + imageName))
			{
				if (imageStream == null)
				{
					throw new FileNotFoundException("No such image resource.", imageName);
				}
				using (Image image = Image.FromStream(imageStream))
				{
					return new Bitmap(image);
				}
			}
		}
	}
}
