using System;

namespace Mind_Mapping.Property_Interfaces
{
	/// <summary>
	/// Lives in the window's process and takes the controller's events in its place, so the
	/// controller holds references only to this object; each one is raised again as the matching
	/// Local event. It lives as long as its process.
	/// </summary>
	public class PropertyControllerEventWrapper : MarshalByRefObject
	{
		public event CategoryAddedDelegate LocalCategoryAdded;
		public event CategoryDeletedDelegate LocalCategoryDeleted;
		public event CategoryModifiedDelegate LocalCategoryModified;
		public event PropertyAddedDelegate LocalPropertyAdded;
		public event PropertyDeletedDelegate LocalPropertyDeleted;
		public event PropertyModifiedDelegate LocalPropertyModified;
		public event WebHoverStateChangedDelegate LocalWebHoverStateChanged;

		public void OnCategoryAdded(Category category)
		{
			if (LocalCategoryAdded != null)
			{
				LocalCategoryAdded(category);
			}
		}

		public void OnCategoryDeleted(string categoryId)
		{
			if (LocalCategoryDeleted != null)
			{
				LocalCategoryDeleted(categoryId);
			}
		}

		public void OnCategoryModified(Category category)
		{
			if (LocalCategoryModified != null)
			{
				LocalCategoryModified(category);
			}
		}

		public void OnPropertyAdded(Property property)
		{
			if (LocalPropertyAdded != null)
			{
				LocalPropertyAdded(property);
			}
		}

		public void OnPropertyDeleted(Property property)
		{
			if (LocalPropertyDeleted != null)
			{
				LocalPropertyDeleted(property);
			}
		}

		public void OnPropertyModified(Property property)
		{
			if (LocalPropertyModified != null)
			{
				LocalPropertyModified(property);
			}
		}

		public void OnWebHoverStateChanged(bool webHoverActive)
		{
			if (LocalWebHoverStateChanged != null)
			{
				LocalWebHoverStateChanged(webHoverActive);
			}
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}
