using System.Collections;
using System.Data;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

using Mind_Mapping.Property_Interfaces;

using Jalnetro_Application_Services;
using Jalnetro_Technical_Services.General;

namespace Mind_Mapping.Properties.HyperlinkProperty
{
	/// <summary>
	/// Creates, captures, imports and loads hyperlink properties. A link is captured from data
	/// that carries a web address ("UniformResourceLocator"), as a browser's drag does.
	/// </summary>
	public class HyperlinkCreator : PropertyCreator
	{
		public override Property CaptureProperty(DragDropData dragDropData)
		{
			HyperlinkProperty property = null;
			if (dragDropData.GetDataPresent("UniformResourceLocator") == true)
			{
				// The address is read from the text format, as for image links.
				string url = dragDropData.GetData(System.Windows.Forms.DataFormats.Text) as string;
				if (url != null && url.Trim().Length > 0)
				{
					property = new HyperlinkProperty(url.Trim());
				}
			}
			return property;
		}

		// There is no link to take from a selection.
		public override Property CaptureProperty(int processToIgnore)
		{
			return null;
		}

		/// <summary>
		/// The clipboard is cleared only when a link was taken from it.
		/// </summary>
		public override Property CapturePropertyFromClipboard()
		{
			Property property = CaptureProperty(MTAClipboard.Instance.GetClipboardData());
			if (property != null)
			{
				MTAClipboard.Instance.ClearClipboard();
			}
			return property;
		}

		public override Property CreateProperty()
		{
			return new HyperlinkProperty();
		}

		public override Property ImportProperty(Stream propertyData)
		{
			Property property = null;
			propertyData.Position = 0;
			XmlTextReader xmlReader = new XmlTextReader(propertyData);
			// Do not resolve external entities.
			xmlReader.XmlResolver = null;
			XmlSerializer serializer = new XmlSerializer(typeof(HyperlinkProperty));
			if (serializer.CanDeserialize(xmlReader) == true)
			{
				property = (Property)serializer.Deserialize(xmlReader);
			}
			return property;
		}

		public override Property[] LoadProperties(DataSet dataSet)
		{
			return LoadProperties(dataSet, Property.FindDataTable(dataSet, typeof(HyperlinkPropertyDataSet.HyperlinkPropertyDataTable)).Rows);
		}

		public override Property[] LoadProperties(DataSet dataSet, string categoryId)
		{
			ArrayList hyperlinkRows = new ArrayList();
			DataTable propertyTable = Property.FindDataTable(dataSet, typeof(PropertyDataSet.PropertyDataTable));
			DataTable hyperlinkTable = Property.FindDataTable(dataSet, typeof(HyperlinkPropertyDataSet.HyperlinkPropertyDataTable));
			// A category stands in a list of ids separated by spaces.
			foreach (PropertyDataSet.PropertyRow propertyRow in propertyTable.Select(string.Format("Categories LIKE '%{0}%'", EscapeLikeValue(categoryId))))
			{
				hyperlinkRows.AddRange(hyperlinkTable.Select(string.Format("Id = '{0}'", propertyRow.Id.Replace("'", "''"))));
			}
			return LoadProperties(dataSet, hyperlinkRows);
		}

		public override Property LoadProperty(DataSet dataSet, string id)
		{
			DataTable hyperlinkTable = Property.FindDataTable(dataSet, typeof(HyperlinkPropertyDataSet.HyperlinkPropertyDataTable));
			Property[] properties = LoadProperties(dataSet, hyperlinkTable.Select(string.Format("Id = '{0}'", id.Replace("'", "''"))));
			return properties.Length > 0 ? properties[0] : null;
		}

		public override Property RecreateProperty(string id)
		{
			return new HyperlinkProperty(id, string.Empty);
		}

		/// <summary>
		/// Pairs each hyperlink row that is not deleted with the property row of the same Id.
		/// </summary>
		private static Property[] LoadProperties(DataSet dataSet, ICollection hyperlinkRows)
		{
			ArrayList properties = new ArrayList();
			DataTable propertyTable = Property.FindDataTable(dataSet, typeof(PropertyDataSet.PropertyDataTable));
			foreach (HyperlinkPropertyDataSet.HyperlinkPropertyRow hyperlinkRow in hyperlinkRows)
			{
				if (hyperlinkRow.RowState != DataRowState.Deleted)
				{
					DataRow[] propertyRows = propertyTable.Select(string.Format("Id = '{0}'", hyperlinkRow.Id.Replace("'", "''")));
					if (propertyRows.Length > 0)
					{
						properties.Add(new HyperlinkProperty((PropertyDataSet.PropertyRow)propertyRows[0], hyperlinkRow));
					}
				}
			}
			return (Property[])properties.ToArray(typeof(Property));
		}

		// Wildcards and brackets are put in brackets so that they match themselves.
		private static string EscapeLikeValue(string value)
		{
			System.Text.StringBuilder escaped = new System.Text.StringBuilder(value.Length);
			foreach (char c in value)
			{
				if (c == '*' || c == '%' || c == '[' || c == ']')
					escaped.Append('[').Append(c).Append(']');
				else if (c == '\'')
					escaped.Append("''");
				else
					escaped.Append(c);
			}
			return escaped.ToString();
		}
	}
}
