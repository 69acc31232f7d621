using System;

namespace Mind_Mapping.Property_Interfaces
{
	/// <summary>
	/// Takes the window manager's events in the window's process and raises them again as the
	/// Local events. It lives as long as its process.
	/// </summary>
	public class PropertyWindowManagerEventWrapper : MarshalByRefObject
	{
		public event PropertyWindowActivatedDelegate LocalPropertyWindowActivated;
		public event PropertyWindowMessageSentDelegate LocalPropertyWindowMessageSent;

		public void OnPropertyWindowActivated(string propertyWindowId)
		{
			if (LocalPropertyWindowActivated != null)
			{
				LocalPropertyWindowActivated(propertyWindowId);
			}
		}

		public void OnPropertyWindowMessageSent(string propertyWindowId, string messageName, UIntPtr wParam, IntPtr lParam)
		{
			if (LocalPropertyWindowMessageSent != null)
			{
				LocalPropertyWindowMessageSent(propertyWindowId, messageName, wParam, lParam);
			}
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}
