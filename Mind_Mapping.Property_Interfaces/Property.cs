using System;
using System.Data;
using System.IO;
using System.Net;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Mind_Mapping.Property_Interfaces
{
	/// <summary>
	/// A note: the data every note has lives in its row of the property table, and each plug-in
	/// adds a row of its own. A note crosses to another process as the stream Serialize writes,
	/// which DeSerialize reads back once the whole note has been constructed.
	/// </summary>
	[Serializable]
	public abstract class Property : ISerializable, IDeserializationCallback
	{
		protected PropertyDataSet.PropertyRow m_propertyRow;
		private byte[] m_serializedData;

		/// <summary>
		/// A new note under a new id, in a table of its own until Save.
		/// </summary>
		protected Property()
			: this(Guid.NewGuid().ToString())
		{
		}

		protected Property(string id)
		{
			m_propertyRow = new PropertyDataSet.PropertyDataTable().AddPropertyRow(id, string.Empty, string.Empty, null, string.Empty);
		}

		protected Property(PropertyDataSet.PropertyRow propertyRow)
		{
			m_propertyRow = propertyRow;
		}

		protected Property(SerializationInfo info, StreamingContext context)
			: this()
		{
			m_serializedData = (byte[])info.GetValue("PropertyData", typeof(byte[]));
		}

		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			MemoryStream stream = (MemoryStream)Serialize();
			info.AddValue("PropertyData", stream.ToArray());
		}

		void IDeserializationCallback.OnDeserialization(object sender)
		{
			if (m_serializedData != null)
			{
				DeSerialize(new MemoryStream(m_serializedData));
				m_serializedData = null;
			}
		}

		/// <summary>
		/// The table of the given type in the data set, or null.
		/// </summary>
		public static DataTable FindDataTable(DataSet dataSet, Type tableType)
		{
			foreach (DataTable table in dataSet.Tables)
			{
				if (table.GetType() == tableType)
				{
					return table;
				}
			}
			return null;
		}

		public string Id
		{
			get { return m_propertyRow.Id; }
		}

		public string Title
		{
			get { return m_propertyRow.Title; }
			set { m_propertyRow.Title = value; }
		}

		public string Description
		{
			get { return m_propertyRow.Description; }
			set { m_propertyRow.Description = value; }
		}

		public string Sources
		{
			get { return m_propertyRow.Sources; }
			set { m_propertyRow.Sources = value; }
		}

		public string Categories
		{
			get { return m_propertyRow.Categories; }
			set { m_propertyRow.Categories = value; }
		}

		public abstract string DefaultImage { get; }

		public abstract PropertyFacade Facade { get; }

		public abstract string GetDefaultTitle();

		public virtual string ContentString
		{
			get { return Title; }
		}

		public virtual bool Executable
		{
			get { return false; }
		}

		public virtual void Execute()
		{
		}

		public virtual void Delete()
		{
			m_propertyRow.Delete();
		}

		/// <summary>
		/// Reads what Serialize wrote for the note's common data; a plug-in reads its own after.
		/// </summary>
		public virtual void DeSerialize(Stream stream)
		{
			BinaryFormatter formatter = new BinaryFormatter();
			// Only an array of strings is expected, and it names no type.
			formatter.Binder = new NoTypeBinder();
			string[] values = (string[])formatter.Deserialize(stream);
			m_propertyRow.Id = values[0];
			m_propertyRow.Categories = values[1];
			m_propertyRow.Title = values[2];
			m_propertyRow.Description = values[3];
			m_propertyRow.Sources = values[4];
		}

		public virtual string ExportContentToHTML(string connectedFolder)
		{
			return WebUtility.HtmlEncode(ContentString);
		}

		/// <summary>
		/// The image to show for the note: a resource name, or the path of an image file.
		/// </summary>
		public virtual string GetThumbnailImage()
		{
			return DefaultImage;
		}

		public virtual void Restore()
		{
			m_propertyRow.RejectChanges();
		}

		/// <summary>
		/// Adds the note's row to the data set's property table; from then on the note uses that
		/// row.
		/// </summary>
		public virtual void Save(DataSet dataSet)
		{
			PropertyDataSet.PropertyDataTable table = (PropertyDataSet.PropertyDataTable)FindDataTable(dataSet, typeof(PropertyDataSet.PropertyDataTable));
			m_propertyRow = table.AddPropertyRow(Id, Categories, Title, Description, Sources);
		}

		/// <summary>
		/// Writes the note's common data to a new stream and leaves the stream at its end, so a
		/// plug-in writes its own data after it.
		/// </summary>
		public virtual Stream Serialize()
		{
			MemoryStream stream = new MemoryStream();
			BinaryFormatter formatter = new BinaryFormatter();
			formatter.Serialize(stream, new string[] { Id, Categories, Title, Description, Sources });
			return stream;
		}

		private sealed class NoTypeBinder : SerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				throw new SerializationException(string.Format("Unexpected type '{0}' in note data.", typeName));
			}
		}
	}
}
