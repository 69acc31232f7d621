using System;
using System.Threading;
using System.Windows.Forms;

using Mind_Mapping.Property_Interfaces;

using Jalnetro_Technical_Services.Logging_Utilities;

namespace Mind_Mapping.Presentation_Layer
{
	/// <summary>
	/// Picks the folder whose notes are shown. Its button opens the controller's folder window;
	/// CategoryWindowToggled tells when that window opens and closes.
	/// </summary>
	public class CategoryFilterControl : UserControl
	{
		public delegate void CategorySelectionChangedDelegate(Category selectedCategory);
		public delegate void CategoryWindowToggledDelegate(bool active);

		public event CategorySelectionChangedDelegate CategorySelectionChanged;
		public event CategoryWindowToggledDelegate CategoryWindowToggled;

		private ComboBox m_categories = new ComboBox();
		private Button m_manageCategories = new Button();
		private IPropertyController m_propertyController;

		public CategoryFilterControl()
		{
			m_categories.DropDownStyle = ComboBoxStyle.DropDownList;
			m_categories.DisplayMember = "Name";
			m_categories.Dock = DockStyle.Fill;
			m_categories.SelectedIndexChanged += new EventHandler(OnSelectedIndexChanged);
			m_manageCategories.Text = "...";
			m_manageCategories.Width = 30;
			m_manageCategories.Dock = DockStyle.Right;
			m_manageCategories.Click += new EventHandler(OnManageCategoriesClicked);
			Controls.Add(m_categories);
			Controls.Add(m_manageCategories);
		}

		public void Initialise(Category[] categories, IPropertyController propertyController)
		{
			m_propertyController = propertyController;
			m_categories.Items.Clear();
			m_categories.Items.AddRange(categories);
		}

		public Category SelectedCategory
		{
			get { return m_categories.SelectedItem as Category; }
			set { m_categories.SelectedIndex = value != null ? IndexOf(value.Id) : -1; }
		}

		public int SelectedIndex
		{
			get { return m_categories.SelectedIndex; }
			set { m_categories.SelectedIndex = value; }
		}

		public void AddCategory(Category category)
		{
			m_categories.Items.Add(category);
		}

		public void DeleteCategory(string categoryId)
		{
			int index = IndexOf(categoryId);
			if (index >= 0)
			{
				m_categories.Items.RemoveAt(index);
			}
		}

		public void EditCategory(Category category)
		{
			int index = IndexOf(category.Id);
			if (index >= 0)
			{
				m_categories.Items[index] = category;
			}
		}

		private int IndexOf(string categoryId)
		{
			for (int index = 0; index < m_categories.Items.Count; index++)
			{
				if (((Category)m_categories.Items[index]).Id == categoryId)
				{
					return index;
				}
			}
			return -1;
		}

		private void OnSelectedIndexChanged(object sender, EventArgs eventArgs)
		{
			if (SelectedCategory != null && CategorySelectionChanged != null)
			{
				CategorySelectionChanged(SelectedCategory);
			}
		}

		private void OnManageCategoriesClicked(object sender, EventArgs eventArgs)
		{
			ThreadPool.QueueUserWorkItem(new WaitCallback(ManageCategoriesWaitCallback));
		}

		private void ManageCategoriesWaitCallback(object state)
		{
			try
			{
				if (CategoryWindowToggled != null)
				{
					CategoryWindowToggled(true);
				}
				try
				{
					m_propertyController.ManageCategories();
				}
				finally
				{
					if (CategoryWindowToggled != null)
					{
						CategoryWindowToggled(false);
					}
				}
			}
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}
	}
}
