using System.Data;
using System.IO;
using Jalnetro_Technical_Services.General;

namespace Mind_Mapping.Property_Interfaces
{
	/// <summary>
	/// Makes a plug-in's notes: captured from dropped or copied data or from the selection in
	/// another program, imported, new, or loaded from the data set. A capture that does not fit
	/// the plug-in gives null.
	/// </summary>
	public abstract class PropertyCreator
	{
		public abstract Property CaptureProperty(DragDropData dragDropData);
		public abstract Property CaptureProperty(int processToIgnore);
		public abstract Property CapturePropertyFromClipboard();
		public abstract Property CreateProperty();
		public abstract Property ImportProperty(Stream propertyData);
		public abstract Property[] LoadProperties(DataSet dataSet);
		public abstract Property[] LoadProperties(DataSet dataSet, string categoryId);
		public abstract Property LoadProperty(DataSet dataSet, string id);
		public abstract Property RecreateProperty(string id);
	}
}
