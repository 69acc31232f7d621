/*
 * Shows one image in a docked picture box and lets the user replace it by browsing for a file,
 * dropping an image or pasting with Ctrl+V. Each path turns the input into encoded bytes. SetImage
 * keeps these bytes in a MemoryStream and decodes m_image from it; the stream stays open beside
 * the image until ClearImage or Dispose releases both. ContentModified is raised after each user
 * change, and ImageData hands the stored bytes back.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using Jalnetro_Application_Services;
using Jalnetro_Technical_Services.General;
using Jalnetro_Technical_Services.Logging_Utilities;
using Jalnetro_Technical_Services.Resource_Utilities;

using static Mind_Mapping.Property_Interfaces.ContentViewer;


namespace Mind_Mapping.Properties.ImageProperty
{
	/// <summary>
	/// Summary description for ImageViewerControl.
	/// </summary>
	public class ImageViewerControl : UserControl
	{
		protected Image m_image;
		/// <summary>
		/// Backs m_image, because an image made by Image.FromStream needs its stream open for as
		/// long as the image lives.
		/// </summary>
		protected MemoryStream m_imageStream;

		public event ContentModifiedDelegate ContentModified;

		private PictureBox m_pictureBox;
		private OpenFileDialog m_openFileDialog;
		private ContextMenu m_contextMenu;
		private MenuItem m_menuBrowse;
		private MenuItem m_menuPaste;

		private System.ComponentModel.Container components = null;

		public ImageViewerControl()
		{
			InitializeComponent();

			m_pictureBox.AllowDrop = true;

			m_openFileDialog.Filter = ResourceLoader.LoadString("ImageContentViewer_BrowseDialogFilterString");
			m_openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			m_openFileDialog.Title = ResourceLoader.LoadString("ImageContentViewer_BrowseDialogTitle");

			m_image = null;
			m_imageStream = null;
		}

		private void OnBrowseClicked(Object sender, EventArgs eventArgs)
		{
			try
			{
				DialogResult dialogResult = m_openFileDialog.ShowDialog(this);

				if (dialogResult == DialogResult.OK)
				{
                    // Processes pending window messages, such as repainting where the dialog was,
                    // before the image is loaded.
                    Application.DoEvents();

					Byte[] imageData;
					// The using block disposes the file-backed image once its bytes are
					// re-encoded, which releases the lock on the file; the control then shows a
					// copy decoded from those bytes.
					using (Image image = Image.FromFile(m_openFileDialog.FileName))
					{
						ImageFormat imageFormat = ImageProperty.DetermineImageFormat(m_openFileDialog.FileName);

						imageData = ImageProperty.ConvertImage(image, imageFormat);
					}

					this.SetImage(imageData);
					this.FireContentModifiedEvent();
				}
			}
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}

		/// <summary>
		/// Prefers raw bitmap bytes over a dropped link, the same order CaptureProperty uses.
		/// Errors, including a failed link load, are logged and not thrown out of the event
		/// handler.
		/// </summary>
		private void OnDragDrop(Object sender, DragEventArgs eventArgs)
		{
			try
			{
				DragDropData dragDropData = new DragDropData(eventArgs.Data);
				Byte[] imageData = ImageCreator.CheckForImageData(dragDropData);

				if (imageData == null)
				{
					imageData = ImageCreator.CheckForImageLink(dragDropData);
				}

				if (imageData != null)
				{
                    // Releases the previous image and stream before SetImage overwrites the
                    // fields.
                    this.ClearImage();
					this.SetImage(imageData);
					this.FireContentModifiedEvent();
				}
			}
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}

		private void OnDragEnter(Object sender, DragEventArgs eventArgs)
		{
			try
			{
				// Starts from None, so a drag with no image, or one whose check throws, is
				// refused; this handler also serves DragOver.
				eventArgs.Effect = DragDropEffects.None;
				DragDropData dragDropData = new DragDropData(eventArgs.Data);

				if (ImageCreator.IsImagePresent(dragDropData) == true)
				{
					eventArgs.Effect = DragDropEffects.All;
				}
			}
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}

		/// <summary>
		/// Checks the clipboard's own image, then its contents as drop data; the clipboard is not
		/// cleared here.
		/// </summary>
		private void OnPasteClicked(Object sender, EventArgs eventArgs)
		{
			try
			{
				Byte[] imageData = MTAClipboard.Instance.GetClipboardImage();

				if (imageData == null)
				{
					DragDropData dragDropData = MTAClipboard.Instance.GetClipboardData();

					imageData = ImageCreator.CheckForImageData(dragDropData);

					if (imageData == null)
					{
						imageData = ImageCreator.CheckForImageLink(dragDropData);
					}
				}

				if (imageData != null)
				{
                    this.ClearImage();
					this.SetImage(imageData);
					this.FireContentModifiedEvent();
				}
			}
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Detaches the image from the picture box before disposing it. Image and stream are
			// released whether or not disposing is true.
			m_pictureBox.Image = null;

			if (m_image != null)
			{
				m_image.Dispose();
				m_image = null;
			}

			if (m_imageStream != null)
			{
				m_imageStream.Close();
				m_imageStream = null;
			}


			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}
		/// <summary>
		/// The delegate is null when nobody has subscribed, and it takes no arguments.
		/// </summary>
		protected void FireContentModifiedEvent()
		{
			if (this.ContentModified != null)
			{
				this.ContentModified();
			}
		}
		internal void ClearImage()
		{
			m_pictureBox.Image = null;

			if (m_image != null)
			{
				m_image.Dispose();
				m_image = null;
			}

			if (m_imageStream != null)
			{
				m_imageStream.Close();
				m_imageStream = null;
			}
		}

		/// <summary>
		/// Reports 0 by 0 while no image is loaded.
		/// </summary>
		internal Size ImageSize
		{
			get 
			{
				Size size = new Size(0, 0);

				if (m_image != null)
				{
					size = m_image.Size;
				}

				return size; 
			}
		}
		/// <summary>
		/// Copies the whole stream regardless of its position. Requires SetImage to have run first,
		/// since m_imageStream is null until then.
		/// </summary>
		internal Byte[] ImageData
		{
			get { return m_imageStream.ToArray(); }
		}
		/// <summary>
		/// The stream goes into a field rather than being disposed, because the decoded image keeps
		/// reading from it.
		/// </summary>
		internal void SetImage(Byte[] imageData)
		{
			m_imageStream = new MemoryStream(imageData);
			m_image = Image.FromStream(m_imageStream);

			m_pictureBox.Image = m_image;
		}
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.m_pictureBox = new System.Windows.Forms.PictureBox();
            this.m_contextMenu = new System.Windows.Forms.ContextMenu();
            this.m_menuBrowse = new System.Windows.Forms.MenuItem();
            this.m_menuPaste = new System.Windows.Forms.MenuItem();
            this.m_openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // m_pictureBox
            // 
            this.m_pictureBox.ContextMenu = this.m_contextMenu;
            this.m_pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pictureBox.Location = new System.Drawing.Point(0, 0);
            this.m_pictureBox.Name = "m_pictureBox";
            this.m_pictureBox.Size = new System.Drawing.Size(150, 112);
            this.m_pictureBox.TabIndex = 0;
            this.m_pictureBox.TabStop = false;
            this.m_pictureBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnDragEnter);
            this.m_pictureBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnDragDrop);
            this.m_pictureBox.DragOver += new System.Windows.Forms.DragEventHandler(this.OnDragEnter);
            // 
            // m_contextMenu
            // 
            this.m_contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.m_menuBrowse,
            this.m_menuPaste});
            // 
            // m_menuBrowse
            // 
            this.m_menuBrowse.Index = 0;
            this.m_menuBrowse.Text = "&Browse";
            this.m_menuBrowse.Click += new System.EventHandler(this.OnBrowseClicked);
            // 
            // m_menuPaste
            // 
            this.m_menuPaste.Index = 1;
            this.m_menuPaste.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
            this.m_menuPaste.Text = "&Paste";
            this.m_menuPaste.Click += new System.EventHandler(this.OnPasteClicked);
            // 
            // ImageViewerControl
            // 
            this.AllowDrop = true;
            this.AutoScroll = true;
            this.Controls.Add(this.m_pictureBox);
            this.Name = "ImageViewerControl";
            this.Size = new System.Drawing.Size(150, 112);
            this.ResumeLayout(false);
        }
		#endregion
	}
}
