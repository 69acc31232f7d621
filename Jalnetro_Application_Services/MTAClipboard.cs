using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Jalnetro_Technical_Services.General;

namespace Jalnetro_Application_Services
{
	/// <summary>
	/// Clipboard access for any thread: the clipboard can only be used from a single-threaded
	/// apartment, so each call runs on its own STA thread and waits for it.
	/// </summary>
	public class MTAClipboard
	{
		private static MTAClipboard m_instance = new MTAClipboard();

		public static MTAClipboard Instance
		{
			get { return m_instance; }
		}

		public void ClearClipboard()
		{
			RunOnSTAThread(delegate { Clipboard.Clear(); return null; });
		}

		public DragDropData GetClipboardData()
		{
			return (DragDropData)RunOnSTAThread(delegate { return new DragDropData(Clipboard.GetDataObject()); });
		}

		/// <summary>
		/// Gives the clipboard image as PNG bytes, or null when it holds no image.
		/// </summary>
		public byte[] GetClipboardImage()
		{
			return (byte[])RunOnSTAThread(delegate
			{
				byte[] imageData = null;
				Image image = Clipboard.GetImage();
				if (image != null)
				{
					MemoryStream imageStream = new MemoryStream();
					image.Save(imageStream, ImageFormat.Png);
					imageData = imageStream.ToArray();
				}
				return imageData;
			});
		}

		private delegate object ClipboardCall();

		private static object RunOnSTAThread(ClipboardCall call)
		{
			object result = null;
			Exception error = null;
			Thread thread = new Thread(delegate()
			{
				try
				{
					result = call();
				}
				catch (Exception exception)
				{
					error = exception;
				}
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			thread.Join();
			if (error != null)
			{
				throw error;
			}
			return result;
		}
	}
}
