using System;
using System.Threading;
using System.Windows.Forms;

using Mind_Mapping.Property_Interfaces;

using Jalnetro_Technical_Services.Logging_Utilities;

namespace Mind_Mapping.Presentation_Layer
{
	/// <summary>
	/// Shows a note's content, read-only, in its plug-in's viewer. Double-clicking the content
	/// opens it in the controller to edit.
	/// </summary>
	public class PreviewPane : UserControl
	{
		private IPropertyController m_propertyController;
		private ContentViewer m_contentViewer;
		private Control m_viewerControl;
		private Property m_property;

		public void Initialise(IPropertyController propertyController)
		{
			m_propertyController = propertyController;
		}

		public void PreviewProperty(Property property)
		{
			Clear();
			m_contentViewer = property.Facade.CreateContentViewer();
			m_contentViewer.ReadOnly = true;
			m_contentViewer.PropertyToView = property;
			m_viewerControl = m_contentViewer.ViewerControl;
			m_viewerControl.Dock = DockStyle.Fill;
			m_viewerControl.DoubleClick += new EventHandler(OnContentDoubleClick);
			Controls.Add(m_viewerControl);
			m_property = property;
		}

		public void Clear()
		{
			if (m_contentViewer != null)
			{
				Controls.Remove(m_viewerControl);
				m_contentViewer.Dispose();
				m_viewerControl.Dispose();
				m_contentViewer = null;
				m_viewerControl = null;
			}
			m_property = null;
		}

		private void OnContentDoubleClick(object sender, EventArgs eventArgs)
		{
			ThreadPool.QueueUserWorkItem(new WaitCallback(DisplayPropertyContentWaitCallback), m_property);
		}

		private void DisplayPropertyContentWaitCallback(object state)
		{
			try
			{
				m_propertyController.DisplayPropertyContent((Property)state);
			}
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}
	}
}
