using System;
using System.Data;

namespace Mind_Mapping.Property_Interfaces
{
	/// <summary>
	/// Typed data set of the data every note has. Categories holds the ids of the note's folders,
	/// separated by spaces.
	/// </summary>
	public class PropertyDataSet : DataSet
	{
		public PropertyDataSet()
		{
			DataSetName = "PropertyDataSet";
			Tables.Add(new PropertyDataTable());
		}

		public class PropertyDataTable : DataTable
		{
			public PropertyDataTable()
				: base("Property")
			{
				Columns.Add("Id", typeof(string));
				Columns.Add("Categories", typeof(string));
				Columns.Add("Title", typeof(string));
				Columns.Add("Description", typeof(string));
				Columns.Add("Sources", typeof(string));
			}

			public PropertyRow AddPropertyRow(string id, string categories, string title, string description, string sources)
			{
				PropertyRow row = (PropertyRow)NewRow();
				row.ItemArray = new object[] { id, categories, title, description, sources };
				Rows.Add(row);
				return row;
			}

			protected override DataTable CreateInstance()
			{
				return new PropertyDataTable();
			}

			protected override Type GetRowType()
			{
				return typeof(PropertyRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new PropertyRow(builder);
			}
		}

		public class PropertyRow : DataRow
		{
			internal PropertyRow(DataRowBuilder builder)
				: base(builder)
			{
			}

			public string Id
			{
				get { return this["Id"] as string; }
				set { this["Id"] = value; }
			}

			public string Categories
			{
				get { return this["Categories"] as string; }
				set { this["Categories"] = value; }
			}

			public string Title
			{
				get { return this["Title"] as string; }
				set { this["Title"] = value; }
			}

			public string Description
			{
				get { return this["Description"] as string; }
				set { this["Description"] = value; }
			}

			public string Sources
			{
				get { return this["Sources"] as string; }
				set { this["Sources"] = value; }
			}
		}
	}
}
