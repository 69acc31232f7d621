namespace Mind_Mapping.Properties.ImageProperty
{
	using System;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;

	using Mind_Mapping.Property_Interfaces;

	using Jalnetro_Application_Services;
	using Jalnetro_Technical_Services.Logging_Utilities;
    using Jalnetro_Technical_Services.General;
    using Jalnetro_Technical_Services.Resource_Utilities;

	/// <summary>
	/// Displays an image property and lets the user browse for, paste or drop a new image.
	/// </summary>
	public class ImageContentViewer : ContentViewer
	{
		protected ContextMenu m_contextMenu;
		protected Image m_image;
		/// <summary>
		/// Kept open for as long as m_image is alive, because an image loaded from a stream reads
		/// from that stream; ApplyChanges also takes the saved bytes from it.
		/// </summary>
		protected MemoryStream m_imageStream;
		// The component to view the bitmap.
		protected PictureBox m_imageContent;
		// The dialog used to open images.
		protected OpenFileDialog m_openFileDialog;
		
		/// <summary>
		/// Creates an instance of the image content viewer class.
		/// </summary>
		public ImageContentViewer()
		{
			// The context menu is built first because the picture box below takes m_contextMenu as
			// its menu.
			InitialiseContextMenu();

			m_imageContent = new PictureBox();
			m_imageContent.AllowDrop = true;
			m_imageContent.ContextMenu = m_contextMenu;
			m_imageContent.SizeMode = PictureBoxSizeMode.Normal;
			m_imageContent.DragDrop += new DragEventHandler(OnDragDrop);
			m_imageContent.DragEnter += new DragEventHandler(OnDragEnter);
			// DragOver uses the same handler as DragEnter, so the drop effect is checked again at
			// every mouse move.
			m_imageContent.DragOver += new DragEventHandler(OnDragEnter);

			m_openFileDialog = new OpenFileDialog();
			m_openFileDialog.CheckFileExists = true;
			m_openFileDialog.Filter = ResourceLoader.LoadString("ImageContentViewer_BrowseDialogFilterString");
			m_openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			m_openFileDialog.Title = ResourceLoader.LoadString("ImageContentViewer_BrowseDialogTitle");

			m_image = null;
			m_imageStream = null;
		}

		/// <summary>
		/// Called when the browse item is clicked on the context menu.
		/// </summary>
		/// <param name="sender">Who called this method</param>
		/// <param name="eventArgs">The arguments to the method</param>
		private void OnBrowseClicked(object sender, EventArgs eventArgs)
		{
			try
			{
				// Show the open dialog.
				DialogResult result = m_openFileDialog.ShowDialog(m_imageContent);

				// Validate user entry.
				if (result == DialogResult.OK)
				{
					// Allow some paints to happen.
					Application.DoEvents();
	
					// Open image.
					byte[] imageData;
					using (Image image = Image.FromFile(m_openFileDialog.FileName))
					{
						// Keeps the file's own format, taken from RawFormat, rather than converting it
						// to one fixed format.
						imageData = ImageProperty.ConvertImage(image, image.RawFormat);
					}
					
					// Set the image.
					ClearImage();
					// SetImage copies the bytes into a fresh stream, so the image does not hold
					// the chosen file open.
					SetImage(imageData);

					// Raise the content modified event.
					FireContentModifiedEvent();
				}
			}
			catch(Exception exception)
			{
				// Errors are logged and not rethrown, because this runs as a UI event handler.
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}

		/// <summary>
		/// Called when a drop happens on the image control.
		/// </summary>
		/// <param name="sender">Who called this method</param>
		/// <param name="eventArgs">The arguments to the method</param>
		private void OnDragDrop(object sender, DragEventArgs eventArgs)
		{
			try
			{
				// A drop is refused while read-only, even if DragEnter allowed the effect.
				if (m_readOnly == false)
				{
					// Get the drag and drop data.
					DragDropData dragDropData = new DragDropData(eventArgs.Data);

					// Try to create from an image present method.
					byte[] imageData = ImageCreator.CheckForImageData(dragDropData);

					// Image bytes carried in the drop are tried first; a link is only followed
					// when no bytes are present.
					if (imageData == null)
					{
						// Try to create from link method.
						imageData = ImageCreator.CheckForImageLink(dragDropData);
					}

					// Did the image creator work?
					if (imageData != null)
					{
						// Clear old image.
						ClearImage();

						// Set the new image.
						 SetImage(imageData);

						// Raise the content modified event.
						FireContentModifiedEvent();
					}
				}
			}
			catch(Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}

		/// <summary>
		/// Called when the mouse drags over the image panel during a drag and drop operation.
		/// </summary>
		/// <param name="sender">Who called this method.</param>
		/// <param name="eventArgs">Arguments for this method.</param>
		private void OnDragEnter(object sender, DragEventArgs eventArgs)
		{
			try
			{
				// The effect defaults to None, so an exception or a read-only view shows no drop
				// cursor.
				eventArgs.Effect = DragDropEffects.None;

				if (m_readOnly == false)
				{
					DragDropData dragDropData = new DragDropData(eventArgs.Data);

					if (ImageCreator.IsImagePresent(dragDropData) == true)
					{
						eventArgs.Effect = DragDropEffects.All;
					}
				}
			}
			catch(Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}

		/// <summary>
		/// Called when the paste item is clicked on the context menu.
		/// </summary>
		/// <param name="sender">Who called this method</param>
		/// <param name="eventArgs">The arguments to the method</param>
		private void OnPasteClicked(object sender, EventArgs eventArgs)
		{
			try
			{
				// Get the image.
				byte[] imageData = MTAClipboard.Instance.GetClipboardImage();

				// Did we get the image?
				if (imageData == null)
				{
					// No, so try to get the drag and drop data.
					DragDropData dragDropData = MTAClipboard.Instance.GetClipboardData();
					
					// Try to create from an image present method.
					imageData = ImageCreator.CheckForImageData(dragDropData);

					if (imageData == null)
					{
						// Try to create from link method.
						imageData = ImageCreator.CheckForImageLink(dragDropData);
					}
				}

				// Did the image creator work?
				if (imageData != null)
				{
					// Set the image.
					ClearImage();
					SetImage(imageData);

					// Raise the content modified event.
					FireContentModifiedEvent();
				}
			}
			catch(Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}

		/// <summary>
		/// Clears the image.
		/// </summary>
		protected void ClearImage()
		{
			// The picture box lets go of the image before it is disposed, so it never paints a
			// disposed image.
			m_imageContent.Image = null;
			
			if (m_image != null)
			{
				(m_image as IDisposable).Dispose();
				m_image = null;
			}

			if (m_imageStream != null)
			{
				// The stream is closed only after the image, since the image reads from it.
				m_imageStream.Close();
				m_imageStream = null;
			}
		}

		/// <summary>
		/// Initialises the context menu.
		/// </summary>
		protected virtual void InitialiseContextMenu()
		{
			m_contextMenu = new ContextMenu();
			m_contextMenu.MenuItems.Add(ResourceLoader.LoadString("ImageContentViewer_BrowseMenuItem"), OnBrowseClicked);
			// The Ctrl+V shortcut only works while this menu is attached, which means it is off
			// when read-only.
			m_contextMenu.MenuItems.Add(new MenuItem(ResourceLoader.LoadString("ImageContentViewer_PasteMenuItem"), OnPasteClicked, Shortcut.CtrlV));
		}

		/// <summary>
		/// Sets the image on the picture box.
		/// </summary>
		/// <param name="imageData">The image to be set</param>
		protected void SetImage(byte[] imageData)
		{
			// The stream must stay open as long as m_image exists, so it is not closed here;
			// ClearImage and Dispose close it.
			m_imageStream = new MemoryStream(imageData);
			m_image = Image.FromStream(m_imageStream);
			m_imageContent.Image = m_image;
		}

		/// <summary>
		/// Applies changes to the property being viewed.
		/// </summary>
		public override void ApplyChanges()
		{
			// Downcast to this facades property type.
			ImageProperty imageProperty = (ImageProperty) m_propertyToView;

			// Set the image.
			imageProperty.Image = m_imageStream.ToArray();
		}

		// The default size is the size of the image, or empty when there is none.
		public override System.Drawing.Size DefaultSize
		{
			get
			{
				System.Drawing.Size size = new System.Drawing.Size(0, 0);

				if (m_image != null)
				{
					size = m_image.Size;
				}

				return size;
			}
		}

		/// <summary>
		/// Called when the object should clean itself up.
		/// </summary>
		public override void Dispose()
		{
			if (m_imageContent != null)
			{
				m_imageContent.Image = null;
				m_imageContent.Dispose();
				m_imageContent = null;
			}
			
			if (m_image != null)
			{
				(m_image as IDisposable).Dispose();
				m_image = null;
			}
			
			if (m_imageStream != null)
			{
				m_imageStream.Close();
				m_imageStream = null;
			}

			if (m_openFileDialog != null)
			{
				m_openFileDialog.Dispose();
				m_openFileDialog = null;
			}

			if (m_contextMenu != null)
			{
				m_contextMenu.Dispose();
				m_contextMenu = null;
			}
			
			base.Dispose();
		}

		// Draw content has not been implemented for this content viewer.
		public override void DrawContent(System.Drawing.Font font, Graphics graphics, System.Drawing.Rectangle bounds)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Get the menu associated with this property.
		/// </summary>
		public override MenuItem[] Menu
		{
			get
			{
				// Returns null, not an empty array, when the view is read-only.
				MenuItem[] menuItems = null;

				if (m_readOnly == false)
				{
					menuItems = new MenuItem[m_contextMenu.MenuItems.Count];

					for (int index = 0; index < m_contextMenu.MenuItems.Count; index++)
					{
						MenuItem menuItem = m_contextMenu.MenuItems[index];
						// Clones are returned so the host can put them in its own menu while this
						// control keeps the originals.
						menuItems[index] = (MenuItem) menuItem.CloneMenu();
					}
				}

				return menuItems;
			}
		}

		/// <summary>
		/// Sets the image property that this visual will render.
		/// </summary>
		public override Property_Interfaces.Property PropertyToView
		{
			set
			{
				ImageProperty imageProperty = (ImageProperty) value;

				// Clear any previous image.
				ClearImage();

				// Set the image.
				SetImage(imageProperty.Image);

				base.PropertyToView = value;
			}
			get
			{
				return base.PropertyToView;
			}
		}

		/// <summary>
		/// Called to set the read only behaviour of the viewer.
		/// </summary>
		public override bool ReadOnly
		{
			set
			{
				if (value == true)
				{
					// Taking the menu away also turns off its paste shortcut.
					m_imageContent.ContextMenu = null;
				}
				else
				{
					m_imageContent.ContextMenu = m_contextMenu;
				}
				
				m_readOnly = value;
			}
			get
			{
				return m_readOnly;
			}
		}

		/// <summary>
		/// The Windows control that can be draw to see the property.
		/// </summary>
		public override System.Windows.Forms.Control ViewerControl
		{
			get
			{
				return m_imageContent;
			}
		}
	}
}
