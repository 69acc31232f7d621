using System;
using System.Data;

namespace Mind_Mapping.Properties.ImageProperty
{
	/// <summary>
	/// Typed data set of the image notes: each row holds the image bytes of the note with the
	/// same Id.
	/// </summary>
	public class ImagePropertyDataSet : DataSet
	{
		public ImagePropertyDataSet()
		{
			DataSetName = "ImagePropertyDataSet";
			Tables.Add(new ImagePropertyDataTable());
		}

		public class ImagePropertyDataTable : DataTable
		{
			public ImagePropertyDataTable()
				: base("ImageProperty")
			{
				Columns.Add("Id", typeof(string));
				Columns.Add("Image", typeof(byte[]));
			}

			public ImagePropertyRow AddImagePropertyRow(string id, byte[] image)
			{
				ImagePropertyRow row = (ImagePropertyRow)NewRow();
				row.Id = id;
				row.Image = image;
				Rows.Add(row);
				return row;
			}

			protected override DataTable CreateInstance()
			{
				return new ImagePropertyDataTable();
			}

			protected override Type GetRowType()
			{
				return typeof(ImagePropertyRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new ImagePropertyRow(builder);
			}
		}

		public class ImagePropertyRow : DataRow
		{
			internal ImagePropertyRow(DataRowBuilder builder)
				: base(builder)
			{
			}

			public string Id
			{
				get { return this["Id"] as string; }
				set { this["Id"] = value; }
			}

			public byte[] Image
			{
				get { return this["Image"] as byte[]; }
				set { this["Image"] = value; }
			}
		}
	}
}
