using System;

namespace Mind_Mapping.Property_Interfaces
{
	public delegate void CategoryAddedDelegate(Category category);
	public delegate void CategoryDeletedDelegate(string categoryId);
	public delegate void CategoryModifiedDelegate(Category category);
	public delegate void PropertyAddedDelegate(Property property);
	public delegate void PropertyDeletedDelegate(Property property);
	public delegate void PropertyModifiedDelegate(Property property);
	public delegate void WebHoverStateChangedDelegate(bool webHoverActive);
	public delegate void PropertyWindowActivatedDelegate(string propertyWindowId);
	public delegate void PropertyWindowMessageSentDelegate(string propertyWindowId, string messageName, UIntPtr wParam, IntPtr lParam);
}
