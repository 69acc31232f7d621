using System;
using System.Drawing;
using System.Windows.Forms;

namespace Mind_Mapping.Property_Interfaces
{
	/// <summary>
	/// Shows, and unless read-only edits, one note's content in a control. Edits reach the note
	/// only through ApplyChanges.
	/// </summary>
	public abstract class ContentViewer : IDisposable
	{
		public delegate void ContentModifiedDelegate();

		public event ContentModifiedDelegate ContentModified;

		protected bool m_readOnly;
		protected Property m_propertyToView;

		protected void FireContentModifiedEvent()
		{
			if (ContentModified != null)
			{
				ContentModified();
			}
		}

		public abstract void ApplyChanges();

		public abstract Control ViewerControl { get; }

		public virtual Size DefaultSize
		{
			get { return ViewerControl.PreferredSize; }
		}

		public virtual void Dispose()
		{
		}

		public virtual void DrawContent(Font font, Graphics graphics, Rectangle bounds)
		{
		}

		public virtual MenuItem[] Menu
		{
			get { return null; }
		}

		public virtual Property PropertyToView
		{
			get { return m_propertyToView; }
			set { m_propertyToView = value; }
		}

		public virtual bool ReadOnly
		{
			get { return m_readOnly; }
			set { m_readOnly = value; }
		}
	}
}
