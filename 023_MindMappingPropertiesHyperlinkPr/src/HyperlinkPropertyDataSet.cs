using System;
using System.Data;

namespace Mind_Mapping.Properties.HyperlinkProperty
{
	/// <summary>
	/// Typed data set of the hyperlink notes: each row holds the address of the note with the
	/// same Id.
	/// </summary>
	public class HyperlinkPropertyDataSet : DataSet
	{
		public HyperlinkPropertyDataSet()
		{
			DataSetName = "HyperlinkPropertyDataSet";
			Tables.Add(new HyperlinkPropertyDataTable());
		}

		public class HyperlinkPropertyDataTable : DataTable
		{
			public HyperlinkPropertyDataTable()
				: base("HyperlinkProperty")
			{
				Columns.Add("Id", typeof(string));
				Columns.Add("Url", typeof(string));
			}

			public HyperlinkPropertyRow AddHyperlinkPropertyRow(string id, string url)
			{
				HyperlinkPropertyRow row = (HyperlinkPropertyRow)NewRow();
				row.Id = id;
				row.Url = url;
				Rows.Add(row);
				return row;
			}

			protected override DataTable CreateInstance()
			{
				return new HyperlinkPropertyDataTable();
			}

			protected override Type GetRowType()
			{
				return typeof(HyperlinkPropertyRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new HyperlinkPropertyRow(builder);
			}
		}

		public class HyperlinkPropertyRow : DataRow
		{
			internal HyperlinkPropertyRow(DataRowBuilder builder)
				: base(builder)
			{
			}

			public string Id
			{
				get { return this["Id"] as string; }
				set { this["Id"] = value; }
			}

			public string Url
			{
				get { return this["Url"] as string; }
				set { this["Url"] = value; }
			}
		}
	}
}
