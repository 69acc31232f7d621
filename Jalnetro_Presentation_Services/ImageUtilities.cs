using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Jalnetro_Presentation_Services
{
	public class ImageUtilities
	{
		/// <summary>
		/// Gives the form the icon IconFile of the icon set IconSet, found in the folder IconFolder.
		/// A form whose icon is not there keeps the one it has.
		/// </summary>
		public void PutIconOnForm(Form form, string IconFile, string IconFolder, string IconSet)
		{
			string path = Path.Combine(IconFolder, IconFile);
			if (File.Exists(path))
			{
				form.Icon = new Icon(path);
			}
		}

		/// <summary>
		/// Puts the icon IconFile of the icon set IconSet, found in the folder IconFolder, on the
		/// button. A button whose icon is not there keeps the image it has.
		/// </summary>
		public void PutIconOnButton(Button button, string IconFile, string IconFolder, string IconSet)
		{
			string path = Path.Combine(IconFolder, IconFile);
			if (File.Exists(path))
			{
				button.Image = new Icon(path).ToBitmap();
			}
		}

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
	}
}
