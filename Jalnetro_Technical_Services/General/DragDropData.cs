using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace Jalnetro_Technical_Services.General
{
	/// <summary>
	/// A copy of the data of a drag and drop or of the clipboard, taken when it is made, that
	/// can be handed to another thread or process. Text, file lists and raw bytes are kept as
	/// they are; an image is kept as PNG bytes. Any other kind of data is left out.
	/// </summary>
	[Serializable]
	public class DragDropData
	{
		private Hashtable m_data = new Hashtable();

		public DragDropData(IDataObject dataObject)
		{
			if (dataObject == null)
			{
				return;
			}
			foreach (string format in dataObject.GetFormats())
			{
				object data = dataObject.GetData(format);
				Image image = data as Image;
				if (image != null)
				{
					MemoryStream imageStream = new MemoryStream();
					image.Save(imageStream, ImageFormat.Png);
					data = imageStream.ToArray();
				}
				if (data is string || data is string[] || data is byte[])
				{
					m_data[format] = data;
				}
			}
		}

		public int Count
		{
			get { return m_data.Count; }
		}

		public object GetData(string format)
		{
			return m_data[format];
		}

		public bool GetDataPresent(string format)
		{
			return m_data.ContainsKey(format);
		}
	}
}
