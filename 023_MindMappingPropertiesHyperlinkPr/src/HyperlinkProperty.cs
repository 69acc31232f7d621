#region Imports

using System;
using System.IO;
using System.Data;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using System.Security.Policy;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using System.Text.RegularExpressions;

using Mind_Mapping.Property_Interfaces;

using Jalnetro_Technical_Services;
using Jalnetro_Technical_Services.General;
using Jalnetro_Technical_Services.Resource_Utilities;

#endregion

namespace Mind_Mapping.Properties.HyperlinkProperty
{
	/// <summary>
	/// Endows a node with hyperlink capabilities
    /// </summary>
    [Serializable]
	public class HyperlinkProperty : Property_Interfaces.Property, ISerializable
    {
		#region Protected Fields
        /// <summary>
        /// A constant image representing the property
        /// </summary>
        protected const string m_hyperlinkPropertyImagePathName = @"link.gif";
        /// <summary>
        /// A strongly-typed property row
        /// </summary>
        protected HyperlinkPropertyDataSet.HyperlinkPropertyRow m_hyperlinkPropertyRow;
        #endregion

        #region Public Constructors / Destructors
        /// <summary>
		/// Default Constructor
		/// </summary>
		public HyperlinkProperty() : this(String.Empty)
        {
        }

        /// <summary>
        /// Initializes the object from existing data rows
        /// </summary>
        /// <param name="propertyRow"></param>
        /// <param name="hyperlinkPropertyRow"></param>
        public HyperlinkProperty(Property_Interfaces.PropertyDataSet.PropertyRow propertyRow,
            HyperlinkPropertyDataSet.HyperlinkPropertyRow hyperlinkPropertyRow) : base(propertyRow)
        {
            m_hyperlinkPropertyRow = hyperlinkPropertyRow;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public HyperlinkProperty(string url)
        {
            // Relies on the base default constructor having already set m_propertyRow, whose Id
            // becomes this row's key.
            HyperlinkPropertyDataSet.HyperlinkPropertyDataTable hyperlinkPropertyDataTable = new HyperlinkPropertyDataSet.HyperlinkPropertyDataTable();
            m_hyperlinkPropertyRow =
                hyperlinkPropertyDataTable.AddHyperlinkPropertyRow(m_propertyRow.Id, url);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public HyperlinkProperty(string id, string url) : base(id)
        {
            // Uses the Id the base constructor stored from the given id, so both rows share one
            // key.
            HyperlinkPropertyDataSet.HyperlinkPropertyDataTable hyperlinkPropertyDataTable = new HyperlinkPropertyDataSet.HyperlinkPropertyDataTable();
            m_hyperlinkPropertyRow =
                hyperlinkPropertyDataTable.AddHyperlinkPropertyRow(m_propertyRow.Id, url);
        }

        /// <summary>
        /// Satisfies ISerializable.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected HyperlinkProperty(SerializationInfo info,
           StreamingContext context) : base(info, context)
        {
            // DeSerialize fills this row once the whole property has been read.
            m_hyperlinkPropertyRow = new HyperlinkPropertyDataSet.HyperlinkPropertyDataTable().AddHyperlinkPropertyRow(Id, string.Empty);
        }
		#endregion

		#region Protected Methods
        /// <summary>
        /// ISerializable implemented to make more robust
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public override void GetObjectData(SerializationInfo info,
            StreamingContext context)
        {
            base.GetObjectData(info, context);
        }

        /// <summary>
        /// Runs on the thread started by Execute. Any failure to open the link becomes a stop
        /// message instead of an exception escaping the thread.
        /// </summary>
        private void ExecuteHyperlinkThreadProc()
        {
            try
            {
                FileUtilities.LaunchFileType(UrlText);
            }
            catch (Exception)
            {
                string messageText = ResourceLoader.LoadString(@"HyperlinkProperty_CantExecute");
                // ServiceNotification lets the box show without an owner window, since this runs
                // off the UI thread.
                MessageBox.Show(messageText, Application.ProductName,
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Stop, 
                    MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.ServiceNotification);
            }
        }
        #endregion

		#region Public Properties
        /// <summary>
        /// A clickable document icon.
        /// </summary>
        public override string DefaultImage
        {
            get
            {
                return m_hyperlinkPropertyImagePathName;
            }
        }
		#endregion

		#region Public Methods
        /// <summary>
		/// Marks the hyperlink to be deleted in the database -- this is a
		/// semi-dangerous operation
		/// </summary>
		public override void Delete()
		{
            // Marks this property's own row before the base row, so both are flagged for removal
            // together.
            m_hyperlinkPropertyRow.Delete();
			base.Delete();
		}

		public override void DeSerialize(Stream stream)
		{
			base.DeSerialize(stream);
			BinaryFormatter formatter = new BinaryFormatter();
			// Only a System.String may be read back here. Any other type in the stream throws a
			// SerializationException.
			formatter.Binder = new StringOnlyBinder();

            // Reads the value in the same order Serialize wrote it: base data first, then the Url
            // string.
            m_hyperlinkPropertyRow.Url = (string) formatter.Deserialize(stream);
		}

		public override bool Executable
        {
            get
            {
                return true;
            }
        }

		/// <summary>
		/// Override export to refer to the url
		/// </summary>
		/// <param name="connectedFolder"></param>
		/// <returns></returns>
        public override string ExportContentToHTML(string connectedFolder)
		{
			// The Url is encoded once and used as both the target and the visible text, so quotes
			// and angle brackets cannot break the anchor markup.
			return String.Format(@"<a href=""{0}"">{0}</a>", WebUtility.HtmlEncode(UrlText));
		}

		/// <summary>
		/// Launches the hyperlink
		/// </summary>
		public override void Execute()
		{
			// The link opens on its own thread so a slow or failing launch does not hold up the
			// caller; the thread is set to STA before Start, because the apartment cannot be
			// changed once it runs.
			Thread thread = new Thread(new ThreadStart(ExecuteHyperlinkThreadProc));
			thread.Name = @"HyperlinkProperty Execute";
            thread.SetApartmentState (ApartmentState.STA);
			thread.Start();
		}

		public override PropertyFacade Facade
		{
            get
            {
                return new HyperlinkPropertyFacade();
            }
		}

		/// <summary>
		/// Gets a default title that is based on the link
		/// </summary>
		/// <returns></returns>
		public override string GetDefaultTitle()
		{
			string defaultTitle = null;

			string urlText = this.UrlText;
			Match unitNameMatch = Regex.Match(urlText, @"//(?<authority>.*)");
			Group authorityGroup = 
                unitNameMatch.Groups[@"authority"];
			if (authorityGroup != null)
				defaultTitle = authorityGroup.Value;

			// Links without "//" fall back to the file name without its extension. For example,
			// "C:\docs\plan.txt" gives "plan".
			if (defaultTitle == null || defaultTitle.Length == 0)
				defaultTitle = Path.GetFileNameWithoutExtension(urlText);

			return defaultTitle;
		}

		/// <summary>
		/// Resets the object
		/// </summary>
		public override void Restore()
		{
			base.Restore();
            // Undoes unsaved edits to the Url after the base data is restored.
            m_hyperlinkPropertyRow.RejectChanges();
		}

        /// <summary>
        /// Save
        /// </summary>
        /// <param name="dataSet"></param>
        public override void Save(DataSet dataSet)
        {
            base.Save(dataSet);
            HyperlinkPropertyDataSet.HyperlinkPropertyDataTable hyperlinkPropertyDataTable =
                    (HyperlinkPropertyDataSet.HyperlinkPropertyDataTable)
                    Property_Interfaces.Property.FindDataTable(dataSet,
                    typeof(HyperlinkPropertyDataSet.HyperlinkPropertyDataTable));
            // could not save thru the existing row
            // but could create new row without losing data
            // and save that way.
            m_hyperlinkPropertyRow =
                hyperlinkPropertyDataTable.AddHyperlinkPropertyRow(
                m_hyperlinkPropertyRow.Id,
                m_hyperlinkPropertyRow.Url);
        }

		public override Stream Serialize()
		{
			Stream stream = base.Serialize();

			try
			{
				BinaryFormatter formatter = new BinaryFormatter();			
                // The Url is written after the base data, and DeSerialize expects that order.
                formatter.Serialize(stream, m_hyperlinkPropertyRow.Url);
			}
			catch
			{
				// On failure the stream is closed and the exception rethrown, so a caller never
				// receives a half-written stream.
				stream.Close();
				stream = null;

				throw;
			}

			return stream;
		}
		#endregion

        #region Public Properties
        /// <summary>
		/// Gets or sets the hyperlink object
		/// </summary>
        [XmlIgnore]
		public Url Url
		{
			get { return new Url(m_hyperlinkPropertyRow.Url); }
			// Stores only the string form, so UrlText and Url always read the same row value.
			set { m_hyperlinkPropertyRow.Url = value.Value; }
		}

        public string UrlText
        {
            get { return m_hyperlinkPropertyRow.Url; }
            set { m_hyperlinkPropertyRow.Url = value; }
        }
        
		#endregion

        /// <summary>
        /// Only lets a plain string be read back from a stream
        /// </summary>
        private sealed class StringOnlyBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Compares against the full type name, "System.String", regardless of the assembly
                // name.
                if (typeName == typeof(string).FullName)
                    return typeof(string);

                throw new SerializationException(@"Unexpected type in hyperlink data");
            }
        }
    }
}
