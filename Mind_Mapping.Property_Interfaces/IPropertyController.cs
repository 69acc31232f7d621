using Jalnetro_Technical_Services.General;

namespace Mind_Mapping.Property_Interfaces
{
	/// <summary>
	/// The research folder's controller as its windows reach it, in the host process or over
	/// remoting. Acquiring with a protected folder or none files the note in no folder.
	/// </summary>
	public interface IPropertyController
	{
		event CategoryAddedDelegate CategoryAdded;
		event CategoryDeletedDelegate CategoryDeleted;
		event CategoryModifiedDelegate CategoryModified;
		event PropertyAddedDelegate PropertyAdded;
		event PropertyDeletedDelegate PropertyDeleted;
		event PropertyModifiedDelegate PropertyModified;
		event WebHoverStateChangedDelegate WebHoverStateChanged;

		/// <summary>
		/// Every folder; the first is the protected one that shows every note.
		/// </summary>
		Category[] Categories { get; }

		Property[] Properties { get; }

		IPropertyWindowManager WindowManager { get; }

		void AcquireProperty(Category category, DragDropData dragDropData);
		void AcquireProperty(DragDropData dragDropData);
		void AcquireProperty(Category category, int processToIgnore);
		void AcquireProperty(int processToIgnore);
		void AcquirePropertyFromClipboard(Category category);
		void AcquirePropertyFromClipboard();
		void DeleteProperty(Property property);
		void DisplayPropertyContent(Property property);
		void EditAdditionalPropertyInfo(Property property);
		void ExecuteProperty(Property property);
		void ExportToMindMap(Category category, Property[] properties, bool exportToWord);
		void ExportToWord();
		void ManageCategories();
		void WebHover();
		bool IsWebHoverActive();
	}
}
