// Stand-in for Windows Image Acquisition 1.0 (Interop.WIALib), which Windows before version 6
// used: it finds no device. Only the members the scanning code uses are here.
using System;
using System.Collections;

namespace WIALib
{
	public enum WiaItemPropertyId { WIA_DIP_DEV_NAME = 7, WIA_DPS_DOCUMENT_HANDLING_STATUS = 3087, WIA_DPS_DOCUMENT_HANDLING_SELECT = 3088 }
	public enum WiaFlag { SingleImage = 0 }
	public enum WiaIntent { ImageTypeColor = 1 }

	public class CollectionClass : IEnumerable
	{
		public int Count
		{
			get { return 0; }
		}

		public IEnumerator GetEnumerator()
		{
			return new object[0].GetEnumerator();
		}
	}

	public class Wia
	{
		public CollectionClass Devices
		{
			get { return new CollectionClass(); }
		}

		/// <summary>
		/// There is no device to create an item for.
		/// </summary>
		public object Create(ref object Device)
		{
			throw new InvalidOperationException("No WIA device is available.");
		}
	}

	public class DeviceInfoClass
	{
		public string Name { get; set; }
		public string Type { get; set; }
		public string Id { get; set; }
	}

	public class ItemClass
	{
		public string ItemType { get; set; }

		public object Children
		{
			get { return new CollectionClass(); }
		}

		public object GetPropById(WiaItemPropertyId Id)
		{
			throw new InvalidOperationException("No WIA device is available.");
		}

		public object GetItemsFromUI(WiaFlag Flags, WiaIntent Intent)
		{
			throw new InvalidOperationException("No WIA device is available.");
		}

		public void Transfer(string Filename, bool ApplyDefaults)
		{
			throw new InvalidOperationException("No WIA device is available.");
		}
	}
}
