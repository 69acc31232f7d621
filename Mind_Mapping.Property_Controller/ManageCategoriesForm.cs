using System;
using System.Drawing;
using System.Windows.Forms;

using Mind_Mapping.Property_Interfaces;

namespace Mind_Mapping.Property_Controller
{
	/// <summary>
	/// Adds, renames and deletes the folders. The protected folder is not listed.
	/// </summary>
	internal class ManageCategoriesForm : Form
	{
		private PropertyController m_propertyController;
		private ListBox m_folders = new ListBox();
		private TextBox m_name = new TextBox();

		internal ManageCategoriesForm(PropertyController propertyController)
		{
			m_propertyController = propertyController;
			Text = "Folders";
			TopMost = true;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(360, 280);

			m_folders.Name = "m_folders";
			m_folders.DisplayMember = "Name";
			m_folders.Dock = DockStyle.Fill;
			m_folders.SelectedIndexChanged += new EventHandler(OnFolderSelected);
			m_name.Name = "m_name";
			m_name.Dock = DockStyle.Bottom;
			FlowLayoutPanel buttons = new FlowLayoutPanel();
			buttons.Dock = DockStyle.Bottom;
			buttons.AutoSize = true;
			buttons.Controls.Add(NewButton("m_add", "Add", new EventHandler(OnAddClicked)));
			buttons.Controls.Add(NewButton("m_rename", "Rename", new EventHandler(OnRenameClicked)));
			buttons.Controls.Add(NewButton("m_delete", "Delete", new EventHandler(OnDeleteClicked)));
			Button closeButton = NewButton("m_close", "Close", null);
			closeButton.DialogResult = DialogResult.Cancel;
			buttons.Controls.Add(closeButton);
			CancelButton = closeButton;

			Controls.Add(m_folders);
			Controls.Add(m_name);
			Controls.Add(buttons);
			ListFolders();
		}

		private Button NewButton(string name, string text, EventHandler onClick)
		{
			Button button = new Button();
			button.Name = name;
			button.Text = text;
			if (onClick != null)
			{
				button.Click += onClick;
			}
			return button;
		}

		private void ListFolders()
		{
			m_folders.Items.Clear();
			foreach (Category category in m_propertyController.Categories)
			{
				if (category.Protected == false)
				{
					m_folders.Items.Add(category);
				}
			}
		}

		private void OnFolderSelected(object sender, EventArgs eventArgs)
		{
			Category category = m_folders.SelectedItem as Category;
			if (category != null)
			{
				m_name.Text = category.Name;
			}
		}

		private void OnAddClicked(object sender, EventArgs eventArgs)
		{
			if (m_name.Text.Trim().Length > 0)
			{
				m_propertyController.AddCategory(m_name.Text.Trim());
				ListFolders();
			}
		}

		private void OnRenameClicked(object sender, EventArgs eventArgs)
		{
			Category category = m_folders.SelectedItem as Category;
			if (category != null && m_name.Text.Trim().Length > 0)
			{
				m_propertyController.RenameCategory(category, m_name.Text.Trim());
				ListFolders();
			}
		}

		private void OnDeleteClicked(object sender, EventArgs eventArgs)
		{
			Category category = m_folders.SelectedItem as Category;
			if (category != null)
			{
				m_propertyController.DeleteCategory(category);
				ListFolders();
			}
		}
	}
}
