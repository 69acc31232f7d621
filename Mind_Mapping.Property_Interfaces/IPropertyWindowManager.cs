namespace Mind_Mapping.Property_Interfaces
{
	/// <summary>
	/// Keeps the list of the open note windows of every process.
	/// </summary>
	public interface IPropertyWindowManager
	{
		event PropertyWindowActivatedDelegate PropertyWindowActivated;
		event PropertyWindowMessageSentDelegate PropertyWindowMessageSent;

		void AddPropertyWindow(string propertyWindowId, string text);
		void RemovePropertyWindow(string propertyWindowId);
	}
}
