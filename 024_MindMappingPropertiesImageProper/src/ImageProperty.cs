namespace Mind_Mapping.Properties.ImageProperty
{
	using System;
	using System.Drawing;
	using System.Data;
	using System.IO;
	using System.Runtime.Serialization;
	using System.Runtime.Serialization.Formatters.Binary;

	using Mind_Mapping.Property_Interfaces;

	using Jalnetro_Application_Services;
	using Jalnetro_Technical_Services.COM_Utilities;
	using Jalnetro_Technical_Services.Resource_Utilities;

	/// <summary>
	/// A property that holds an image.
	/// </summary>
	[Serializable()]
	public class ImageProperty : Property, ISerializable
	{
		protected const string m_defaultImageName = "Default.png";
		protected const string m_imagePropertyImagePathName = "picture.gif";
		protected const string m_thumbnailImagePathName = "image_fact.gif";

		protected bool m_imageContentChanged;
		protected ImagePropertyDataSet.ImagePropertyRow m_imagePropertyRow;

		/// <summary>
		/// Static and never reset, so default titles keep counting across every image property in
		/// the process: the first is formatted with 1, the second with 2.
		/// </summary>
		protected static ulong m_imageCount = 0;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public ImageProperty() : base()
		{
			ImagePropertyDataSet.ImagePropertyDataTable imagePropertyDataTable = new ImagePropertyDataSet.ImagePropertyDataTable();
			// New properties start with EmptyImage, the one-byte placeholder that IsImageEmpty
			// looks for.
			m_imagePropertyRow = imagePropertyDataTable.AddImagePropertyRow(m_propertyRow.Id, EmptyImage);
			m_imageContentChanged = true;
		}

		/// <summary>
		/// Constructor used to initialise from DataRows during loading.
		/// </summary>
		/// <param name="propertyRow">A row of property data from the database.</param>
		/// <param name="imagePropertyRow">A row of image property data from the database.</param>
		public ImageProperty(Mind_Mapping.Property_Interfaces.PropertyDataSet.PropertyRow propertyRow,
							 ImagePropertyDataSet.ImagePropertyRow imagePropertyRow) : base(propertyRow)
		{
			m_imagePropertyRow = imagePropertyRow;
			m_imageContentChanged = true;
		}

		/// <summary>
		/// Overloaded constructor.
		/// </summary>
		/// <param name="image">The image to initialise the property with.</param>
		public ImageProperty(byte[] image)
		{
			byte[] downloadedImage = image;

			if (image == null)
			{
				// Null is stored as the one-byte placeholder, so the row's Image is never null.
				downloadedImage = EmptyImage;
			}

			ImagePropertyDataSet.ImagePropertyDataTable imagePropertyDataTable = new ImagePropertyDataSet.ImagePropertyDataTable();
			m_imagePropertyRow = imagePropertyDataTable.AddImagePropertyRow(m_propertyRow.Id, downloadedImage);
			m_imageContentChanged = true;
		}

		/// <summary>
		/// Overloaded constructor.
		/// </summary>
		/// <param name="image">The image to initialise the property with.</param>
		public ImageProperty(Image image)
		{
			ImagePropertyDataSet.ImagePropertyDataTable imagePropertyDataTable = new ImagePropertyDataSet.ImagePropertyDataTable();
			byte[] imageData = ConvertImage(image, image.RawFormat);
			m_imagePropertyRow = imagePropertyDataTable.AddImagePropertyRow(m_propertyRow.Id, imageData);
			m_imageContentChanged = true;
		}

		/// <summary>
		/// Overloaded constructor.
		/// </summary>
		/// <param name="image">The image to initialise the property with.</param>
		/// <param name="id">The id of the property.</param>
		public ImageProperty(byte[] image, string id) : base(id)
		{
			ImagePropertyDataSet.ImagePropertyDataTable imagePropertyDataTable = new ImagePropertyDataSet.ImagePropertyDataTable();
			m_imagePropertyRow = imagePropertyDataTable.AddImagePropertyRow(m_propertyRow.Id, image);
			m_imageContentChanged = true;
		}
		
		/// <summary>
		/// The constructor, used for serialisation.
		/// </summary>
		/// <param name="info">Info from which to deserialize</param>
		/// <param name="context">From where are we deserializing</param>
		protected ImageProperty(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// DeSerialize fills this row once the whole property has been read.
			m_imagePropertyRow = new ImagePropertyDataSet.ImagePropertyDataTable().AddImagePropertyRow(Id, EmptyImage);
			m_imageContentChanged = true;
		}

		/// <summary>
		/// Serialises the member variables into a SerializationInfo.
		/// </summary>
		/// <param name="info">The object to be serialized</param>
		/// <param name="context">The destination</param>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
		}

		/// <summary>
		/// Convert an image to a byte array.
		/// </summary>
		/// <param name="image">The image to convert</param>
		/// <param name="imageFormat">The format of the image</param>
		/// <returns>An array of bytes which is the image</returns>
		internal static byte[] ConvertImage(Image image, System.Drawing.Imaging.ImageFormat imageFormat)
		{
			byte[] imageData = null;
			MemoryStream memoryStream = new MemoryStream();
			
			try
			{
				image.Save(memoryStream, imageFormat);
				// GetBuffer returns the stream's whole internal buffer, which can be longer than
				// the data written; decoders stop at the end of the image itself.
				imageData = memoryStream.GetBuffer();
			}
			finally
			{
				// Clean up.
				memoryStream.Close();
			}

			return imageData;
		}

		/// <summary>
		/// Determines the image format from a file name.
		/// </summary>
		/// <param name="imageFile">The filename to use to obtain image format.</param>
		/// <returns>An instance of the image format.</returns>
		internal static System.Drawing.Imaging.ImageFormat DetermineImageFormat(string imageFile)
		{
			System.Drawing.Imaging.ImageFormat imageFormat = null;
			string extension = Path.GetExtension(imageFile);
			extension = extension.ToLower();

			switch(extension)
			{
				case ".emf":
						imageFormat = System.Drawing.Imaging.ImageFormat.Emf;
						break;

				case ".exif":
						imageFormat = System.Drawing.Imaging.ImageFormat.Exif;
						break;

				case ".gif":
						imageFormat = System.Drawing.Imaging.ImageFormat.Gif;
						break;
					
				case ".ico":
						imageFormat = System.Drawing.Imaging.ImageFormat.Icon;
						break;

				case ".jpg":
				case ".jpeg":
						imageFormat = System.Drawing.Imaging.ImageFormat.Jpeg;
						break;

				case ".bmp":
				// A .bmp name maps to PNG, so bitmaps are written as PNG.
				case ".png":
						imageFormat = System.Drawing.Imaging.ImageFormat.Png;
						break;

				case ".tif":
				case ".tiff":
						imageFormat = System.Drawing.Imaging.ImageFormat.Tiff;
						break;

				case ".wmf":
						imageFormat = System.Drawing.Imaging.ImageFormat.Wmf;
						break;

				default:
						imageFormat = System.Drawing.Imaging.ImageFormat.Png;
						break;
			}

			return imageFormat;
		}

		internal static byte[] EmptyImage
		{
			get
			{
				// A single zero byte is the "no image" marker; any array of length 1 counts as
				// empty.
				byte[] emptyImage = new byte[1];
				return emptyImage;
			}
		}

		/// <summary>
		/// Checks whether the stored image is the empty placeholder.
		/// </summary>
		/// <returns>True if no image has been stored, otherwise false.</returns>
		private bool IsImageEmpty()
		{
			bool empty = false;

			// Only the length is checked, so any one-byte image is treated as empty.
			if (m_imagePropertyRow.Image.Length == 1)
			{
				empty = true;
			}

			return empty;
		}

		/// <summary>
		/// Saves the image to a location on disk.
		/// </summary>
		/// <param name="path">The location to save the image to</param>
		private void SaveImage(string path)
		{
			MemoryStream imageStream = new MemoryStream(this.Image);
			
			try
			{
				Image image = System.Drawing.Image.FromStream(imageStream);
				// It is always written as PNG, to match the ".png" name that ExportContentToHTML
				// gives the file.
				image.Save(path, System.Drawing.Imaging.ImageFormat.Png);
				image = null;
			}
			finally
			{
				// Clean up.
				imageStream.Close();
			}
		}	

		/// <summary>
		/// Gets the default image string.
		/// </summary>
		public override string DefaultImage
		{
			get { return m_imagePropertyImagePathName; }
		}

		/// <summary>
		/// Deletes the property from the property set.
		/// </summary>
		public override void Delete()
		{
			m_imagePropertyRow.Delete();

			// Call base delete.
			base.Delete();
		}

		/// <summary>
		/// Deserialize the property from the passed stream
		/// </summary>
		/// <param name="stream">The stream to be deserialized</param>
		public override void DeSerialize(System.IO.Stream stream)
		{
			base.DeSerialize(stream);

			// Deserialise image.
			BinaryFormatter binaryDeserializer = new BinaryFormatter();
			// The binder rejects every named type; a byte array does not go through it, so only
			// raw image bytes load.
			binaryDeserializer.Binder = new ImageDataBinder();
			// Anything that is not a byte array gives null here.
			m_imagePropertyRow.Image = binaryDeserializer.Deserialize(stream) as byte[];
			m_imageContentChanged = true;
		}

		/// <summary>
		/// Obtianing the content of the property as text.
		/// </summary>
		/// <returns>The images used to represent this property.</returns>
		public override string ExportContentToHTML(string connectedFolder)
		{
			// ToFileName keeps the title in one file name in connectedFolder; two properties with
			// the same title write to the same file.
			string imageFileName = ToFileName(Title) + ".png";
			string imageFile = connectedFolder + Path.DirectorySeparatorChar + imageFileName;
			SaveImage(imageFile); 

			// Change the file name to a relative link to project.
			string relativeLink = Path.GetFileName(connectedFolder) + Path.DirectorySeparatorChar + imageFileName;

			// The link is HTML-encoded, so titles with quotes or angle brackets do not break the
			// attribute.
			return "<img border=\"1\" src=\"" + System.Net.WebUtility.HtmlEncode(relativeLink) + "\" />";
		}

		/// <summary>
		/// Turns a title into a single file name by replacing characters that a file name cannot hold.
		/// </summary>
		/// <param name="title">The title to convert</param>
		/// <returns>A file name without folder separators</returns>
		private static string ToFileName(string title)
		{
			char[] invalidCharacters = Path.GetInvalidFileNameChars();
			// A null title gives an empty name, so the file is just ".png".
			char[] characters = (title ?? string.Empty).ToCharArray();

			for (int index = 0; index < characters.Length; index++)
			{
				if (Array.IndexOf(invalidCharacters, characters[index]) >= 0)
				{
					characters[index] = '_';
				}
			}

			return new string(characters);
		}

		/// <summary>
		/// Gets the property facade.
		/// </summary>
		public override PropertyFacade Facade
		{
			get { return new ImagePropertyFacade(); }
		}

		/// <summary>
		/// Obtains a default title for the image.
		/// </summary>
		/// <returns>A default title</returns>
		public override string GetDefaultTitle()
		{
			string title = null;
			string concept = ResourceLoader.LoadString("ImageProperty_DefaultTitleFormatter");
			ImageProperty.m_imageCount++;
			title = string.Format(concept, ImageProperty.m_imageCount);

			return title;
		}

		/// <summary>
		/// Get the visual image that can be drawn to represent this property.
		/// </summary>
		/// <returns>The location of the images</returns>
		public override string GetThumbnailImage()
		{
			string imagePath = null;

			if (IsImageEmpty() == true)
			{
				imagePath = m_thumbnailImagePathName;
			}
			else
			{
				// The changed flag is passed so the thumbnailer knows whether the image changed
				// since the last call; it is cleared after the call.
				imagePath = ImageThumbnailer.ThumbnailWebImageToFile(this.m_imageContentChanged, this.Image, this.Id);
				m_imageContentChanged = false;
			}
			
			return imagePath;
		}

		/// <summary>
		/// Gets or sets the image for this property.
		/// </summary>
		public byte[] Image
		{
			get
			{
				byte[] image = m_imagePropertyRow.Image;

				if (this.IsImageEmpty() == true)
				{
					Image defaultImage = Jalnetro_Technical_Services.Resource_Utilities.ResourceLoader.LoadImage(m_defaultImageName);
					// Callers always get real image bytes, because the one-byte placeholder is
					// swapped for the default resource image.
					image = ConvertImage(defaultImage, System.Drawing.Imaging.ImageFormat.Png);
				}

				return image;
			}
			set
			{
				byte[] image = value;

				if (value == null)
				{
					image = EmptyImage;
				}

				// m_imagePropertyRow.Image is read straight from the row, not through this getter,
				// so the placeholder is written out as it is.
				m_imagePropertyRow.Image = image;
				m_imageContentChanged = true;
			}
		}
		
		/// <summary>
		/// Restores the values of this property from the saved version.
		/// </summary>
		public override void Restore()
		{
			base.Restore();
			m_imagePropertyRow.RejectChanges();
		}
		
		/// <summary>
		/// Saves the property to the property set.
		/// </summary>
		public override void Save(System.Data.DataSet dataSet)
		{
			// Call base save.
			base.Save(dataSet);

			// Save image property.
			ImagePropertyDataSet.ImagePropertyDataTable dataTable = (ImagePropertyDataSet.ImagePropertyDataTable) Property.FindDataTable(dataSet, typeof(ImagePropertyDataSet.ImagePropertyDataTable));
			// The row is added again to the dataset's table with the same Id and bytes; from here
			// on the property tracks the new row.
			m_imagePropertyRow = dataTable.AddImagePropertyRow(m_imagePropertyRow.Id, m_imagePropertyRow.Image);
		}
		
		/// <summary>
		/// Serialise the property to a stream.
		/// </summary>
		/// <returns>The serialised stream</returns>
		public override System.IO.Stream Serialize()
		{
			// Serialise the base property.
			System.IO.Stream stream = base.Serialize();
			
			try
			{
				// Serialise the image.
				BinaryFormatter binaryFormatter = new BinaryFormatter();
				// The raw row bytes are written, placeholder included, so an empty image stays
				// empty when it is read back.
				binaryFormatter.Serialize(stream, m_imagePropertyRow.Image);
			}
			catch
			{
				// Clean up.
				stream.Close();
				stream = null;
				// The stream is closed before the exception is rethrown, so the caller never gets
				// a half-written stream.
				throw;
			}

			return stream;
		}
	}

	/// <summary>
	/// Refuses every named type so that only raw image bytes can be deserialised.
	/// </summary>
	internal sealed class ImageDataBinder : SerializationBinder
	{
		public override Type BindToType(string assemblyName, string typeName)
		{
			// Always throws, so any payload that names a type fails to load.
			throw new SerializationException("Unexpected type in image data: " + typeName);
		}
	}
}
