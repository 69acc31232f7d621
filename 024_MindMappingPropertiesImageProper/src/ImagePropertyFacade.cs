namespace Mind_Mapping.Properties.ImageProperty
{
	using System.Data;	
	
	using Mind_Mapping.Property_Interfaces;

	using Jalnetro_Technical_Services.Resource_Utilities;

	/// <summary>
	/// Creates the viewer, data table and creator for image properties.
	/// </summary>
	public class ImagePropertyFacade : PropertyFacade
	{
		/// <summary>
		/// Called to create a new content viewer.
		/// </summary>
		/// <returns>An instance of a content viewer</returns>
		public override ContentViewer CreateContentViewer()
		{
			return new ImageContentViewer();
		}

		/// <summary>
		/// Called to create a new data table.
		/// </summary>
		/// <returns>An instance of a data table</returns>
		public override DataTable CreateDataTable()
		{
			// This is a fresh table; a row added to it is moved into the document's dataset only
			// when Save runs.
			return new ImagePropertyDataSet.ImagePropertyDataTable();
		}

		/// <summary>
		/// Called to create a new property creator.
		/// </summary>
		/// <returns>An instance of a property creator</returns>
		public override PropertyCreator CreatePropertyCreator()
		{
			return new ImageCreator();
		}

		/// <summary>
		/// The name of the property.
		/// </summary>
		public override string Name
		{
			// The name is loaded from resources, so it follows the UI language.
			get	{	return ResourceLoader.LoadString("ImagePropertyFacade_Name"); }
		}
	}
}
