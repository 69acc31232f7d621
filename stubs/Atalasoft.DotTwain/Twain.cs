// Stand-in for Atalasoft DotTwain (TWAIN scanning): one plain device, "Folder scanner", whose pages
// are the image files in the folder that the SCANNER_PAGES environment variable names. Acquire
// hands the first page over as a file (every page when the document feeder is on) through
// ImageAcquired, then raises AcquireFinished. Only the members the scanning code uses are here.
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Atalasoft.Twain
{
	public enum TwainTransferMethod { TWSX_NATIVE, TWSX_FILE, TWSX_MEMORY }
	public enum SourceImageFormat { Bitmap, Tiff, Jpeg, Png }
	public enum ImagePixelType { BlackAndWhite, GrayScale, Color }
	public enum UnitType { Inches, Centimeters, Pixels }
	public enum CountryCode { USA }
	public enum LanguageType { English_USA }

	[Flags]
	public enum TwainDataGroupFlags { ControlGroup = 1, ImageGroup = 2, AudioGroup = 4 }

	public delegate void ImageAcquiredEventHandler(object sender, AcquireEventArgs e);

	public class AcquireEventArgs : EventArgs
	{
		public AcquireEventArgs(Image image, string fileName)
		{
			Image = image;
			FileName = fileName;
		}

		public Image Image { get; private set; }

		public string FileName { get; private set; }
	}

	public class TwainResolution
	{
		public TwainResolution(float x, float y, UnitType unit)
		{
			X = x;
			Y = y;
			Unit = unit;
		}

		public float X { get; private set; }
		public float Y { get; private set; }
		public UnitType Unit { get; private set; }
	}

	public class TwainIdentity
	{
		public CountryCode Country { get; set; }
		public string Info { get; set; }
		public LanguageType Language { get; set; }
		public string Manufacturer { get; set; }
		public string ProductFamily { get; set; }
		public string ProductName { get; set; }
		public int ProtocolMajor { get; set; }
		public int ProtocolMinor { get; set; }
		public TwainDataGroupFlags SupportedGroups { get; set; }
		public int VersionMajor { get; set; }
		public int VersionMinor { get; set; }
	}

	public class DocumentFeeder
	{
		public bool Enabled { get; set; }
		public bool AutoFeed { get; set; }
	}

	public class TwainController
	{
	}

	public class TwainUserInterface
	{
	}

	public class Acquisition
	{
		public event EventHandler AcquireFinished;
		public event ImageAcquiredEventHandler ImageAcquired;
		public event EventHandler AcquireCanceled;

		public Acquisition()
		{
			ApplicationIdentity = new TwainIdentity();
		}

		public TwainIdentity ApplicationIdentity { get; private set; }

		public Control Parent { get; set; }

		/// <summary>
		/// The devices connected now: the folder scanner while its folder exists.
		/// </summary>
		public DeviceCollection Devices
		{
			get
			{
				DeviceCollection devices = new DeviceCollection();
				if (Directory.Exists(Device.PagesFolder))
				{
					devices.Add(new Device(this));
				}
				return devices;
			}
		}

		internal void Deliver(string page)
		{
			ImageAcquired?.Invoke(this, new AcquireEventArgs(null, page));
		}

		internal void Finish(bool cancelled)
		{
			(cancelled ? AcquireCanceled : AcquireFinished)?.Invoke(this, EventArgs.Empty);
		}
	}

	public class DeviceCollection : IEnumerable
	{
		private readonly ArrayList devices = new ArrayList();

		public int Count
		{
			get { return devices.Count; }
		}

		internal void Add(Device device)
		{
			devices.Add(device);
		}

		public IEnumerator GetEnumerator()
		{
			return devices.GetEnumerator();
		}
	}

	public class Device
	{
		private readonly Acquisition acquisition;
		private bool open;

		internal Device(Acquisition acquisition)
		{
			this.acquisition = acquisition;
			Identity = new TwainIdentity { ProductName = "Folder scanner" };
			DocumentFeeder = new DocumentFeeder();
		}

		internal static string PagesFolder
		{
			get { return Environment.GetEnvironmentVariable("SCANNER_PAGES"); }
		}

		public TwainIdentity Identity { get; private set; }
		public DocumentFeeder DocumentFeeder { get; private set; }
		public ImagePixelType PixelType { get; set; }
		public bool DuplexEnabled { get; set; }
		public bool AutoBrightness { get; set; }
		public float Brightness { get; set; }
		public float Contrast { get; set; }
		public bool HideInterface { get; set; }
		public TwainResolution Resolution { get; set; }
		public SourceImageFormat FileFormat { get; set; }
		public TwainTransferMethod TransferMethod { get; set; }
		public bool AutoScan { get; set; }
		public int TransferCount { get; set; }

		public bool TryOpen()
		{
			open = Directory.Exists(PagesFolder);
			return open;
		}

		public void Open()
		{
			if (!TryOpen())
			{
				throw new InvalidOperationException("The scanner is not connected.");
			}
		}

		public void Close()
		{
			open = false;
		}

		public float[] GetSupportedBrightnessValues()
		{
			return new float[] { -1000f, 1000f };
		}

		public float[] GetSupportedContrastValues()
		{
			return new float[] { -1000f, 1000f };
		}

		public void Acquire()
		{
			if (!open)
			{
				throw new InvalidOperationException("The device is not open.");
			}
			string[] pages = Directory.GetFiles(PagesFolder);
			Array.Sort(pages, StringComparer.Ordinal);
			for (int i = 0; i < pages.Length && (i == 0 || DocumentFeeder.Enabled); i++)
			{
				acquisition.Deliver(pages[i]);
			}
			acquisition.Finish(pages.Length == 0);
		}

		public override string ToString()
		{
			return Identity.ProductName;
		}
	}
}
