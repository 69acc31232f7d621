using System.Windows.Forms;

using Mind_Mapping.Property_Interfaces;

namespace Mind_Mapping.Property_Controller
{
	/// <summary>
	/// A note's title, comment and folders, to edit. The protected folder is not listed, since
	/// notes are not filed in it.
	/// </summary>
	internal class PropertyInfoPanel : TableLayoutPanel
	{
		private TextBox m_title = new TextBox();
		private TextBox m_description = new TextBox();
		private CheckedListBox m_folders = new CheckedListBox();

		internal PropertyInfoPanel(Property property, Category[] categories)
		{
			ColumnCount = 2;
			ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
			RowStyles.Add(new RowStyle(SizeType.AutoSize));
			RowStyles.Add(new RowStyle(SizeType.Percent, 50));
			RowStyles.Add(new RowStyle(SizeType.Percent, 50));

			m_title.Name = "m_title";
			m_title.Text = property.Title;
			m_description.Name = "m_description";
			m_description.Multiline = true;
			m_description.AcceptsReturn = true;
			m_description.Text = property.Description;
			m_folders.Name = "m_folders";
			m_folders.CheckOnClick = true;
			m_folders.DisplayMember = "Name";
			string propertyCategories = " " + property.Categories + " ";
			foreach (Category category in categories)
			{
				if (category.Protected == false)
				{
					m_folders.Items.Add(category, propertyCategories.Contains(" " + category.Id + " "));
				}
			}
			AddRow("Title", m_title);
			AddRow("Comment", m_description);
			AddRow("Folders", m_folders);
		}

		/// <summary>
		/// Writes the edited title, comment and folders to the note.
		/// </summary>
		internal void ApplyTo(Property property)
		{
			string categories = string.Empty;
			foreach (Category category in m_folders.CheckedItems)
			{
				categories = (categories + " " + category.Id).Trim();
			}
			property.Title = m_title.Text;
			property.Description = m_description.Text;
			property.Categories = categories;
		}

		private void AddRow(string label, Control control)
		{
			Label labelControl = new Label();
			labelControl.Text = label;
			labelControl.AutoSize = true;
			control.Dock = DockStyle.Fill;
			Controls.Add(labelControl);
			Controls.Add(control);
		}
	}
}
