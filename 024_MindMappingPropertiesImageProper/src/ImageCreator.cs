/*
 * Builds image properties for mind-map items from dragged or pasted data, from the clipboard, from
 * serialized XML and from rows of a DataSet. The static helpers look for raw bitmap bytes first.
 * Failing that, they look for a dropped file or web link with an image extension, which is loaded
 * and re-encoded into a byte array; the image viewer control reuses these helpers. A captured
 * image carries a Sources string, taken from the Highlighter for raw bitmaps or built from the
 * link. Loading pairs each image row with the general property row that has the same Id.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using System.Resources;
using System.Drawing;
using System.Drawing.Imaging;

using RW8;
using Jalnetro_Application_Services;
using Jalnetro_Technical_Services.General;
using Jalnetro_Technical_Services.Logging_Utilities;
using Jalnetro_Technical_Services.Resource_Utilities;

using Mind_Mapping.Property_Interfaces;


namespace Mind_Mapping.Properties.ImageProperty
{
    /// <summary>
    /// Summary description for ImageCreator.
    /// </summary>
    public class ImageCreator : PropertyCreator
    {
        public ImageCreator()
        {
        }

        /// <summary>
        /// Returns the Bitmap-format payload only when it already is a byte array; any other
        /// payload type, or no bitmap at all, gives null through the as cast, and callers then fall
        /// back to link detection.
        /// </summary>
        internal static Byte[] CheckForImageData(DragDropData dragDropData)
        {
            return dragDropData.GetData(DataFormats.Bitmap) as byte[];
        }

        /// <summary>
        /// Decides by extension alone, ignoring case, and never opens the file: "C:\a\Photo.PNG"
        /// gives ".png" and true, while "photo.jpeg" gives ".jpeg", which is not among the five
        /// listed, and false.
        /// </summary>
        internal static bool CheckForImageFile(String hyperlink)
        {
            bool ifImageFile = false;
            String extension = Path.GetExtension(hyperlink);
            String lowerExtension = extension.ToLower();

            if (lowerExtension == ".bmp" ||
                lowerExtension == ".gif" ||
                lowerExtension == ".jpg" ||
                lowerExtension == ".png" ||
                lowerExtension == ".tif")
            {
                ifImageFile = true;
            }

            return ifImageFile;
        }

        internal static Byte[] CheckForImageLink(DragDropData dragDropData)
        {
            string linkDetected = null;
            return ImageCreator.CheckForImageLink(dragDropData, out linkDetected);
        }

        /// <summary>
        /// A file drop wins over a URL when both are present, and only the first dropped file is
        /// considered; for a URL drop the link is read from the Text format. The source out value
        /// is the detected link even when its extension rules it out, in which case null is
        /// returned.
        /// </summary>
        internal static Byte[] CheckForImageLink(DragDropData dragDropData, out String source)
        {
            Byte[] imageData = null;
            String linkToImage = null;

            if (dragDropData.GetDataPresent(DataFormats.FileDrop))
            {
                String[] fileNames = dragDropData.GetData(DataFormats.FileDrop) as String[];

                if (fileNames != null)
                {
                    linkToImage = fileNames[0];
                }
            }
            else if (dragDropData.GetDataPresent("UniformResourceLocator"))
            {
                linkToImage = dragDropData.GetData(DataFormats.Text) as String;
            }

            if (linkToImage != null && CheckForImageFile(linkToImage) == true)
            {
                // A web link is fetched and any other link is opened as a file. Either throws if
                // the image is missing or not readable, and the exception reaches the caller.
                using (Image image = linkToImage.StartsWith("http", StringComparison.OrdinalIgnoreCase)
                    ? Image.FromStream(new MemoryStream(new System.Net.WebClient().DownloadData(linkToImage)))
                    : Image.FromFile(linkToImage))
                {
                    // The format is derived from the link text rather than from the decoded image,
                    // and the image is then re-encoded into bytes with it.
                    ImageFormat imageFormat = ImageProperty.DetermineImageFormat(linkToImage);

                    imageData = ImageProperty.ConvertImage(image, imageFormat);
                }
            }

            source = linkToImage;
            return imageData;
        }

        /// <summary>
        /// A bitmap payload is checked first and short-circuits the test. Otherwise
        /// CheckForImageLink really opens or downloads the linked image, so a missing file or a
        /// failed download throws here rather than returning false.
        /// </summary>
        internal static bool IsImagePresent(DragDropData dragDropData)
        {
            bool ifIsImage = false;

            if (dragDropData.GetDataPresent(DataFormats.Bitmap) == true ||
                ImageCreator.CheckForImageLink(dragDropData) != null)
            {
                ifIsImage = true;
            }

            return ifIsImage;
        }

        /// <summary>
        /// Returns null and leaves the clipboard untouched when it holds no image; otherwise it
        /// wraps the bytes and then clears the clipboard.
        /// </summary>
        private Property CheckForClipboardImage()
        {
            Property imageProperty = null;
            byte[] clipboardImage = MTAClipboard.Instance.GetClipboardImage();

            if (clipboardImage != null)
            {
                imageProperty = new ImageProperty(clipboardImage);

                if (imageProperty != null)
                {
                    MTAClipboard.Instance.ClearClipboard();
                }
            }

            return imageProperty;
        }

        /// <summary>
        /// Raw bitmap bytes take precedence over a link: their sources come from the Highlighter,
        /// while a link becomes the only source, added with a true flag. Returns null when neither
        /// path yields bytes, and an exception from loading a link reaches the caller.
        /// </summary>
        public override Property CaptureProperty(DragDropData dragDropData)
        {
            Property imageProperty = null;
            Sources sources = new Sources();

            byte[] imageData = ImageCreator.CheckForImageData(dragDropData);

            if (imageData != null)
            {
                sources = Highlighter.Instance.GetSources();
            }
            else
            {
                String source = null;
                imageData = ImageCreator.CheckForImageLink(dragDropData, out source);

                // source may be a non-image link here; imageData is then null and no property is
                // built, so the added source goes unused.
                if (source != null)
                {
                    sources.AddSource(true, source);
                }
            }

            if (imageData != null)
            {
                imageProperty = new ImageProperty(imageData);
                imageProperty.Sources = sources.ToString();
            }

            return imageProperty;
        }

        /// <summary>
        /// Capturing from a process gives no image: this returns null whatever id is passed.
        /// </summary>
        public override Property CaptureProperty(int processToIgnore)
        {
            return null;
        }

        /// <summary>
        /// Tries the clipboard's own image first, then treats the clipboard contents as drop data
        /// through CaptureProperty. The clipboard is cleared only when a property results, so a
        /// failed capture leaves it intact.
        /// </summary>
        public override Property CapturePropertyFromClipboard()
        {
            Property imageProperty = null;

            imageProperty = this.CheckForClipboardImage();

            if (imageProperty != null)
            {
                Sources sources = Highlighter.Instance.GetSources();
                imageProperty.Sources = sources.ToString();
            }
            else
            {
                DragDropData dragDropData = MTAClipboard.Instance.GetClipboardData();
                imageProperty = this.CaptureProperty(dragDropData);

                if (imageProperty != null)
                {
                    MTAClipboard.Instance.ClearClipboard();
                }
            }

            return imageProperty;
        }

        public override Property CreateProperty()
        {
            return new ImageProperty();
        }

        /// <summary>
        /// Rewinds the stream first, so it must be seekable. Returns null instead of throwing when
        /// the root element is not one the ImageProperty serializer accepts.
        /// </summary>
        public override Property ImportProperty(Stream propertyData)
        {
            ImageProperty imageProperty = null;

            propertyData.Position = 0;
            XmlTextReader xmlReader = new XmlTextReader(propertyData);

            // Create an XmlSerializer for ImageProperty.
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(ImageProperty));
            bool ifDeserialize = xmlSerializer.CanDeserialize(xmlReader);

            if (ifDeserialize == true)
            {
                imageProperty = xmlSerializer.Deserialize(xmlReader) as ImageProperty;

            }

            return imageProperty;
        }

        /// <summary>
        /// Walks the image table and pairs each live row with the first general property row of the
        /// same Id. Each such image row is expected to have that partner row.
        /// </summary>
        public override Property[] LoadProperties(DataSet dataSet)
        {
            ArrayList loadedProperties = new ArrayList();

            PropertyDataSet.PropertyDataTable propertyDataTable = Property.FindDataTable(dataSet, typeof(PropertyDataSet.PropertyDataTable)) as PropertyDataSet.PropertyDataTable;
            DataRowCollection propertyDataRows = propertyDataTable.Rows;

            ImagePropertyDataSet.ImagePropertyDataTable imagePropertyDataTable = Property.FindDataTable(dataSet, typeof(ImagePropertyDataSet.ImagePropertyDataTable)) as ImagePropertyDataSet.ImagePropertyDataTable;

            foreach (ImagePropertyDataSet.ImagePropertyRow imageDataRow in imagePropertyDataTable.Rows)
            {
                String whereClause = null;
                DataRow[] foundDataRows = null;

                // Reading Id from a deleted row throws, so deleted rows are skipped before the
                // lookup.
                if (imageDataRow.RowState != DataRowState.Deleted)
                {
                    whereClause = String.Format("Id = '{0}'", imageDataRow.Id);
                    foundDataRows = propertyDataTable.Select(whereClause);

                    PropertyDataSet.PropertyRow propertyRow = (PropertyDataSet.PropertyRow)foundDataRows[0];
                    ImageProperty imageProperty = new ImageProperty(propertyRow, imageDataRow);

                    loadedProperties.Add(imageProperty);
                }
            }

            return loadedProperties.ToArray(typeof(Property)) as Property[];
        }

        /// <summary>
        /// Filters general property rows by category first, then keeps only those that also have an
        /// image row, which drops non-image properties in the same category. The LIKE pattern is a
        /// substring match: categoryId "12" matches any Categories text containing "12", such as
        /// "3;12;40".
        /// </summary>
        public override Property[] LoadProperties(DataSet dataSet, String categoryId)
        {
            ArrayList loadedProperties = new ArrayList();

            PropertyDataSet.PropertyDataTable propertyDataTable = Property.FindDataTable(dataSet, typeof(PropertyDataSet.PropertyDataTable)) as PropertyDataSet.PropertyDataTable;

            String whereClause = String.Format("Categories LIKE '%{0}%'", categoryId);
            PropertyDataSet.PropertyRow[] propertyRows = propertyDataTable.Select(whereClause) as PropertyDataSet.PropertyRow[];

            ImagePropertyDataSet.ImagePropertyDataTable imagePropertyDataTable = Property.FindDataTable(dataSet, typeof(ImagePropertyDataSet.ImagePropertyDataTable)) as ImagePropertyDataSet.ImagePropertyDataTable;

            foreach (PropertyDataSet.PropertyRow propertyRow in propertyRows)
            {
                DataRow[] foundDataRows = null;

                if (propertyRow.RowState != DataRowState.Deleted)
                {
                    whereClause = String.Format("Id = '{0}'", propertyRow.Id);
                    foundDataRows = imagePropertyDataTable.Select(whereClause);

                    if (foundDataRows.Length > 0)
                    {
                        ImagePropertyDataSet.ImagePropertyRow imageDataRow = (ImagePropertyDataSet.ImagePropertyRow)foundDataRows[0];
                        ImageProperty imageProperty = new ImageProperty(propertyRow, imageDataRow);

                        loadedProperties.Add(imageProperty);
                    }
                }
            }

            return loadedProperties.ToArray(typeof(Property)) as Property[];
        }

        /// <summary>
        /// Looks up the image row first and returns null when no row has the Id. The same where
        /// clause then finds the general property row, which must exist for any image row found.
        /// </summary>
        public override Property LoadProperty(DataSet dataSet, String id)
        {
            Property property = null;

            String whereClause = String.Format("Id = '{0}'", id);
            DataTable imageDataTable = Property.FindDataTable(dataSet, typeof(ImagePropertyDataSet.ImagePropertyDataTable));
            DataRow[] foundDataRows = imageDataTable.Select(whereClause);

            if (foundDataRows.Length > 0)
            {
                ImagePropertyDataSet.ImagePropertyRow imageDataRow = (ImagePropertyDataSet.ImagePropertyRow)foundDataRows[0];

                DataTable propertyTable = Property.FindDataTable(dataSet, typeof(PropertyDataSet.PropertyDataTable));
                DataRow[] propertyRows = propertyTable.Select(whereClause);
                PropertyDataSet.PropertyRow propertyRow = (PropertyDataSet.PropertyRow)propertyRows[0];

                if (propertyRow != null && imageDataRow != null)
                {
                    property = new ImageProperty(propertyRow, imageDataRow);
                }
            }

            return property;
        }

        /// <summary>
        /// Gives an image property that keeps the given id but holds ImageProperty.EmptyImage as
        /// its data.
        /// </summary>
        public override Property RecreateProperty(String id)
        {
            return new ImageProperty(ImageProperty.EmptyImage, id);
        }
    }
}
