using System;
using System.Windows.Forms;

using Mind_Mapping.Property_Interfaces;

using Jalnetro_Technical_Services.Logging_Utilities;

namespace Mind_Mapping.Properties.HyperlinkProperty
{
	/// <summary>
	/// Viewer for a HyperlinkProperty: its address in a text box. Edits reach the property only
	/// when ApplyChanges runs.
	/// </summary>
	public class HyperlinkContentViewer : ContentViewer
	{
		protected TextBox m_urlContent;

		public HyperlinkContentViewer()
		{
			m_urlContent = new TextBox();
			m_urlContent.TextChanged += new EventHandler(OnTextChanged);
		}

		private void OnTextChanged(object sender, EventArgs eventArgs)
		{
			try
			{
				FireContentModifiedEvent();
			}
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}

		public override void ApplyChanges()
		{
			((HyperlinkProperty)m_propertyToView).UrlText = m_urlContent.Text;
		}

		public override void Dispose()
		{
			m_urlContent.Dispose();
			base.Dispose();
		}

		public override Property PropertyToView
		{
			get { return base.PropertyToView; }
			set
			{
				m_urlContent.Text = ((HyperlinkProperty)value).UrlText;
				base.PropertyToView = value;
			}
		}

		public override bool ReadOnly
		{
			get { return base.ReadOnly; }
			set
			{
				m_urlContent.ReadOnly = value;
				base.ReadOnly = value;
			}
		}

		public override Control ViewerControl
		{
			get { return m_urlContent; }
		}
	}
}
