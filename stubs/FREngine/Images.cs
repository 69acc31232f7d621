// Stand-in for the OCR engine's image handling: page counts and single pages of image files
// (TIFF frames through System.Drawing, PDF pages through poppler's pdfinfo and pdftoppm).
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text.RegularExpressions;

namespace FREngine.StandIn
{
	public static class Images
	{
		/// <summary>
		/// A caller's path in Windows form works here too: backslashes become the system's separator.
		/// </summary>
		public static string LocalPath(string path)
		{
			return Path.DirectorySeparatorChar == '/' && path != null ? path.Replace('\\', '/').Replace("//", "/") : path;
		}

		private static bool IsPdf(string path)
		{
			return path.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase);
		}

		public static int PageCount(string path)
		{
			path = LocalPath(path);
			if (IsPdf(path))
			{
				Match pages = Regex.Match(Run("pdfinfo", "\"" + path + "\""), @"^Pages:\s+(\d+)", RegexOptions.Multiline);
				return int.Parse(pages.Groups[1].Value);
			}
			using (System.Drawing.Image image = System.Drawing.Image.FromFile(path))
			{
				return image.GetFrameCount(FrameDimension.Page);
			}
		}

		/// <summary>
		/// Writes page pageIndex (from 0) of the file into the folder as an image, and gives its path.
		/// </summary>
		public static string PreparePage(string path, string folder, int pageIndex)
		{
			path = LocalPath(path);
			string name = Path.Combine(LocalPath(folder), Path.GetFileNameWithoutExtension(path) + "_page" + (pageIndex + 1));
			if (IsPdf(path))
			{
				Run("pdftoppm", "-r 300 -png -singlefile -f " + (pageIndex + 1) + " -l " + (pageIndex + 1) + " \"" + path + "\" \"" + name + "\"");
				return name + ".png";
			}
			using (System.Drawing.Image image = System.Drawing.Image.FromFile(path))
			{
				image.SelectActiveFrame(FrameDimension.Page, pageIndex);
				using (Bitmap page = new Bitmap(image))
				{
					page.Save(name + ".png", ImageFormat.Png);
				}
			}
			return name + ".png";
		}

		/// <summary>
		/// Saves the bitmap of a handle as an image file that the recognizer can read.
		/// </summary>
		public static string SaveBitmap(IntPtr bitmapHandle)
		{
			string file = Path.Combine(Path.GetTempPath(), "bitmap" + Guid.NewGuid().ToString("N") + ".png");
			using (Bitmap bitmap = System.Drawing.Image.FromHbitmap(bitmapHandle))
			{
				bitmap.Save(file, ImageFormat.Png);
			}
			return file;
		}

		private static string Run(string program, string arguments)
		{
			ProcessStartInfo start = new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
			using (Process process = Process.Start(start))
			{
				string output = process.StandardOutput.ReadToEnd();
				process.WaitForExit();
				if (process.ExitCode != 0)
				{
					throw new IOException(program + " could not read the file.");
				}
				return output;
			}
		}
	}
}
