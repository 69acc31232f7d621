/*
 * Links the text property type to its helpers. Each call builds a new TextContentViewer,
 * TextPropertyDataTable or TextCreator, and the display name comes from a resource string.
 */
using Mind_Mapping.Property_Interfaces;
using Jalnetro_Technical_Services.Resource_Utilities;
using System.Data;

namespace Mind_Mapping.Properties.TextProperty
    {
	/// <summary>
	/// Summary description for TextPropertyFacade.
	/// </summary>
	public class TextPropertyFacade : PropertyFacade
	{
		public TextPropertyFacade()
		{
		}

        // Method overrides
        public override ContentViewer CreateContentViewer()
            {
            return new TextContentViewer();
            }

        public override DataTable CreateDataTable()
            {
            return new TextPropertyDataSet.TextPropertyDataTable();
            }

        public override Mind_Mapping.Property_Interfaces.PropertyCreator CreatePropertyCreator()
            {
            return new TextCreator();
            }

        // Properties
        public override string Name
            {
            // The name is loaded from resources on every read rather than cached.
            get { return ResourceLoader.LoadString("TextPropertyFacade_Name"); }
            }
}
	}
