/*
 * Runs a Windows Forms window that lists folders and the notes in the selected folder, previews
 * and edits notes, and creates, deletes or exports them through a property controller obtained
 * from RemotingRegistrar. Controller and window-manager events reach the form through wrapper
 * objects and are posted to the UI thread with BeginInvoke. The ThreadSafe handlers then update
 * CategoryFilterManager, the filter control and the list together. Most user actions are queued on
 * the thread pool, and most of those callbacks raise m_numberOpenForms while they run, so
 * OnFormClosing can refuse to close. The constructor and OnLoad do the setup, OnFormClosed undoes
 * the subscriptions and window registration, and Main wraps the whole run in remoting
 * registration.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.ConstrainedExecution;
using System.Security.Permissions;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using Mind_Mapping.Domain_Layer;
using Mind_Mapping.Presentation_Layer;
using Mind_Mapping.Property_Interfaces;
using Jalnetro_Presentation_Services.Common_Controls;
using Jalnetro_Presentation_Services.Logging_Utilities;
using Jalnetro_Technical_Services.General;
using Jalnetro_Technical_Services.Logging_Utilities;
using Jalnetro_Technical_Services.Resource_Utilities;

namespace Mind_Mapping.Property_Bag
{
	/// <summary>
	/// Created by Main and run with Application.Run. Controls are changed on its UI thread, and
	/// longer controller work is pushed to the thread pool.
	/// </summary>
	public class PropertyBagViewer : Form
	{
		private CategoryFilterControl m_categoryFilter;
		private System.Windows.Forms.Panel m_panelPropertyList;
		private System.Windows.Forms.ToolTip m_toolTip;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList m_professionalIcons;
		private System.Windows.Forms.Panel m_panelPreviewPane;
		private CategoryFilterManager m_categoryFilterManager;
		/// <summary>
		/// Counts operations that may show other windows. The pool callbacks and the category
		/// window toggle change it, always through Interlocked, and OnFormClosing blocks closing
		/// while it is above zero.
		/// </summary>
		private int m_numberOpenForms;
		private PinFormControl m_pinFormControl;
		/// <summary>
		/// When false, PreviewProperty does nothing, so selection changes leave the preview pane as
		/// it was. The constructor sets it to true, and only ShowPreviewPane changes it.
		/// </summary>
		private bool m_previewPaneVisible;
		private IPropertyController m_propertyController;
		private PropertyControllerEventWrapper m_propertyControllerWrapper;
		/// <summary>
		/// Created from the controller in the constructor and disposed in Dispose.
		/// </summary>
		private PropertySponsor m_propertySponsor;
		/// <summary>
		/// Fixed identifier under which OnLoad adds this form to the window manager and
		/// OnFormClosed removes it. Incoming window events are matched against it.
		/// </summary>
		private string m_windowId;
		private IPropertyWindowManager m_windowManager;
		private System.Windows.Forms.Panel m_panelClientArea;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnEditFact;
		private System.Windows.Forms.Button btnDeleteFact;
		private System.Windows.Forms.Button btnExportFact;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.RichTextBox richTbNotes;
		private System.Windows.Forms.Panel pnlContainerNotes;
		private System.Windows.Forms.ContextMenuStrip contentMenuPaste;
		private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
		private System.Windows.Forms.Label lblNotes;
		private PreviewPane m_previewPane;
		private PropertyList m_propertyList;
		private System.Windows.Forms.ListView lstFolders;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private PropertyWindowManagerEventWrapper m_windowManagerEventWrapper;

		public PropertyBagViewer()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// In the designer none of this runs, so the controller and related fields stay null
			// there. The OnLoad, OnFormClosing and OnFormClosed overrides repeat the same
			// DesignMode check.
			if(this.DesignMode == false)
			{
				// Everything below needs the controller, so it is fetched first. The sponsor, the
				// filter manager, the filter control and the preview pane all take it.
				m_propertyController = RemotingRegistrar.GetPropertyController();
				m_propertySponsor = new PropertySponsor(m_propertyController);

				m_categoryFilterManager = new CategoryFilterManager(m_propertyController);
				m_categoryFilter.Initialise(m_categoryFilterManager.Categories,m_propertyController);

				// populating custom folder list
				foreach(Category category in m_categoryFilterManager.Categories)
				{
					// Folders appear in the order of m_categoryFilterManager.Categories, and
					// lstFolders_SelectedIndexChanged later maps a selected row back to its
					// category by Name. Selecting Items[0] right after this loop assumes at least
					// one category exists; with none, the indexer throws and the form is not
					// built.
					lstFolders.Items.Add(category.Name);
				}
				// selecting All on loading
				lstFolders.Items[0].Selected = true;
				lstFolders.Select();
				

				m_previewPane.Initialise(m_propertyController);

                // Subscriptions are made only after the filter manager, filter control and list
                // are ready, because the handlers they lead to update all three.
                RegisterForPropertyControllerEvents();
				RegisterForWindowManagerEvents();

				// The pin control is only constructed here. OnLoad binds it to the form and then
				// toggles the pin.
				m_pinFormControl = new PinFormControl();

				m_numberOpenForms = 0;
				m_previewPaneVisible = true;
			}
		}
		/// <summary>
		/// Chains to the parameterless constructor, which performs all of the setup.
		/// </summary>
		public PropertyBagViewer(int left,int top)
			: this()
		{
		}

        #region PropertyListener
        /// <summary>
        /// Replaces the list contents with the notes of the chosen folder. An empty result also
        /// clears the notes box, so text from the previous folder does not remain.
        /// </summary>
        private void OnCategorySelectionChanged(Category selectedCategory)
		{
			Property[] filteredProperties = m_categoryFilterManager.GetFilteredProperties(selectedCategory.Id);
			m_propertyList.SetProperties(filteredProperties);
			if(filteredProperties.Length == 0)
			{
				richTbNotes.Text = string.Empty;
			}
		}

		/// <summary>
		/// Keeps m_numberOpenForms raised while the filter control's category window is open, so
		/// the form cannot close underneath it.
		/// </summary>
		private void OnCategoryWindowToggled(bool active)
		{
			if (active == true)
			{
				Interlocked.Increment(ref m_numberOpenForms);
			}
			else
			{
				Interlocked.Decrement(ref m_numberOpenForms);
			}
		}

		/// <summary>
		/// A check with no notes yet ticked enables delete. An uncheck disables it only when no
		/// other notes remain ticked.
		/// </summary>
		private void OnListCheckedStateChanged(bool check)
		{
			if (m_propertyList.CheckedProperties.Length == 0 && check)
			{
				btnDeleteFact.Enabled = true;
				// The purple accent marks an enabled button and LightGray a disabled one. The same
				// pair is used everywhere the delete and export buttons are toggled.
				btnDeleteFact.BackColor = System.Drawing.Color.FromArgb(159, 93, 255);
			}
			else if(!check && m_propertyList.CheckedProperties.Length <= 1){
				btnDeleteFact.Enabled = false;
				btnDeleteFact.BackColor = System.Drawing.Color.LightGray;
			}
		}

		/// <summary>
		/// Opening content runs on a pool thread, so the UI thread is not held by the controller
		/// call. A null activation is ignored.
		/// </summary>
		private void OnListPropertyActivated(Property property)
		{
			if (property != null)
			{
				ThreadPool.QueueUserWorkItem(new WaitCallback(DisplayPropertyContentWaitCallback),property);
			}
		}

		/// <summary>
		/// Works out the delete button state again from the ticked count after the list grows or
		/// shrinks. The count argument itself is not used.
		/// </summary>
		private void OnListPropertyCountChanged(int numberProperties)
		{
			if (m_propertyList.CheckedProperties.Length > 0 )
			{
				btnDeleteFact.Enabled = true;
				btnDeleteFact.BackColor = System.Drawing.Color.FromArgb(159, 93, 255);
			}
			else
			{
				btnDeleteFact.Enabled = false;
				btnDeleteFact.BackColor = System.Drawing.Color.LightGray;
			}
		}

		/// <summary>
		/// The preview is updated first, and a null property clears it. A null property or a null
		/// Description leaves the notes box unchanged.
		/// </summary>
		private void OnListSelectionChanged(Property property)
		{
			PreviewProperty(property);
			if (property != null && property.Description != null)
			{
				richTbNotes.Text = property.Description;
			}
		}
        #endregion

        #region PropertyControllerListener
        /// <summary>
        /// Controller events can arrive on threads other than the UI thread, so the work is posted
        /// with BeginInvoke to ThreadSafeOnCategoryAdded and this method returns at once. If
        /// BeginInvoke throws, for example because the window handle is gone, the failure is logged
        /// rather than passed back to the event source. The other On... forwarders in this region
        /// follow the same pattern.
        /// </summary>
        private void OnCategoryAdded(Category category)
		{
			try
			{
				BeginInvoke(new CategoryAddedDelegate(ThreadSafeOnCategoryAdded),new object[] {category});
			}
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}

		private void OnCategoryDeleted(string categoryId)
		{
			try
			{
				BeginInvoke(new CategoryDeletedDelegate(ThreadSafeOnCategoryDeleted),new object[] {categoryId});
			}
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}

		private void OnCategoryModified(Category category)
		{
			try
			{
				BeginInvoke(new CategoryModifiedDelegate(ThreadSafeOnCategoryModified),new object[] {category});
			}
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}

		private void OnPropertyAdded(Property property)
		{
			try
			{
				BeginInvoke(new PropertyAddedDelegate(ThreadSafeOnPropertyAdded),new object[] {property});
			}
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}

		private void OnPropertyDeleted(Property property)
		{
			try
			{
				BeginInvoke(new PropertyDeletedDelegate(ThreadSafeOnPropertyDeleted),new object[] {property});
			}
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}

		private void OnPropertyModified(Property property)
		{
			try
			{
				BeginInvoke(new PropertyModifiedDelegate(ThreadSafeOnPropertyModified),new object[] {property});
			}
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}

		private void OnPropertyWindowActivated(string propertyWindowId)
		{
			try
			{
				BeginInvoke(new PropertyWindowActivatedDelegate(ThreadSafeOnPropertyWindowActivated),new object[] {propertyWindowId});
			}
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}

		/// <summary>
		/// All four message arguments are packed into the object array in the delegate's parameter
		/// order.
		/// </summary>
		private void OnPropertyWindowMessageSent(string propertyWindowId,string messageName,UIntPtr wParam,IntPtr lParam)
		{
			try
			{
				BeginInvoke(new PropertyWindowMessageSentDelegate(ThreadSafeOnPropertyWindowMessageSent),new object[] {propertyWindowId,messageName,wParam,lParam});
			}
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}

		private void OnWebHoverStateChanged(bool webHoverActive)
		{
		}
        #endregion
        #region ToolbarListener
        /// <summary>
        /// Adding a note is handed to the thread pool so the window stays responsive while the
        /// controller acquires it; see AddPropertyWaitCallback.
        /// </summary>
        private void OnAddPropertyClicked(object sender,EventArgs eventArgs)
		{
			try
			{
				ThreadPool.QueueUserWorkItem(new WaitCallback(AddPropertyWaitCallback));
			}
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}

		private void OnAddClipboardClicked(object sender,EventArgs eventArgs)
		{
			try
			{
				ThreadPool.QueueUserWorkItem(new WaitCallback(AddClipboardWaitCallback));
			}
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}

		/// <summary>
		/// Unticks every note in the list. OnTickAllClicked does the reverse.
		/// </summary>
		private void OnClearTicksClicked(object sender,EventArgs eventArgs)
		{
			try
			{
				m_propertyList.CheckProperties(false);
			}
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}

		private void OnCopyClicked(object sender,EventArgs eventArgs)
		{
			try
			{
				Property property = m_propertyList.SelectedProperty;
				if (property != null)
				{
					// CheckForDeletedClipboardData later compares the clipboard text against this
					// same export string.
					Clipboard.SetDataObject(m_propertyList.ExportProperty(property));
				}
			}
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}

		/// <summary>
		/// Deletes all ticked notes after a single confirmation. The inner finally restores the
		/// cursor, and the outer catch logs any exception, including one thrown by the controller.
		/// </summary>
		private void OnDeleteCheckedPropertiesClicked(object sender,EventArgs eventArgs)
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				try
				{
					Property[] properties = m_propertyList.CheckedProperties;
					if (properties.Length > 0)
					{
						string message = ResourceLoader.LoadString("PropertyBagViewer_ConfirmDelete");
						if (MessageBox.Show(this,message,Application.ProductName,MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
						{
							// The preview pane stays disabled for the whole loop and is re-enabled
							// in finally. If a delete throws partway through, the remaining notes
							// are not deleted.
							m_previewPane.Enabled = false;
							try
							{
								foreach (Property property in properties)
								{
									m_propertyController.DeleteProperty(property);
									// Pumps the message loop between deletes, so updates posted
									// with BeginInvoke, such as ThreadSafeOnPropertyDeleted, can
									// be processed while the loop is still running.
									Application.DoEvents();
								}
							}
							finally
							{
								m_previewPane.Enabled = true;
							}
						}
					}
				}
				finally
				{
					Cursor = Cursors.Arrow;
				}
			}
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}

		/// <summary>
		/// Single-note variant that deletes the selected note rather than the ticked ones, with the
		/// same confirmation text.
		/// </summary>
		private void OnDeletePropertyClicked(object sender,EventArgs eventArgs)
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				try
				{
					Property property = m_propertyList.SelectedProperty;
					if (property != null)
					{
						string message = ResourceLoader.LoadString("PropertyBagViewer_ConfirmDelete");
						if (MessageBox.Show(this,message,Application.ProductName,MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
						{
							m_propertyController.DeleteProperty(property);
						}
					}
				}
				finally
				{
					Cursor = Cursors.Arrow;
				}
			}
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}

		private void OnDisplayContentClicked(object sender,EventArgs eventArgs)
		{
			try
			{
				Property property = m_propertyList.SelectedProperty;
				if (property != null)
				{
					ThreadPool.QueueUserWorkItem(new WaitCallback(DisplayPropertyContentWaitCallback),property);
				}
			}
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}

		/// <summary>
		/// Only the data object is passed to the pool thread. AcquireDroppedPropertyWaitCallback
		/// decides whether it holds anything usable.
		/// </summary>
		private void OnDragDrop(object sender,DragEventArgs eventArgs)
		{
			try
			{
				IDataObject dataObject  = eventArgs.Data;
				ThreadPool.QueueUserWorkItem(new WaitCallback(AcquireDroppedPropertyWaitCallback),dataObject);
			}
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}

		private void OnDragEnter(object sender,DragEventArgs eventArgs)
		{
			try
			{
				// Every effect is offered for any data, so a drop is always allowed. The content
				// is checked only after the drop.
				eventArgs.Effect = DragDropEffects.All;
			}
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}

		private void OnDragOver(object sender,DragEventArgs eventArgs)
		{
			try
			{
				eventArgs.Effect = DragDropEffects.All;
			}
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}

		private void OnExecutePropertyClicked(object sender,EventArgs eventArgs)
		{
			try
			{
				Property property = m_propertyList.SelectedProperty;
				if (property != null)
				{
					ThreadPool.QueueUserWorkItem(new WaitCallback(ExecutePropertyWaitCallback),property);
				}
			}
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}

		/// <summary>
		/// Exports every note of the selected folder as held by the filter manager, not just the
		/// notes that are shown or ticked. The category and the notes go to the callback as a
		/// two-element array, category first.
		/// </summary>
		private void OnExportClicked(object sender,EventArgs eventArgs)
		{
			try
			{
				Category category = m_categoryFilter.SelectedCategory;
				Property[] properties = m_categoryFilterManager.GetFilteredProperties(category.Id);
				ThreadPool.QueueUserWorkItem(new WaitCallback(ExportToMindMapWaitCallback),new object[]{category,properties});
			}
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}

		/// <summary>
		/// Exports only the ticked notes and does nothing when none are ticked.
		/// </summary>
		private void OnExportTickedClicked(object sender,EventArgs eventArgs)
		{
			try
			{
				Property[] properties = m_propertyList.CheckedProperties;
				if (properties.Length > 0)
				{
					Category category = m_categoryFilter.SelectedCategory;
					ThreadPool.QueueUserWorkItem(new WaitCallback(ExportToMindMapWaitCallback),new object[]{category,properties});
				}
			}
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}

		/// <summary>
		/// Takes the same selection as OnExportTickedClicked but routes it to
		/// ExportTickedToWordWaitCallback. That callback passes a different flag to the controller
		/// and disables buttons while it runs.
		/// </summary>
		private void OnExportWordTickedClicked(object sender,EventArgs eventArgs)
		{
			try
			{
				Property[] properties = m_propertyList.CheckedProperties;
				if (properties.Length > 0)
				{
					Category category = m_categoryFilter.SelectedCategory;
					ThreadPool.QueueUserWorkItem(new WaitCallback(ExportTickedToWordWaitCallback),new object[]{category,properties});
				}
			}
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}
		/// <summary>
		/// Exports all notes currently in the list, ticked or not. An empty list does nothing.
		/// </summary>
		private void OnExportAllNotesInFolder(object sender, EventArgs eventArgs)
		{
			try
			{
				Property[] properties = m_propertyList.AllProperties;
				if (properties.Length > 0)
				{
					Category category = m_categoryFilter.SelectedCategory;
					ThreadPool.QueueUserWorkItem(new WaitCallback(ExportTickedToWordWaitCallback), new object[] { category, properties });
				}
			}
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}

		private void OnExportToWordClicked(object sender,EventArgs eventArgs)
		{
			try
			{
				ThreadPool.QueueUserWorkItem(new WaitCallback(ExportToWordWaitCallback));
			}
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}

		private void OnManageCategoriesClicked(object sender,EventArgs eventArgs)
		{
			try
			{
				ThreadPool.QueueUserWorkItem(new WaitCallback(ManageCategoriesWaitCallback));
			}
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}

		private void OnPropertyEditClicked(object sender,EventArgs eventArgs)
		{
			try
			{
				Property property = m_propertyList.SelectedProperty;
                if (property != null)
				{
					ThreadPool.QueueUserWorkItem(new WaitCallback(EditPropertyInformationWaitCallback),property);
				}
            }
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}

		private void OnPreviewPaneClicked(object sender,EventArgs eventArgs)
		{
		}

		private void OnTickAllClicked(object sender,EventArgs eventArgs)
		{
			try
			{
				m_propertyList.CheckProperties(true);
				
			}
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}

		private void OnToolBarButtonClicked(object sender,ToolBarButtonClickEventArgs eventArgs)
		{
		}

		private void OnWebHoverClicked(object sender,EventArgs eventArgs)
		{
			try
			{
				ThreadPool.QueueUserWorkItem(new WaitCallback(WebHoverWaitCallback));
			}
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}
        #endregion 
        #region AsyncCallbacks
        /// <summary>
        /// Counts as an open operation for its whole run, so closing is refused until the acquire
        /// returns.
        /// </summary>
        private void AcquireDroppedPropertyWaitCallback(Object state)
		{
			Interlocked.Increment(ref m_numberOpenForms);
			try
			{
				DragDropData dragDropData = new DragDropData((IDataObject)state);
				if (dragDropData.Count > 0)
				{
					// When the selected folder is protected, the note is acquired without a
					// category instead of being placed in that folder. The clipboard and add
					// callbacks follow the same rule.
					Category category = m_categoryFilter.SelectedCategory;
					if (category.Protected == false)
					{
						m_propertyController.AcquireProperty(category,dragDropData);
					}
					else
					{
						m_propertyController.AcquireProperty(dragDropData);
					}
				}
			}
			finally
			{
				Interlocked.Decrement(ref m_numberOpenForms);
			}
		}

		/// <summary>
		/// Restores a minimised window, then activates it and brings it to the front. It is used on
		/// load and when the window manager activates this window's id.
		/// </summary>
		private void ActivateBag()
		{
			if (WindowState == FormWindowState.Minimized)
			{
				WindowState = FormWindowState.Normal;
			}
			Activate();
			BringToFront();
		}

		private void AddClipboardWaitCallback(Object state)
		{
			Interlocked.Increment(ref m_numberOpenForms);
			try
			{
				Category category = m_categoryFilter.SelectedCategory;
				if (category.Protected == false)
				{
					m_propertyController.AcquirePropertyFromClipboard(category);
				}
				else
				{
					m_propertyController.AcquirePropertyFromClipboard();
				}
			}
			finally
			{
				Interlocked.Decrement(ref m_numberOpenForms);
			}
		}

		private void AddPropertyWaitCallback(Object state)
		{
			Interlocked.Increment(ref m_numberOpenForms);
			try
			{
				// Passes the id of the current process to the controller along with the category
				// choice.
				int processId = Process.GetCurrentProcess().Id;
				Category category = m_categoryFilter.SelectedCategory;
				if (category.Protected == false)
				{
					m_propertyController.AcquireProperty(category,processId);
				}
				else
				{
					m_propertyController.AcquireProperty(processId);
				}
			}
			finally
			{
				Interlocked.Decrement(ref m_numberOpenForms);
			}
		}

		/// <summary>
		/// Clears the clipboard only when its plain text exactly equals this note's exported
		/// string. Other text and non-text clipboard data are left alone. The cast requires
		/// ExportProperty to return a string.
		/// </summary>
		private void CheckForDeletedClipboardData(Property property)
		{
			// get property as string
			string propertyString = (string)m_propertyList.ExportProperty(property);

			// check clipboard contents
			object clipboardData = Clipboard.GetData(DataFormats.StringFormat);
			string clipboardString = clipboardData as string;
			if (clipboardString != null)
			{
				if (clipboardString == propertyString)
				{
					Clipboard.Clear();
				}
			}
		}

		private void DisplayPropertyContentWaitCallback(Object state)
		{
			Property property = (Property)state;
			Interlocked.Increment(ref m_numberOpenForms);
			try
			{
				m_propertyController.DisplayPropertyContent(property);
			}
			finally
			{
				Interlocked.Decrement(ref m_numberOpenForms);
			}
		}

		private void EditPropertyInformationWaitCallback(Object state)
		{
			Property property = (Property)state;
			Interlocked.Increment(ref m_numberOpenForms);
			try
			{
				m_propertyController.EditAdditionalPropertyInfo(property);
			}
			finally
			{
				Interlocked.Decrement(ref m_numberOpenForms);
			}
		}

		/// <summary>
		/// Unlike most callbacks, this one does not touch m_numberOpenForms, so it does not block
		/// closing.
		/// </summary>
		private void ExecutePropertyWaitCallback(Object state)
		{
			Property property = (Property)state;
			m_propertyController.ExecuteProperty(property);
		}

		/// <summary>
		/// Runs on a pool thread, so the button changes are marshalled with Invoke, which waits for
		/// the UI thread. Export and delete are both disabled during the export and set back to the
		/// accent colour in the outer finally, even if the export throws.
		/// </summary>
		private void ExportTickedToWordWaitCallback(Object state)
		{
			Invoke(new MethodInvoker(delegate
			{
				btnExportFact.Enabled = false;
				btnExportFact.BackColor = System.Drawing.Color.LightGray;
				btnDeleteFact.Enabled = false;
				btnDeleteFact.BackColor = System.Drawing.Color.LightGray;
			}));
			try
			{
				object[] parameters = (object[])state;
				Category category = (Category)parameters[0];
				Property[] properties = (Property[])parameters[1];

				Interlocked.Increment(ref m_numberOpenForms);
				try
				{
					// The third argument is true here and false in ExportToMindMapWaitCallback.
					// Otherwise the two callbacks make the same controller call.
					m_propertyController.ExportToMindMap(category,properties,true);
				}
				finally
				{
					Interlocked.Decrement(ref m_numberOpenForms);
				}
			}
			finally
			{
				Invoke(new MethodInvoker(delegate
				{
					btnExportFact.Enabled = true;
					btnExportFact.BackColor = System.Drawing.Color.FromArgb(159, 93, 255);
					btnDeleteFact.Enabled = true;
					btnDeleteFact.BackColor = System.Drawing.Color.FromArgb(159, 93, 255);
				}));
			}
		}

		/// <summary>
		/// Disables only the export button around the export. The counter is raised just for the
		/// controller call inside.
		/// </summary>
		private void ExportToMindMapWaitCallback(Object state)
		{
			btnExportFact.Enabled = false;
			try
			{
				object[] parameters = (object[])state;
				Category category = (Category)parameters[0];
				Property[] properties = (Property[])parameters[1];
				Interlocked.Increment(ref m_numberOpenForms);
				try
				{
					m_propertyController.ExportToMindMap(category,properties,false);
				}
				finally
				{
					Interlocked.Decrement(ref m_numberOpenForms);
				}
			}
			finally
			{
				btnExportFact.Enabled = true;
			}
		}

		/// <summary>
		/// Exports without any category or note arguments and without raising m_numberOpenForms.
		/// </summary>
		private void ExportToWordWaitCallback(Object state)
		{
			btnExportFact.Enabled = false;
			try
			{
				m_propertyController.ExportToWord();
			}
			finally
			{
				btnExportFact.Enabled = true;
			}
		}

        /// <summary>
        /// Builds the shared image set from the icon path given by RemotingRegistrar and applies
        /// its icon to the form. Refresh and DoEvents make the new icon paint straight away.
        /// </summary>
        private void InitialiseImages()
		{
			PropertyBagImages.Instance = new PropertyBagImages(RemotingRegistrar.GetIconPath());
			Icon = PropertyBagImages.Instance.PropertyBagIcon;	
			Refresh();
			Application.DoEvents();
		}

		private void ManageCategoriesWaitCallback(Object state)
		{
			Interlocked.Increment(ref m_numberOpenForms);
			try
			{
				m_propertyController.ManageCategories();
			}
			finally
			{
				Interlocked.Decrement(ref m_numberOpenForms);
			}
		}

		/// <summary>
		/// Does nothing while the preview is hidden. A null property clears the pane; otherwise the
		/// wait cursor shows during the preview and is always restored afterwards.
		/// </summary>
		private void PreviewProperty(Property property)
		{
			if (m_previewPaneVisible == true)
			{
				if (property != null)
				{
					Cursor = Cursors.WaitCursor;
					try
					{
						m_previewPane.PreviewProperty(property);
					}
					finally
					{
						Cursor = Cursors.Arrow;
					}
				}
				else
				{
					m_previewPane.Clear();
				}
			}
		}

		/// <summary>
		/// Controller events are routed through PropertyControllerEventWrapper: the controller
		/// calls the wrapper's handlers, and the wrapper raises Local... events that this form
		/// handles. UnRegisterFromPropertyControllerEvents removes both layers, so any handler
		/// added here must also be removed there.
		/// </summary>
		private void RegisterForPropertyControllerEvents()
		{			m_propertyControllerWrapper = new PropertyControllerEventWrapper();
			m_propertyController.CategoryAdded += new CategoryAddedDelegate(m_propertyControllerWrapper.OnCategoryAdded);
			m_propertyController.CategoryDeleted += new CategoryDeletedDelegate(m_propertyControllerWrapper.OnCategoryDeleted);
			m_propertyController.CategoryModified += new CategoryModifiedDelegate(m_propertyControllerWrapper.OnCategoryModified);
			m_propertyController.PropertyAdded += new PropertyAddedDelegate(m_propertyControllerWrapper.OnPropertyAdded);
			m_propertyController.PropertyDeleted += new PropertyDeletedDelegate(m_propertyControllerWrapper.OnPropertyDeleted);
			m_propertyController.PropertyModified += new PropertyModifiedDelegate(m_propertyControllerWrapper.OnPropertyModified);
			m_propertyController.WebHoverStateChanged += new WebHoverStateChangedDelegate(m_propertyControllerWrapper.OnWebHoverStateChanged);
			m_propertyControllerWrapper.LocalCategoryAdded += new CategoryAddedDelegate(OnCategoryAdded);
			m_propertyControllerWrapper.LocalCategoryDeleted += new CategoryDeletedDelegate(OnCategoryDeleted);
			m_propertyControllerWrapper.LocalCategoryModified += new CategoryModifiedDelegate(OnCategoryModified);
			m_propertyControllerWrapper.LocalPropertyAdded += new PropertyAddedDelegate(OnPropertyAdded);
			m_propertyControllerWrapper.LocalPropertyDeleted += new PropertyDeletedDelegate(OnPropertyDeleted);
			m_propertyControllerWrapper.LocalPropertyModified += new PropertyModifiedDelegate(OnPropertyModified);
			m_propertyControllerWrapper.LocalWebHoverStateChanged += new WebHoverStateChangedDelegate(OnWebHoverStateChanged);
		}

		/// <summary>
		/// Binds to the controller's window manager and routes its two events through a wrapper, in
		/// the same way as the controller events.
		/// </summary>
		private void RegisterForWindowManagerEvents()
		{
			m_windowId = "7cc3d322-abec-4e6e-ba1d-2cf4fdb166d2";
			m_windowManager = m_propertyController.WindowManager;
			m_windowManagerEventWrapper = new PropertyWindowManagerEventWrapper();
			m_windowManager.PropertyWindowActivated += new PropertyWindowActivatedDelegate(m_windowManagerEventWrapper.OnPropertyWindowActivated);
			m_windowManager.PropertyWindowMessageSent += new PropertyWindowMessageSentDelegate(m_windowManagerEventWrapper.OnPropertyWindowMessageSent);
			m_windowManagerEventWrapper.LocalPropertyWindowActivated += new PropertyWindowActivatedDelegate(OnPropertyWindowActivated);
			m_windowManagerEventWrapper.LocalPropertyWindowMessageSent += new PropertyWindowMessageSentDelegate(OnPropertyWindowMessageSent);
		}

		/// <summary>
		/// Stores the new visibility and asks the list to reselect its current note, so the
		/// selection is applied again under the new setting.
		/// </summary>
		private void ShowPreviewPane(bool visible)
		{
			m_previewPaneVisible = visible;
			m_propertyList.ReselectProperty();
		}

		private void ThreadSafeOnCategoryAdded(Category category)
		{
			try
			{
				m_categoryFilterManager.AddCategory(category);
				m_categoryFilter.AddCategory(category);
			}
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}

		private void ThreadSafeOnCategoryDeleted(string categoryId)
		{
			try
			{
				m_categoryFilterManager.DeleteCategory(categoryId);
				m_categoryFilter.DeleteCategory(categoryId);
			}
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}

		private void ThreadSafeOnCategoryModified(Category category)
		{
			try
			{
				m_categoryFilterManager.EditCategory(category);
				m_categoryFilter.EditCategory(category);
			}
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}

		/// <summary>
		/// The filter manager always records the note, but the visible list gets it only when the
		/// note belongs to the selected folder.
		/// </summary>
		private void ThreadSafeOnPropertyAdded(Property property)
		{
			try
			{
				m_categoryFilterManager.AddProperty(property);
				if (m_categoryFilterManager.IsPropertyInCategory(m_categoryFilter.SelectedCategory,property))
				{
					m_propertyList.AddProperty(property);
				}
			}
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}

		/// <summary>
		/// The clipboard is checked before the note is removed, comparing against its export
		/// string. The note is then dropped from both the filter manager and the list.
		/// </summary>
		private void ThreadSafeOnPropertyDeleted(Property property)
		{
			try
			{
				CheckForDeletedClipboardData(property);
				m_categoryFilterManager.DeleteProperty(property);
				m_propertyList.DeleteProperty(property);
			}
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}

        /// <summary>
        /// A modified note may have moved out of the selected folder; in that case it is removed
        /// from the list instead of updated. The preview pane shows the note either way.
        /// </summary>
        private void ThreadSafeOnPropertyModified(Property property)
		{
			try
			{
                m_categoryFilterManager.EditProperty(property);
				if (m_categoryFilterManager.IsPropertyInCategory(m_categoryFilter.SelectedCategory,property))
				{
					m_propertyList.ModifyProperty(property);
                    richTbNotes.Text = property.Description;
				}
				else
				{
					m_propertyList.DeleteProperty(property);
				}
				m_previewPane.PreviewProperty(property);
			}
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}

		private void ThreadSafeOnPropertyWindowActivated(string propertyWindowId)
		{
			try
			{
				// determine if message is for us
				if (m_windowId == propertyWindowId)
				{
					// yes - activate our property bag
					ActivateBag();
				}
			}
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}

		/// <summary>
		/// A null window id is treated as addressed to every window. Only the ChangeIconSet message
		/// name is recognised, and its branch takes no action.
		/// </summary>
		private void ThreadSafeOnPropertyWindowMessageSent(string propertyWindowId,string messageName,UIntPtr wParam,IntPtr lParam)
		{
			try
			{
				// determine if message is for us
				if (m_windowId == propertyWindowId || propertyWindowId == null)
				{
					// look to see if IconSet has changed in DLL
					if (messageName == "ChangeIconSet")
					{
					}
				}
			}
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}

		/// <summary>
		/// Removes the Local... handlers first, then the wrapper's handlers on the controller.
		/// Clearing the wrapper afterwards makes a second call return immediately.
		/// </summary>
		private void UnRegisterFromPropertyControllerEvents()
		{
			if (m_propertyControllerWrapper != null)
			{
				m_propertyControllerWrapper.LocalCategoryAdded -= new CategoryAddedDelegate(OnCategoryAdded);
				m_propertyControllerWrapper.LocalCategoryDeleted -= new CategoryDeletedDelegate(OnCategoryDeleted);
				m_propertyControllerWrapper.LocalCategoryModified -= new CategoryModifiedDelegate(OnCategoryModified);
				m_propertyControllerWrapper.LocalPropertyAdded -= new PropertyAddedDelegate(OnPropertyAdded);
				m_propertyControllerWrapper.LocalPropertyDeleted -= new PropertyDeletedDelegate(OnPropertyDeleted);
				m_propertyControllerWrapper.LocalPropertyModified -= new PropertyModifiedDelegate(OnPropertyModified);
				m_propertyControllerWrapper.LocalWebHoverStateChanged -= new WebHoverStateChangedDelegate(OnWebHoverStateChanged);

				m_propertyController.CategoryAdded -= new CategoryAddedDelegate(m_propertyControllerWrapper.OnCategoryAdded);
				m_propertyController.CategoryDeleted -= new CategoryDeletedDelegate(m_propertyControllerWrapper.OnCategoryDeleted);
				m_propertyController.CategoryModified -= new CategoryModifiedDelegate(m_propertyControllerWrapper.OnCategoryModified);
				m_propertyController.PropertyAdded -= new PropertyAddedDelegate(m_propertyControllerWrapper.OnPropertyAdded);
				m_propertyController.PropertyDeleted -= new PropertyDeletedDelegate(m_propertyControllerWrapper.OnPropertyDeleted);
				m_propertyController.PropertyModified -= new PropertyModifiedDelegate(m_propertyControllerWrapper.OnPropertyModified);
				m_propertyController.WebHoverStateChanged -= new WebHoverStateChangedDelegate(m_propertyControllerWrapper.OnWebHoverStateChanged);

				m_propertyControllerWrapper = null;
			}
		}

		/// <summary>
		/// Same order as the controller version. The null wrapper check makes repeated calls return
		/// immediately.
		/// </summary>
		private void UnRegisterFromWindowManagerEvents()
		{
			if (m_windowManagerEventWrapper != null)
			{
				m_windowManagerEventWrapper.LocalPropertyWindowActivated -= new PropertyWindowActivatedDelegate(OnPropertyWindowActivated);
				m_windowManagerEventWrapper.LocalPropertyWindowMessageSent -= new PropertyWindowMessageSentDelegate(OnPropertyWindowMessageSent);

				m_windowManager.PropertyWindowActivated -= new PropertyWindowActivatedDelegate(m_windowManagerEventWrapper.OnPropertyWindowActivated);
				m_windowManager.PropertyWindowMessageSent -= new PropertyWindowMessageSentDelegate(m_windowManagerEventWrapper.OnPropertyWindowMessageSent);

				m_windowManagerEventWrapper = null;
			}
		}

		/// <summary>
		/// Not counted in m_numberOpenForms, so it does not block closing.
		/// </summary>
		private void WebHoverWaitCallback(Object state)
		{
			m_propertyController.WebHover();
		}
		#endregion
		/// <summary>
		/// Components are disposed only when disposing is true, but the pin control and the sponsor
		/// are disposed on any call. Their fields are then nulled, so a second call skips them.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			if (m_pinFormControl != null)
			{
				m_pinFormControl.Dispose();
				m_pinFormControl = null;
			}
			if (m_propertySponsor != null)
			{
				m_propertySponsor.Dispose();
				m_propertySponsor = null;
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Unsubscribes before base processing and removes this window's id from the window
		/// manager, matching the AddPropertyWindow call in OnLoad.
		/// </summary>
		protected override void OnFormClosed(FormClosedEventArgs eventArgs)
		{
			if (this.DesignMode == false)
			{
				UnRegisterFromPropertyControllerEvents();
				UnRegisterFromWindowManagerEvents();
				m_windowManager.RemovePropertyWindow(m_windowId);
			}
			base.OnFormClosed(eventArgs);
		}

		/// <summary>
		/// While any counted operation or the category window is still open, shows an error and
		/// sets Cancel so the form stays open.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs eventArgs)
		{
			if (this.DesignMode == false)
			{
				if (m_numberOpenForms > 0)
				{
					string message = ResourceLoader.LoadString("PropertyBagViewer_CantClose");
					MessageBox.Show(this,message,Application.ProductName,MessageBoxButtons.OK,MessageBoxIcon.Error);
					eventArgs.Cancel = true;
				}
			}
			base.OnFormClosing(eventArgs);
		}

		protected override void OnLoad(EventArgs eventArgs)
		{
			if (this.DesignMode == false)
			{
				// Binds the pin control to this form; this must happen before TogglePin below uses
				// it.
				m_pinFormControl.Initialise(this);
				// Registers under m_windowId with the window title, which lets
				// ThreadSafeOnPropertyWindowActivated match later activation requests.
				m_windowManager.AddPropertyWindow(m_windowId,Text);
				m_propertyController.IsWebHoverActive();

				// select anything to start
				m_categoryFilter.SelectedIndex = 0;
				ActivateBag();
				m_propertyList.Select();
				m_pinFormControl.TogglePin();
			}
			base.OnLoad(eventArgs);
		}

		public override object InitializeLifetimeService()
		{
			// returning null here causes this object (and all objects referenced by this object) 
			// to live forever unless Dispose is called.
			return null;
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertyBagViewer));
            this.m_toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnEditFact = new System.Windows.Forms.Button();
            this.btnDeleteFact = new System.Windows.Forms.Button();
            this.btnExportFact = new System.Windows.Forms.Button();
            this.m_categoryFilter = new Mind_Mapping.Presentation_Layer.CategoryFilterControl();
            this.m_propertyList = new Mind_Mapping.Presentation_Layer.PropertyList();
            this.m_professionalIcons = new System.Windows.Forms.ImageList(this.components);
            this.m_panelPropertyList = new System.Windows.Forms.Panel();
            this.lstFolders = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.m_panelPreviewPane = new System.Windows.Forms.Panel();
            this.m_previewPane = new Mind_Mapping.Presentation_Layer.PreviewPane();
            this.m_panelClientArea = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlContainerNotes = new System.Windows.Forms.Panel();
            this.lblNotes = new System.Windows.Forms.Label();
            this.richTbNotes = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.contentMenuPaste = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.m_panelPropertyList.SuspendLayout();
            this.m_panelPreviewPane.SuspendLayout();
            this.m_panelClientArea.SuspendLayout();
            this.pnlContainerNotes.SuspendLayout();
            this.panel1.SuspendLayout();
            this.contentMenuPaste.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleName = "Add note";
            this.btnAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(93)))), ((int)(((byte)(255)))));
            this.btnAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdd.BackgroundImage")));
            this.btnAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(93)))), ((int)(((byte)(255)))));
            this.btnAdd.Location = new System.Drawing.Point(896, 439);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(70, 60);
            this.btnAdd.TabIndex = 0;
            this.m_toolTip.SetToolTip(this.btnAdd, "Add note");
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Visible = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEditFact
            // 
            this.btnEditFact.AccessibleName = "Edit selected note";
            this.btnEditFact.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(93)))), ((int)(((byte)(255)))));
            this.btnEditFact.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEditFact.BackgroundImage")));
            this.btnEditFact.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnEditFact.Location = new System.Drawing.Point(973, 439);
            this.btnEditFact.Name = "btnEditFact";
            this.btnEditFact.Size = new System.Drawing.Size(59, 60);
            this.btnEditFact.TabIndex = 1;
            this.m_toolTip.SetToolTip(this.btnEditFact, "Edit selected note");
            this.btnEditFact.UseVisualStyleBackColor = false;
            this.btnEditFact.Visible = false;
            this.btnEditFact.Click += new System.EventHandler(this.btnEditFact_Click);
            // 
            // btnDeleteFact
            // 
            this.btnDeleteFact.AccessibleName = "Delete selected note";
            this.btnDeleteFact.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnDeleteFact.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(93)))), ((int)(((byte)(255)))));
            this.btnDeleteFact.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnDeleteFact.Font = new System.Drawing.Font("Open Sans", 11.25F);
            this.btnDeleteFact.ForeColor = System.Drawing.Color.White;
            this.btnDeleteFact.Location = new System.Drawing.Point(464, 18);
            this.btnDeleteFact.Name = "btnDeleteFact";
            this.btnDeleteFact.Size = new System.Drawing.Size(76, 35);
            this.btnDeleteFact.TabIndex = 2;
            this.btnDeleteFact.Text = "Delete";
            this.m_toolTip.SetToolTip(this.btnDeleteFact, "Delete selected notes");
            this.btnDeleteFact.UseVisualStyleBackColor = false;
            this.btnDeleteFact.Click += new System.EventHandler(this.btnDeleteFact_Click);
            // 
            // btnExportFact
            // 
            this.btnExportFact.AccessibleName = "export selected notes or a folder to Microsoft Word";
            this.btnExportFact.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(159)))), ((int)(((byte)(93)))), ((int)(((byte)(255)))));
            this.btnExportFact.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnExportFact.Font = new System.Drawing.Font("Open Sans", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExportFact.ForeColor = System.Drawing.Color.White;
            this.btnExportFact.Location = new System.Drawing.Point(546, 18);
            this.btnExportFact.Name = "btnExportFact";
            this.btnExportFact.Size = new System.Drawing.Size(76, 35);
            this.btnExportFact.TabIndex = 3;
            this.btnExportFact.Text = "Export";
            this.m_toolTip.SetToolTip(this.btnExportFact, "Export selected notes or a folder to Microsoft Word");
            this.btnExportFact.UseVisualStyleBackColor = false;
            this.btnExportFact.Click += new System.EventHandler(this.btnExportFact_Click);
            // 
            // m_categoryFilter
            // 
            this.m_categoryFilter.Font = new System.Drawing.Font("Open Sans", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_categoryFilter.Location = new System.Drawing.Point(856, 23);
            this.m_categoryFilter.Name = "m_categoryFilter";
            this.m_categoryFilter.SelectedCategory = null;
            this.m_categoryFilter.SelectedIndex = -1;
            this.m_categoryFilter.Size = new System.Drawing.Size(190, 34);
            this.m_categoryFilter.TabIndex = 6;
            this.m_toolTip.SetToolTip(this.m_categoryFilter, "Sort by folder");
            this.m_categoryFilter.Visible = false;
            this.m_categoryFilter.CategorySelectionChanged += new Mind_Mapping.Presentation_Layer.CategoryFilterControl.CategorySelectionChangedDelegate(this.OnCategorySelectionChanged);
            this.m_categoryFilter.CategoryWindowToggled += new Mind_Mapping.Presentation_Layer.CategoryFilterControl.CategoryWindowToggledDelegate(this.OnCategoryWindowToggled);
            // 
            // m_propertyList
            // 
            this.m_propertyList.AllowDrop = true;
            this.m_propertyList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_propertyList.Font = new System.Drawing.Font("Open Sans", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_propertyList.Location = new System.Drawing.Point(184, 3);
            this.m_propertyList.Name = "m_propertyList";
            this.m_propertyList.Size = new System.Drawing.Size(424, 218);
            this.m_propertyList.TabIndex = 0;
            this.m_toolTip.SetToolTip(this.m_propertyList, "Notes in the selected folder");
            this.m_propertyList.CheckStateChanged += new Mind_Mapping.Presentation_Layer.PropertyList.CheckStateChangedDelegate(this.OnListCheckedStateChanged);
            this.m_propertyList.PropertyCountChanged += new Mind_Mapping.Presentation_Layer.PropertyList.PropertyCountChangedDelegate(this.OnListPropertyCountChanged);
            this.m_propertyList.SelectedPropertyChanged += new Mind_Mapping.Presentation_Layer.PropertyList.SelectedPropertyChangedDelegate(this.OnListSelectionChanged);
            this.m_propertyList.DoubleClickPropertyChanged += new Mind_Mapping.Presentation_Layer.PropertyList.DoubleClickPropertyChangedDelegate(this.m_propertyList_DoubleClickPropertyChanged);
            this.m_propertyList.DoubleClick += new System.EventHandler(this.M_propertyList_DoubleClick);
            // 
            // m_professionalIcons
            // 
            this.m_professionalIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_professionalIcons.ImageStream")));
            this.m_professionalIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.m_professionalIcons.Images.SetKeyName(0, "");
            this.m_professionalIcons.Images.SetKeyName(1, "");
            this.m_professionalIcons.Images.SetKeyName(2, "");
            this.m_professionalIcons.Images.SetKeyName(3, "");
            this.m_professionalIcons.Images.SetKeyName(4, "");
            this.m_professionalIcons.Images.SetKeyName(5, "WordExport.ico");
            // 
            // m_panelPropertyList
            // 
            this.m_panelPropertyList.Controls.Add(this.m_propertyList);
            this.m_panelPropertyList.Controls.Add(this.lstFolders);
            this.m_panelPropertyList.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_panelPropertyList.Location = new System.Drawing.Point(0, 0);
            this.m_panelPropertyList.MinimumSize = new System.Drawing.Size(224, 5);
            this.m_panelPropertyList.Name = "m_panelPropertyList";
            this.m_panelPropertyList.Size = new System.Drawing.Size(611, 226);
            this.m_panelPropertyList.TabIndex = 1;
            // 
            // lstFolders
            // 
            this.lstFolders.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lstFolders.Font = new System.Drawing.Font("Open Sans", 11.25F);
            this.lstFolders.FullRowSelect = true;
            this.lstFolders.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstFolders.HideSelection = false;
            this.lstFolders.Location = new System.Drawing.Point(0, 3);
            this.lstFolders.MultiSelect = false;
            this.lstFolders.Name = "lstFolders";
            this.lstFolders.Size = new System.Drawing.Size(178, 218);
            this.lstFolders.TabIndex = 14;
            this.lstFolders.UseCompatibleStateImageBehavior = false;
            this.lstFolders.View = System.Windows.Forms.View.Details;
            this.lstFolders.SelectedIndexChanged += new System.EventHandler(this.lstFolders_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 173;
            // 
            // m_panelPreviewPane
            // 
            this.m_panelPreviewPane.AutoScroll = true;
            this.m_panelPreviewPane.Controls.Add(this.m_previewPane);
            this.m_panelPreviewPane.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_panelPreviewPane.Location = new System.Drawing.Point(0, 257);
            this.m_panelPreviewPane.MinimumSize = new System.Drawing.Size(224, 5);
            this.m_panelPreviewPane.Name = "m_panelPreviewPane";
            this.m_panelPreviewPane.Size = new System.Drawing.Size(611, 229);
            this.m_panelPreviewPane.TabIndex = 2;
            // 
            // m_previewPane
            // 
            this.m_previewPane.BackColor = System.Drawing.SystemColors.Control;
            this.m_previewPane.Location = new System.Drawing.Point(0, 0);
            this.m_previewPane.Margin = new System.Windows.Forms.Padding(6);
            this.m_previewPane.Name = "m_previewPane";
            this.m_previewPane.Size = new System.Drawing.Size(608, 229);
            this.m_previewPane.TabIndex = 0;
            // 
            // m_panelClientArea
            // 
            this.m_panelClientArea.Controls.Add(this.label5);
            this.m_panelClientArea.Controls.Add(this.m_panelPreviewPane);
            this.m_panelClientArea.Controls.Add(this.m_panelPropertyList);
            this.m_panelClientArea.Location = new System.Drawing.Point(14, 59);
            this.m_panelClientArea.Name = "m_panelClientArea";
            this.m_panelClientArea.Size = new System.Drawing.Size(611, 486);
            this.m_panelClientArea.TabIndex = 13;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label5.Font = new System.Drawing.Font("Open Sans", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(0, 227);
            this.label5.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.label5.Name = "label5";
            this.label5.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.label5.Size = new System.Drawing.Size(63, 30);
            this.label5.TabIndex = 15;
            this.label5.Text = "Content";
            // 
            // pnlContainerNotes
            // 
            this.pnlContainerNotes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlContainerNotes.Controls.Add(this.lblNotes);
            this.pnlContainerNotes.Controls.Add(this.richTbNotes);
            this.pnlContainerNotes.Location = new System.Drawing.Point(886, 195);
            this.pnlContainerNotes.Name = "pnlContainerNotes";
            this.pnlContainerNotes.Size = new System.Drawing.Size(239, 217);
            this.pnlContainerNotes.TabIndex = 1;
            this.pnlContainerNotes.Visible = false;
            // 
            // lblNotes
            // 
            this.lblNotes.AccessibleName = "Comment";
            this.lblNotes.Font = new System.Drawing.Font("Open Sans", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNotes.Location = new System.Drawing.Point(45, 16);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(100, 23);
            this.lblNotes.TabIndex = 0;
            this.lblNotes.Text = "Comment";
            // 
            // richTbNotes
            // 
            this.richTbNotes.Font = new System.Drawing.Font("Open Sans", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTbNotes.Location = new System.Drawing.Point(34, 42);
            this.richTbNotes.Name = "richTbNotes";
            this.richTbNotes.ReadOnly = true;
            this.richTbNotes.Size = new System.Drawing.Size(237, 170);
            this.richTbNotes.TabIndex = 1;
            this.richTbNotes.Text = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Open Sans", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(14, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 20);
            this.label1.TabIndex = 5;
            this.label1.Text = "Folders";
            // 
            // panel1
            // 
            this.panel1.AccessibleName = "Drag or paste text to create a new note";
            this.panel1.AllowDrop = true;
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.ContextMenuStrip = this.contentMenuPaste;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new System.Drawing.Point(896, 51);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(498, 96);
            this.panel1.TabIndex = 4;
            this.panel1.Visible = false;
            this.panel1.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnDragDrop);
            this.panel1.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnDragEnter);
            this.panel1.DragOver += new System.Windows.Forms.DragEventHandler(this.OnDragOver);
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // contentMenuPaste
            // 
            this.contentMenuPaste.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.contentMenuPaste.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pasteToolStripMenuItem});
            this.contentMenuPaste.Name = "contentMenuPaste";
            this.contentMenuPaste.Size = new System.Drawing.Size(103, 26);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.pasteToolStripMenuItem.Text = "&Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // label2
            // 
            this.label2.AccessibleName = "Drag or paste text to create a new note";
            this.label2.AutoSize = true;
            this.label2.ContextMenuStrip = this.contentMenuPaste;
            this.label2.Font = new System.Drawing.Font("Open Sans", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(111, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(276, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "Drag or paste text to create a new note";
            this.label2.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnDragDrop);
            this.label2.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnDragEnter);
            this.label2.DragOver += new System.Windows.Forms.DragEventHandler(this.OnDragOver);
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Location = new System.Drawing.Point(886, 169);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(788, 2);
            this.label3.TabIndex = 7;
            this.label3.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Open Sans", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(191, 31);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 20);
            this.label4.TabIndex = 14;
            this.label4.Text = "Notes";
            // 
            // PropertyBagViewer
            // 
            this.AllowDrop = true;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(637, 557);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.pnlContainerNotes);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnExportFact);
            this.Controls.Add(this.btnDeleteFact);
            this.Controls.Add(this.btnEditFact);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_categoryFilter);
            this.Controls.Add(this.m_panelClientArea);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(240, 232);
            this.Name = "PropertyBagViewer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Research Folder";
            this.m_panelPropertyList.ResumeLayout(false);
            this.m_panelPreviewPane.ResumeLayout(false);
            this.m_panelClientArea.ResumeLayout(false);
            this.m_panelClientArea.PerformLayout();
            this.pnlContainerNotes.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.contentMenuPaste.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		/// <summary>
		/// Double-clicking opens the selected note's information editor on a pool thread. Nothing
		/// happens when no note is selected.
		/// </summary>
		private void M_propertyList_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				Property property = m_propertyList.SelectedProperty;
				if (property != null)
				{
					ThreadPool.QueueUserWorkItem(new WaitCallback(EditPropertyInformationWaitCallback), property);
				}
			}
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}

		#region Static Methods
		static string CheckForStartCoords(string[] args)
		{
			if (args.Length > 1)
			{
				int left = int.Parse(args[0]);
				int top = int.Parse(args[1]);
			}
			return null;
		}

		/// <summary>
		/// Windows Forms clipboard and drag-and-drop, both used by this form, require a
		/// single-threaded apartment.
		/// </summary>
		[STAThread]
		static void Main(string [] args)
		{
			try
			{
				SystemEventLogger.InitialiseSystemEventLogger();
				// The remoting handle is released in the finally below, however the window run
				// ends.
				RemotingRegistrar.RemotingHandle remotingHandle = RemotingRegistrar.RegisterInternalClientForRemoting();
				try
				{
					// Two or more arguments are read as left and top. A non-numeric value makes
					// int.Parse throw; the finally still releases the handle, the outer catch logs
					// the error, and the form is never shown.
					if (args.Length > 1)
					{
						int left = int.Parse(args[0]);
						int top = int.Parse(args[1]);
						Application.Run(new PropertyBagViewer(left,top));
					}
					else
					{
						Application.Run(new PropertyBagViewer());
					}
				}
				finally
				{
					RemotingRegistrar.UnregisterRemotingHandle(remotingHandle);
				}
			}
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}
		#endregion

        /// <summary>
        /// Same action as OnAddPropertyClicked, wired to the add button.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
			try
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback(AddPropertyWaitCallback));
			}
			catch (Exception exception)
            {
                EventLogger.Instance.LogEntryPointError(exception);
            }
        }

        private void btnEditFact_Click(object sender, EventArgs e)
        {
			try
			{
				Property property = m_propertyList.SelectedProperty;
				if (property != null)
				{
					ThreadPool.QueueUserWorkItem(new WaitCallback(EditPropertyInformationWaitCallback), property);
				}
			}
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
        }

        /// <summary>
        /// Same delete flow as OnDeleteCheckedPropertiesClicked, but the cursor is restored in a
        /// single outer finally.
        /// </summary>
        private void btnDeleteFact_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                Property[] properties = m_propertyList.CheckedProperties;
                if (properties.Length > 0)
                {
                    string message = ResourceLoader.LoadString(
                        "PropertyBagViewer_ConfirmDelete");
                    if (MessageBox.Show(this, message, Application.ProductName,
                        MessageBoxButtons.YesNo,MessageBoxIcon.Question) ==
                        DialogResult.Yes)
                    {
                        m_previewPane.Enabled = false;
                        try
                        {
                            foreach (Property property in properties)
                            {
                                m_propertyController.DeleteProperty(property);
                                Application.DoEvents();
                            }
                        }
                        finally
                        {
                            m_previewPane.Enabled = true;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                EventLogger.Instance.LogEntryPointError(exception);
            }
            finally
            {
                Cursor = Cursors.Arrow;
            }

        }

        /// <summary>
        /// Exports the ticked notes when any are ticked, otherwise every note in the current list.
        /// Both paths end in ExportTickedToWordWaitCallback.
        /// </summary>
        private void btnExportFact_Click(object sender, EventArgs e)
        {
            if (m_propertyList.CheckedProperties.Length > 0)
            {
                OnExportWordTickedClicked(null, null);
            }
            else
            try
            {
                OnExportAllNotesInFolder(null, null);
            }
            catch (Exception exception)
            {
                EventLogger.Instance.LogEntryPointError(exception);
            }
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Pasting follows the same path as a drop, handing the clipboard's data object to
        /// AcquireDroppedPropertyWaitCallback.
        /// </summary>
        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                IDataObject dataObject = Clipboard.GetDataObject();
                ThreadPool.QueueUserWorkItem(new WaitCallback(AcquireDroppedPropertyWaitCallback), dataObject);
            }
            catch (Exception exception)
            {
                EventLogger.Instance.LogEntryPointError(exception);
            }
        }

		private void m_propertyList_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				Property property = m_propertyList.SelectedProperty;
				if (property != null)
				{
					ThreadPool.QueueUserWorkItem(new WaitCallback(EditPropertyInformationWaitCallback), property);
				}
			}
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}

		/// <summary>
		/// The argument is not used; the list's current selection decides which note is edited.
		/// </summary>
		private void m_propertyList_DoubleClickPropertyChanged(Property property)
		{
			try
			{
				Property p = m_propertyList.SelectedProperty;
				if (p != null)
				{
					ThreadPool.QueueUserWorkItem(new WaitCallback(EditPropertyInformationWaitCallback), p);
				}
			}
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}

		/// <summary>
		/// Finds the category whose Name equals the text of the selected row. With duplicate names
		/// the last match wins, because the loop does not stop at the first.
		/// </summary>
		private void lstFolders_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (lstFolders.SelectedItems.Count > 0)
			{
				foreach (Category category in m_categoryFilterManager.Categories)
				{
					if (category.Name == lstFolders.SelectedItems[0].Text)
					{
						m_categoryFilter.SelectedCategory = category;
					}
				}
			}
		}
	}
}
