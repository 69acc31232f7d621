// Stand-in for Windows Image Acquisition 2.0 automation (Interop.WIA): one plain scanner whose
// pages are the image files in the folder that the SCANNER_PAGES environment variable names; each
// transfer gives the next page, round and round. Without that folder there is no device, and
// selecting one fails as WIA's own dialog does. Only the members the scanning code uses are here.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace WIA
{
	public enum WiaDeviceType { UnspecifiedDeviceType = 0, ScannerDeviceType = 1, CameraDeviceType = 2, VideoDeviceType = 3 }
	public enum WiaImageIntent { UnspecifiedIntent = 0, ColorIntent = 1, GrayscaleIntent = 2, TextIntent = 4 }
	public enum WiaImageBias { MinimizeSize = 65536, MaximizeQuality = 131072 }

	public class DeviceInfos
	{
		public int Count
		{
			get { return Directory.Exists(Device.PagesFolder) ? 1 : 0; }
		}
	}

	public class DeviceManager
	{
		public DeviceInfos DeviceInfos
		{
			get { return new DeviceInfos(); }
		}
	}

	public class DeviceManagerClass : DeviceManager
	{
	}

	public class CommonDialog
	{
		public Device ShowSelectDevice(WiaDeviceType DeviceType, bool AlwaysSelectDevice, bool CancelError)
		{
			if (new DeviceInfos().Count == 0)
			{
				throw new InvalidOperationException("No WIA device is available.");
			}
			return new Device();
		}

		public ImageFile ShowAcquireImage(WiaDeviceType DeviceType, WiaImageIntent Intent, WiaImageBias Bias, string FormatID, bool AlwaysSelectDevice, bool UseCommonUI, bool CancelError)
		{
			return (ImageFile)ShowSelectDevice(DeviceType, AlwaysSelectDevice, CancelError).Items[1].Transfer(FormatID);
		}
	}

	public class Device
	{
		internal static string PagesFolder
		{
			get { return Environment.GetEnvironmentVariable("SCANNER_PAGES"); }
		}

		public WiaDeviceType Type
		{
			get { return WiaDeviceType.ScannerDeviceType; }
		}

		public Items Items
		{
			get { return new Items(); }
		}
	}

	/// <summary>
	/// Indexed from 1.
	/// </summary>
	public class Items
	{
		public Item this[object Index]
		{
			get
			{
				if (Convert.ToInt32(Index) != 1)
				{
					throw new ArgumentOutOfRangeException("Index");
				}
				return new Item();
			}
		}
	}

	public class Item
	{
		private static int nextPage;

		public object Transfer(object FormatID)
		{
			string[] pages = Directory.GetFiles(Device.PagesFolder);
			if (pages.Length == 0)
			{
				throw new InvalidOperationException("The scanner has no page.");
			}
			Array.Sort(pages, StringComparer.Ordinal);
			return new ImageFile(pages[nextPage++ % pages.Length]);
		}
	}

	public class ImageFile
	{
		private readonly string page;

		internal ImageFile(string page)
		{
			this.page = page;
		}

		/// <summary>
		/// Saves the page as a bitmap.
		/// </summary>
		public void SaveFile(string Filename)
		{
			using (Bitmap image = new Bitmap(page))
			{
				// A caller's path in Windows form works here too, as in the engine's stand-in.
				image.Save(Path.DirectorySeparatorChar == '/' ? Filename.Replace('\\', '/') : Filename, ImageFormat.Bmp);
			}
		}
	}
}
