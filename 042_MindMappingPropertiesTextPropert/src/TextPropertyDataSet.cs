using System;
using System.Data;

namespace Mind_Mapping.Properties.TextProperty
{
	/// <summary>
	/// Typed data set of the text notes: each row holds the text of the note with the same Id.
	/// </summary>
	public class TextPropertyDataSet : DataSet
	{
		public TextPropertyDataSet()
		{
			DataSetName = "TextPropertyDataSet";
			Tables.Add(new TextPropertyDataTable());
		}

		public class TextPropertyDataTable : DataTable
		{
			public TextPropertyDataTable()
				: base("TextProperty")
			{
				Columns.Add("Id", typeof(string));
				Columns.Add("Text", typeof(string));
			}

			public TextPropertyRow AddTextPropertyRow(string id, string text)
			{
				TextPropertyRow row = (TextPropertyRow)NewRow();
				row.Id = id;
				row.Text = text;
				Rows.Add(row);
				return row;
			}

			protected override DataTable CreateInstance()
			{
				return new TextPropertyDataTable();
			}

			protected override Type GetRowType()
			{
				return typeof(TextPropertyRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new TextPropertyRow(builder);
			}
		}

		public class TextPropertyRow : DataRow
		{
			internal TextPropertyRow(DataRowBuilder builder)
				: base(builder)
			{
			}

			public string Id
			{
				get { return this["Id"] as string; }
				set { this["Id"] = value; }
			}

			public string Text
			{
				get { return this["Text"] as string; }
				set { this["Text"] = value; }
			}
		}
	}
}
