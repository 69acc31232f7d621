using System.Data;

using Mind_Mapping.Property_Interfaces;

using Jalnetro_Technical_Services.Resource_Utilities;

namespace Mind_Mapping.Properties.HyperlinkProperty
{
	/// <summary>
	/// Creates the viewer, data table and creator for hyperlink properties.
	/// </summary>
	public class HyperlinkPropertyFacade : PropertyFacade
	{
		public override ContentViewer CreateContentViewer()
		{
			return new HyperlinkContentViewer();
		}

		public override DataTable CreateDataTable()
		{
			return new HyperlinkPropertyDataSet.HyperlinkPropertyDataTable();
		}

		public override PropertyCreator CreatePropertyCreator()
		{
			return new HyperlinkCreator();
		}

		public override string Name
		{
			get { return ResourceLoader.LoadString("HyperlinkPropertyFacade_Name"); }
		}
	}
}
