using System.Collections;

using Mind_Mapping.Property_Interfaces;

namespace Mind_Mapping.Domain_Layer
{
	/// <summary>
	/// The window's copy of the controller's folders and notes, kept up to date from the
	/// controller's events, and the notes of each folder. The protected folder shows every note.
	/// </summary>
	public class CategoryFilterManager
	{
		private ArrayList m_categories;
		private ArrayList m_properties;

		public CategoryFilterManager(IPropertyController propertyController)
		{
			m_categories = new ArrayList(propertyController.Categories);
			m_properties = new ArrayList(propertyController.Properties);
		}

		public Category[] Categories
		{
			get { return (Category[])m_categories.ToArray(typeof(Category)); }
		}

		public Property[] GetFilteredProperties(string categoryId)
		{
			ArrayList filteredProperties = new ArrayList();
			int index = IndexOf(m_categories, categoryId);
			if (index >= 0)
			{
				foreach (Property property in m_properties)
				{
					if (IsPropertyInCategory((Category)m_categories[index], property))
					{
						filteredProperties.Add(property);
					}
				}
			}
			return (Property[])filteredProperties.ToArray(typeof(Property));
		}

		public bool IsPropertyInCategory(Category category, Property property)
		{
			return category.Protected || (" " + property.Categories + " ").Contains(" " + category.Id + " ");
		}

		public void AddCategory(Category category)
		{
			m_categories.Add(category);
		}

		public void DeleteCategory(string categoryId)
		{
			int index = IndexOf(m_categories, categoryId);
			if (index >= 0)
			{
				m_categories.RemoveAt(index);
			}
		}

		public void EditCategory(Category category)
		{
			int index = IndexOf(m_categories, category.Id);
			if (index >= 0)
			{
				m_categories[index] = category;
			}
		}

		public void AddProperty(Property property)
		{
			m_properties.Add(property);
		}

		public void DeleteProperty(Property property)
		{
			int index = IndexOf(m_properties, property.Id);
			if (index >= 0)
			{
				m_properties.RemoveAt(index);
			}
		}

		public void EditProperty(Property property)
		{
			int index = IndexOf(m_properties, property.Id);
			if (index >= 0)
			{
				m_properties[index] = property;
			}
		}

		// The index of the folder or note with the id, or -1.
		private static int IndexOf(ArrayList items, string id)
		{
			for (int index = 0; index < items.Count; index++)
			{
				Category category = items[index] as Category;
				string itemId = category != null ? category.Id : ((Property)items[index]).Id;
				if (itemId == id)
				{
					return index;
				}
			}
			return -1;
		}
	}
}
