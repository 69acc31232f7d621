using System;
using System.Data;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Text.RegularExpressions;
using Mind_Mapping.Property_Interfaces;
using Jalnetro_Technical_Services.Resource_Utilities;

namespace Mind_Mapping.Properties.TextProperty
    {
    /// <summary>
    /// Summary description for TextProperty.
    /// </summary>
    [Serializable]
    public class TextProperty : Property, ISerializable
        {
        /// <summary>
        /// A new property starts with empty text.
        /// </summary>
        public TextProperty()
            : this(string.Empty)
            {
            }



        /**
        * Creates a TextProperty from existing data.
        * @param propertyRow The property row of the TextProperty.
        * @param TextPropertyRow The text property row of the TextProperty.
        * @see MindMapping::Property::TextProperty_base::TextPropertyRow
        */

        public TextProperty(PropertyDataSet.PropertyRow propertyRow, TextPropertyDataSet.TextPropertyRow textPropertyRow)
            : base(propertyRow)
            {
            // The rows are wrapped as they are. Text that is already stored is not checked again.
            m_textPropertyRow = textPropertyRow;
            }

        public TextProperty(PropertyDataSet.PropertyRow propertyRow, DataRow textPropertyRow)
            : base(propertyRow)
            {
            // The cast throws if the row does not come from a text property table.
            TextPropertyDataSet.TextPropertyRow tpr = (TextPropertyDataSet.TextPropertyRow)textPropertyRow;
            m_textPropertyRow = tpr;
            }

        /**
        * Creates a TextProperty from existing data.
        * @param text The text in the TextProperty.
        * @see MindMapping::Property::TextProperty_base::Text
        */
        public TextProperty(string text)
            {
            TextPropertyDataSet.TextPropertyDataTable table;
            table = new TextPropertyDataSet.TextPropertyDataTable();
            // Check the text does not contain any control characters.
            string newText = CheckText(text);
            // The row goes into a new standalone table under the id from the base constructor.
            // Save later copies it into the data set.
            m_textPropertyRow = table.AddTextPropertyRow(m_propertyRow.Id, newText);
            }

        //
        // Constructors
        //////////////////////
        /**
        * Creates a TextProperty from existing data.
        * @param id the id of the new property.
        * @param text The text in the TextProperty.
        * @see MindMapping::Property::TextProperty_base::Text
        */

        public TextProperty(string id, string text)
            : base(id)
            {
            TextPropertyDataSet.TextPropertyDataTable table;
            table = new TextPropertyDataSet.TextPropertyDataTable();
            // Check the text does not contain any control characters.
            string newText = CheckText(text);
            m_textPropertyRow = table.AddTextPropertyRow(m_propertyRow.Id, newText);
            }

        // Constructor required by the ISerializable interface.
        protected TextProperty(SerializationInfo info, StreamingContext context)
            : base(info, context)
            {
            // DeSerialize fills this row once the whole property has been read.
            m_textPropertyRow = new TextPropertyDataSet.TextPropertyDataTable().AddTextPropertyRow(Id, string.Empty);
            }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
            {
            // Call the base class.
            base.GetObjectData(info, context);
            }

        //
        // Helper method
        /////////////
        // Removes un-printable charcaters
        protected string CheckText(string text)
            {
            return Regex.Replace(text, @"\p{Cn}", "");
            }

        //
        // public properties0
        /////////////////
        public override string ContentString
            {
            // Get the text
            get { return Text; }
            }

        public override string DefaultImage
            {
            get
                {
                // Get the resource file
                return m_textPropertyImagePathName;
                }
            }


        protected const string m_textPropertyImagePathName = "text.gif";

        protected TextPropertyDataSet.TextPropertyRow m_textPropertyRow;

        /// <summary>
        /// One counter is shared by all text properties, so each untitled item gets the next
        /// number.
        /// </summary>
        protected static System.UInt64 m_textCount;

        public override void Delete()
            {
            m_textPropertyRow.Delete();
            base.Delete();
            }

        public override void DeSerialize(System.IO.Stream stream)
            {
            base.DeSerialize(stream);
            // The text is read after the base data, in the same order that Serialize writes it.
            BinaryFormatter bf = new BinaryFormatter();
            // Only a plain string is expected, so no other type may be loaded.
            bf.Binder = new StringOnlyBinder();
            // Get the text property for the row.
            string s = (string)bf.Deserialize(stream);
            // Check the text does not contain any invalid characters.
            m_textPropertyRow.Text = CheckText(s);
            }

        public override string ExportContentToHTML(string connectedFolder)
            {
            // The text is HTML-encoded so that "<" and "&" show as text and are not read as
            // markup.
            return string.Format("<div align=\"left\">{0}</div>", System.Net.WebUtility.HtmlEncode(this.Text));
            }



        public override PropertyFacade Facade
            {
            get { return new TextPropertyFacade(); }
            }

        public override string GetDefaultTitle()
            {
            string textString = Text;
            if (textString.Length == 0)
                {
                // Get the current text count
                string formatString = ResourceLoader.LoadString("TextProperty_DefaultTiteFormatter");
                // The first untitled item gets 1, the next gets 2, and so on.
                m_textCount += 1;
                textString = string.Format(formatString, m_textCount);
                }
            else
                {
                // Limit the size it can be
                if (textString.Length >= 50)
                    textString = textString.Substring(0, 50);
                }
            return textString;
            }

        public override void Restore()
            {
            base.Restore();
            // The text row's pending edits are dropped after the base restore.
            m_textPropertyRow.RejectChanges();
            }

        public override void Save(System.Data.DataSet dataSet)
            {
            base.Save(dataSet);
            // Now save the new text.  (Because we reject the changes when we are doing
            // the save).
            TextPropertyDataSet.TextPropertyDataTable table;
            table = (TextPropertyDataSet.TextPropertyDataTable)Property.FindDataTable(
                dataSet, typeof(TextPropertyDataSet.TextPropertyDataTable));
            // The row is re-created in the data set's table and replaces the reference held here,
            // so later edits go to the data set copy.
            m_textPropertyRow = table.AddTextPropertyRow(m_textPropertyRow.Id, m_textPropertyRow.Text);
            }

        public override System.IO.Stream Serialize()
            {
            System.IO.Stream stream = base.Serialize();
            try
                {
                BinaryFormatter bf = new BinaryFormatter();
                // The text is written after the base data on the same stream.
                bf.Serialize(stream, m_textPropertyRow.Text);
                }
            catch
                {
                // On failure the stream is closed and the exception is rethrown, so a caller never
                // gets a half-written stream.
                stream.Close();
                stream = null;
                throw;
                }
            return stream;
            }

        // Get accesor from the underlying data.
        public string Text
            {
            get { return m_textPropertyRow.Text; }
            // Every assigned text passes through CheckText.
            set { m_textPropertyRow.Text = CheckText(value); }
            }

        // Refuses every serialized type; plain strings need no type lookup.
        private sealed class StringOnlyBinder : SerializationBinder
            {
            public override Type BindToType(string assemblyName, string typeName)
                {
                throw new SerializationException(string.Format("Unexpected type '{0}' in text property data.", typeName));
                }
            }
        }
    }
