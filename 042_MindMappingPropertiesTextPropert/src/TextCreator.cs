using System;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using RW8;
using Jalnetro_Technical_Services.Logging_Utilities;
using Mind_Mapping.Property_Interfaces;
using Jalnetro_Application_Services;
using Jalnetro_Technical_Services.General;
using System.Data;

namespace Mind_Mapping.Properties.TextProperty
    {
    /**
    * Description: This class re-packages the access to the properties and takes care of creating new
    * properties quickly and easily.
    * @see PropertyCreator
    */
    public class TextCreator : PropertyCreator
        {
        //Methods
        public TextCreator()
            {
            }

        /// <summary>
        /// Returns null unless the data holds text. Data that also carries a
        /// "UniformResourceLocator" format is refused, so a dragged link is not captured as text.
        /// </summary>
        public override Mind_Mapping.Property_Interfaces.Property CaptureProperty(DragDropData dragDropData)
            {
            Mind_Mapping.Property_Interfaces.Property property = null;
            // Check to see if data is simply text
            if (dragDropData.GetDataPresent(DataFormats.Text) == true &&
                    dragDropData.GetDataPresent("UniformResourceLocator") == false)
                {
                string text = dragDropData.GetData(DataFormats.Text) as string;
                if (text != null)
                    {
                    property = new TextProperty(text);
                    // Add the source information, if any exists.
                    Sources sources = Highlighter.Instance.GetSources();
                    // The sources come from the highlighter, not from the dropped data.
                    property.Sources = sources.ToString();
                    // Log the entry
                    LoggingUtilities.LogMessageFromStringTable("TextCreator_LogCreateProperty", text);
                    }
                }
            return property;
            }

        public override Mind_Mapping.Property_Interfaces.Property CaptureProperty(System.Int32 processToIgnore)
            {
            Mind_Mapping.Property_Interfaces.Property property = null;
            // The selection is read while ignoring the given process.
            Highlighter.Instance.ProcessToIgnore = processToIgnore;
            string text = Highlighter.Instance.GetSelectionText();
            // A null or empty selection gives null. The log entry is still written in that case.
            if ((text != null) && (text.Length > 0))
                {
                property = new TextProperty(text);
                // Add the source information, if any exists.
                Sources sources = Highlighter.Instance.GetSources();
                property.Sources = sources.ToString();
                }
            // Log the entry
            LoggingUtilities.LogMessageFromStringTable("TextCreator_LogCreateProperty", text);
            return property;
            }

    //     Public Method Overrides
    //     From PropertyCreator
        public override Mind_Mapping.Property_Interfaces.Property CapturePropertyFromClipboard()
            {
            TextProperty property = null;
            // Get the data from the clip board, if any.
            DragDropData dragDropData = MTAClipboard.Instance.GetClipboardData();
            // Now use the CaptureProperty from drag and drop method.
            property = CaptureProperty(dragDropData) as TextProperty;
            if (property != null)
                {
                // The clipboard is cleared only after text was captured from it.
                MTAClipboard.Instance.ClearClipboard();
                LoggingUtilities.LogMessageFromStringTable("TextCreator_LogCreateProperty", property.Text);
                }
            return property;
            }

        public override Mind_Mapping.Property_Interfaces.Property CreateProperty()
            {
            return new TextProperty();
            }

        public override Mind_Mapping.Property_Interfaces.Property ImportProperty(Stream propertyData)
            {
            Mind_Mapping.Property_Interfaces.Property textProperty = null;
            // The stream must be seekable. It is rewound so that reading always starts at the
            // beginning.
            propertyData.Position = 0;
            XmlTextReader xmlTextReader = new XmlTextReader(propertyData);
            // Do not resolve external entities.
            xmlTextReader.XmlResolver = null;
            XmlSerializer serializer = new XmlSerializer(typeof(TextProperty));
            // See if the stream can be deserialized.
            bool b = serializer.CanDeserialize(xmlTextReader);
            // Create the property
            if (b == true)
                textProperty = (Property)serializer.Deserialize(xmlTextReader);
            return textProperty;
            }

        public override Mind_Mapping.Property_Interfaces.Property[] LoadProperties(DataSet dataSet)
            {
            ArrayList properties = new ArrayList();
            // Get the tables
            PropertyDataSet.PropertyDataTable propertyDataTable;
            // Both tables must exist in the data set with these types, or the cast fails.
            propertyDataTable = (PropertyDataSet.PropertyDataTable)Property.FindDataTable(
                dataSet, typeof(PropertyDataSet.PropertyDataTable));
            DataTable Pdt = propertyDataTable;
            DataRowCollection propertyRows = Pdt.Rows;
            TextPropertyDataSet.TextPropertyDataTable textPropertyDataTable;
            textPropertyDataTable = (TextPropertyDataSet.TextPropertyDataTable)Property.FindDataTable(
                dataSet, typeof(TextPropertyDataSet.TextPropertyDataTable));

            // Go though each property row
            foreach (TextPropertyDataSet.TextPropertyRow textPropertyRow in textPropertyDataTable.Rows)
                {
                // Deleted rows are skipped, because reading the Id of a deleted row throws.
                if (textPropertyRow.RowState != DataRowState.Deleted)
                    {
                    // Get the id and find the relevant row from the property table
                    string filter = string.Format("Id = '{0}'", textPropertyRow.Id);
                    // Only the first property row that matches is used.
                    DataRow[] foundRows = Pdt.Select(filter);
                    if (foundRows.Length > 0)
                        {
                        PropertyDataSet.PropertyRow propertyRow = (PropertyDataSet.PropertyRow)foundRows[0];
                        // Now create a new text property.
                        TextProperty textProperty = new TextProperty(propertyRow, textPropertyRow);
                        // Add it to the array list
                        properties.Add(textProperty);
                        }
                    }
                }
            return properties.ToArray(typeof(Property)) as Property[];
            }

        public override Mind_Mapping.Property_Interfaces.Property[] LoadProperties(DataSet dataSet, string categoryId)
            {
            ArrayList properties = new ArrayList();
            // Get the tables
            PropertyDataSet.PropertyDataTable propertyDataTable;
            propertyDataTable = (PropertyDataSet.PropertyDataTable)Property.FindDataTable(
                dataSet, typeof(PropertyDataSet.PropertyDataTable));
            // First of all get all the properties that have the category.
            // As a category can appear in a list of categories seperated by spaces we have to
            // look for it appearing any where in the string.
            string filter = string.Format("Categories LIKE '%{0}%'", EscapeLikeValue(categoryId));
            PropertyDataSet.PropertyRow[] propertyRows = (PropertyDataSet.PropertyRow[])propertyDataTable.Select(filter);
            TextPropertyDataSet.TextPropertyDataTable textPropertyDataTable;
            textPropertyDataTable = (TextPropertyDataSet.TextPropertyDataTable)Property.FindDataTable(
                dataSet, typeof(TextPropertyDataSet.TextPropertyDataTable));
            // Go though each property row
            foreach (PropertyDataSet.PropertyRow propertyRow in propertyRows)
                {
                // Deleted property rows are skipped, because their Id cannot be read.
                if (propertyRow.RowState != DataRowState.Deleted)
                    {
                    // Get the id and find the relevant row from the property table
                    filter = string.Format("Id = '{0}'", propertyRow.Id);
                    // A property row with no text row is not a text item and is passed over.
                    DataRow[] foundRows = textPropertyDataTable.Select(filter);
                    if (foundRows.Length > 0)
                        {
                        TextPropertyDataSet.TextPropertyRow textPropertyRow = (TextPropertyDataSet.TextPropertyRow)foundRows[0];
                        // Now create a new text property.
                        TextProperty textProperty = new TextProperty(propertyRow, textPropertyRow);
                        // Add it to the array list
                        properties.Add(textProperty);
                        }
                    }
                }

            return properties.ToArray(typeof(Property)) as Property[];
            }

        public override Mind_Mapping.Property_Interfaces.Property LoadProperty(DataSet dataSet, string id)
            {
            Mind_Mapping.Property_Interfaces.Property veProperty = null;
            // Try getting the property data from the data set
            string filter = string.Format("Id = '{0}'", EscapeFilterValue(id));
            DataTable dt = Mind_Mapping.Property_Interfaces.Property.FindDataTable
                (dataSet, typeof(TextPropertyDataSet.TextPropertyDataTable));
            // The same escaped id filter is used on both tables.
            DataRow[] foundRows = dt.Select(filter);
            if (foundRows.Length > 0)
                {
                DataRow dataRow = foundRows[0];
                // Now get the matching property row
                DataTable propertiesDataTable = Mind_Mapping.Property_Interfaces.Property.FindDataTable(
                dataSet, typeof(PropertyDataSet.PropertyDataTable));
                DataRow[] propertyRows = propertiesDataTable.Select(filter);
                // A text row must have a matching property row, or the index throws.
                PropertyDataSet.PropertyRow propertyRow = (PropertyDataSet.PropertyRow)propertyRows[0];
                // Make sure that there is no problem with the row
                if ((propertyRow != null) && (dataRow != null))
                    {
                    TextPropertyDataSet.TextPropertyRow textPropertyRow = (TextPropertyDataSet.TextPropertyRow)dataRow;
                    veProperty = new TextProperty(propertyRow, textPropertyRow);
                    }
                }
            return veProperty;
            }

        public override Mind_Mapping.Property_Interfaces.Property RecreateProperty(string id)
            {
            // The property is rebuilt under the given id with empty text.
            return new TextProperty(id, string.Empty);
            }

        //
        // Helper Methods
        //////////////////////
        // Makes a value safe to be placed between quotes in a filter expression.
        private static string EscapeFilterValue(string value)
            {
            if (value == null)
                return value;
            // Quotes are doubled for a quoted filter literal. Example: O'Neil becomes O''Neil.
            return value.Replace("'", "''");
            }

        // Makes a value safe to be placed inside a LIKE pattern in a filter expression.
        private static string EscapeLikeValue(string value)
            {
            if (value == null)
                return value;
            StringBuilder escaped = new StringBuilder(value.Length);
            foreach (char c in value)
                {
                // Putting a wildcard or bracket inside brackets makes it match literally. Example:
                // "50%" becomes "50[%]".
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
