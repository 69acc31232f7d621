using System.Data;

namespace Mind_Mapping.Property_Interfaces
{
	/// <summary>
	/// The entry point of a note plug-in: makes its viewer, its data table and its creator.
	/// </summary>
	public abstract class PropertyFacade
	{
		public abstract ContentViewer CreateContentViewer();
		public abstract DataTable CreateDataTable();
		public abstract PropertyCreator CreatePropertyCreator();
		public abstract string Name { get; }
	}
}
