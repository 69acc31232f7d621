using System;
using System.Collections;

using Mind_Mapping.Property_Interfaces;

namespace Mind_Mapping.Property_Controller
{
	/// <summary>
	/// The open note windows of every process, by id, with their titles.
	/// </summary>
	public class PropertyWindowManager : MarshalByRefObject, IPropertyWindowManager
	{
		public event PropertyWindowActivatedDelegate PropertyWindowActivated;
		public event PropertyWindowMessageSentDelegate PropertyWindowMessageSent;

		private Hashtable m_propertyWindows = Hashtable.Synchronized(new Hashtable());

		public void AddPropertyWindow(string propertyWindowId, string text)
		{
			m_propertyWindows[propertyWindowId] = text;
		}

		public void RemovePropertyWindow(string propertyWindowId)
		{
			m_propertyWindows.Remove(propertyWindowId);
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}
