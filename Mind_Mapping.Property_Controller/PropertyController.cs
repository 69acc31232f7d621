using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Runtime.Remoting;
using System.Text;
using System.Windows.Forms;

using Mind_Mapping.Property_Interfaces;

using Jalnetro_Technical_Services.General;
using Jalnetro_Technical_Services.Logging_Utilities;

namespace Mind_Mapping.Property_Controller
{
	/// <summary>
	/// The research folder: keeps the folders and notes in one data set made of the property
	/// table, the folder table and each installed plug-in's table, saved under the user path.
	/// It serves itself to the windows of other processes over remoting. Each call runs as an
	/// entry point: a failure is logged and does not reach the caller.
	/// </summary>
	public class PropertyController : MarshalByRefObject, IPropertyController
	{
		private const string m_dataFileName = "ResearchFolder.xml";
		private const string m_allCategoryName = "All";
		private const string m_exportFolderName = "Exports";

		private static PropertyController m_instance;

		public event CategoryAddedDelegate CategoryAdded;
		public event CategoryDeletedDelegate CategoryDeleted;
		public event CategoryModifiedDelegate CategoryModified;
		public event PropertyAddedDelegate PropertyAdded;
		public event PropertyDeletedDelegate PropertyDeleted;
		public event PropertyModifiedDelegate PropertyModified;
		public event WebHoverStateChangedDelegate WebHoverStateChanged;

		private string m_userPath;
		private DataSet m_dataSet;
		private DataTable m_categoryTable;
		private PropertyCreator[] m_creators;
		private ArrayList m_properties = new ArrayList();
		private PropertyWindowManager m_windowManager = new PropertyWindowManager();
		private bool m_webHoverActive;

		private delegate void Job();
		private delegate Property Capture(PropertyCreator creator);

		/// <summary>
		/// Loads the research folder kept under the user path; a new one holds just the
		/// protected folder that shows every note.
		/// </summary>
		private PropertyController(string userPath)
		{
			m_userPath = userPath;
			m_dataSet = new PropertyDataSet();
			m_categoryTable = m_dataSet.Tables.Add("Category");
			m_categoryTable.Columns.Add("Id", typeof(string));
			m_categoryTable.Columns.Add("Name", typeof(string));
			m_categoryTable.Columns.Add("Protected", typeof(bool));
			// The plug-ins' creators are asked in the order of their registered names.
			ArrayList creators = new ArrayList();
			foreach (Type facadeType in RegistryManager.GetInstalledProperties())
			{
				PropertyFacade facade = (PropertyFacade)Activator.CreateInstance(facadeType);
				m_dataSet.Tables.Add(facade.CreateDataTable());
				creators.Add(facade.CreatePropertyCreator());
			}
			m_creators = (PropertyCreator[])creators.ToArray(typeof(PropertyCreator));

			if (File.Exists(DataFile))
			{
				m_dataSet.ReadXml(DataFile, XmlReadMode.IgnoreSchema);
			}
			if (m_categoryTable.Rows.Count == 0)
			{
				m_categoryTable.Rows.Add(Guid.NewGuid().ToString(), m_allCategoryName, true);
			}
			m_dataSet.AcceptChanges();
			foreach (PropertyCreator creator in m_creators)
			{
				m_properties.AddRange(creator.LoadProperties(m_dataSet));
			}
		}

		/// <summary>
		/// Creates the controller for the user path and serves it; a controller made before is
		/// no longer served.
		/// </summary>
		public static void CreateSingletonInstance(string userPath)
		{
			if (m_instance != null)
			{
				RemotingServices.Disconnect(m_instance);
			}
			m_instance = new PropertyController(userPath);
			RemotingRegistrar.RegisterServerForRemoting(m_instance);
		}

		public static PropertyController Instance
		{
			get { return m_instance; }
		}

		private string DataFile
		{
			get { return Path.Combine(m_userPath, m_dataFileName); }
		}

		public Category[] Categories
		{
			get
			{
				lock (m_dataSet)
				{
					ArrayList categories = new ArrayList();
					foreach (DataRow row in m_categoryTable.Rows)
					{
						categories.Add(new Category((string)row["Id"], (string)row["Name"], (bool)row["Protected"]));
					}
					return (Category[])categories.ToArray(typeof(Category));
				}
			}
		}

		public Property[] Properties
		{
			get
			{
				lock (m_dataSet)
				{
					return (Property[])m_properties.ToArray(typeof(Property));
				}
			}
		}

		public IPropertyWindowManager WindowManager
		{
			get { return m_windowManager; }
		}

		public void AcquireProperty(Category category, DragDropData dragDropData)
		{
			RunJob(delegate { Acquire(category, delegate(PropertyCreator creator) { return creator.CaptureProperty(dragDropData); }); });
		}

		public void AcquireProperty(DragDropData dragDropData)
		{
			AcquireProperty(null, dragDropData);
		}

		/// <summary>
		/// Captures the selection in another program than the given one.
		/// </summary>
		public void AcquireProperty(Category category, int processToIgnore)
		{
			RunJob(delegate { Acquire(category, delegate(PropertyCreator creator) { return creator.CaptureProperty(processToIgnore); }); });
		}

		public void AcquireProperty(int processToIgnore)
		{
			AcquireProperty(null, processToIgnore);
		}

		/// <summary>
		/// The toolbar's capture of the selection in another program.
		/// </summary>
		public void AcquireProperty()
		{
			AcquireProperty(Process.GetCurrentProcess().Id);
		}

		public void AcquirePropertyFromClipboard(Category category)
		{
			RunJob(delegate { Acquire(category, delegate(PropertyCreator creator) { return creator.CapturePropertyFromClipboard(); }); });
		}

		public void AcquirePropertyFromClipboard()
		{
			AcquirePropertyFromClipboard(null);
		}

		/// <summary>
		/// Makes a note of highlighted text, as if it was dropped.
		/// </summary>
		public void AcquirePropertyFromHighlights(string highlights)
		{
			AcquireProperty(new DragDropData(new DataObject(DataFormats.Text, highlights)));
		}

		/// <summary>
		/// The caller's copy of a note only names the note; the work is done on the note kept
		/// here, and the copy is what the event hands on.
		/// </summary>
		public void DeleteProperty(Property property)
		{
			RunJob(delegate
			{
				lock (m_dataSet)
				{
					Property keptProperty = FindProperty(property.Id);
					if (keptProperty == null)
					{
						return;
					}
					keptProperty.Delete();
					m_properties.Remove(keptProperty);
					SaveData();
				}
				Raise(PropertyDeleted, property);
			});
		}

		/// <summary>
		/// Shows the note's content in its plug-in's viewer; OK applies the edits.
		/// </summary>
		public void DisplayPropertyContent(Property property)
		{
			RunJob(delegate
			{
				Property keptProperty = FindProperty(property.Id);
				if (keptProperty == null)
				{
					return;
				}
				ContentViewer contentViewer = keptProperty.Facade.CreateContentViewer();
				try
				{
					contentViewer.ReadOnly = false;
					contentViewer.PropertyToView = keptProperty;
					using (PropertyDialog dialog = new PropertyDialog(keptProperty.Title, contentViewer.ViewerControl))
					{
						if (dialog.ShowDialog() != DialogResult.OK)
						{
							return;
						}
						lock (m_dataSet)
						{
							contentViewer.ApplyChanges();
							SaveData();
						}
					}
				}
				finally
				{
					contentViewer.Dispose();
				}
				Raise(PropertyModified, keptProperty);
			});
		}

		/// <summary>
		/// Edits the note's title, comment and folders.
		/// </summary>
		public void EditAdditionalPropertyInfo(Property property)
		{
			RunJob(delegate
			{
				Property keptProperty = FindProperty(property.Id);
				if (keptProperty == null)
				{
					return;
				}
				PropertyInfoPanel infoPanel = new PropertyInfoPanel(keptProperty, Categories);
				using (PropertyDialog dialog = new PropertyDialog(keptProperty.Title, infoPanel))
				{
					if (dialog.ShowDialog() != DialogResult.OK)
					{
						return;
					}
					lock (m_dataSet)
					{
						infoPanel.ApplyTo(keptProperty);
						SaveData();
					}
				}
				Raise(PropertyModified, keptProperty);
			});
		}

		public void ExecuteProperty(Property property)
		{
			RunJob(delegate
			{
				if (property.Executable == true)
				{
					property.Execute();
				}
			});
		}

		/// <summary>
		/// Writes the notes, each with its title, content and comment, to one document named
		/// after the folder under the user path, and opens it. Word takes the document as .doc.
		/// Files a note's content needs go into the folder beside it.
		/// </summary>
		public void ExportToMindMap(Category category, Property[] properties, bool exportToWord)
		{
			RunJob(delegate
			{
				string name = category != null ? category.Name : m_allCategoryName;
				name = string.Join("_", name.Split(Path.GetInvalidFileNameChars()));
				string exportFolder = Path.Combine(m_userPath, m_exportFolderName);
				string connectedFolder = Path.Combine(exportFolder, name + "_files");
				string documentFile = Path.Combine(exportFolder, name + (exportToWord ? ".doc" : ".html"));
				Directory.CreateDirectory(connectedFolder);

				StringBuilder document = new StringBuilder();
				document.AppendFormat("<html><head><meta charset=\"utf-8\"/><title>{0}</title></head><body><h1>{0}</h1>", WebUtility.HtmlEncode(name));
				foreach (Property property in properties)
				{
					document.AppendFormat("<h2>{0}</h2>", WebUtility.HtmlEncode(property.Title));
					document.Append(property.ExportContentToHTML(connectedFolder));
					if (property.Description != null && property.Description.Length > 0)
					{
						document.AppendFormat("<p><i>{0}</i></p>", WebUtility.HtmlEncode(property.Description));
					}
				}
				document.Append("</body></html>");
				File.WriteAllText(documentFile, document.ToString(), Encoding.UTF8);

				FileUtilities.LaunchFileType(documentFile);
			});
		}

		/// <summary>
		/// Exports every note to Word.
		/// </summary>
		public void ExportToWord()
		{
			ExportToMindMap(Categories[0], Properties, true);
		}

		public void ManageCategories()
		{
			RunJob(delegate
			{
				using (ManageCategoriesForm form = new ManageCategoriesForm(this))
				{
					form.ShowDialog();
				}
			});
		}

		public void WebHover()
		{
			RunJob(delegate
			{
				m_webHoverActive = !m_webHoverActive;
				Raise(WebHoverStateChanged, m_webHoverActive);
			});
		}

		public bool IsWebHoverActive()
		{
			return m_webHoverActive;
		}

		internal void AddCategory(string name)
		{
			Category category = new Category(Guid.NewGuid().ToString(), name, false);
			lock (m_dataSet)
			{
				m_categoryTable.Rows.Add(category.Id, category.Name, category.Protected);
				SaveData();
			}
			Raise(CategoryAdded, category);
		}

		/// <summary>
		/// Renames a folder; the protected folder keeps its name.
		/// </summary>
		internal void RenameCategory(Category category, string name)
		{
			lock (m_dataSet)
			{
				DataRow row = FindCategoryRow(category.Id);
				if (row == null || (bool)row["Protected"] == true)
				{
					return;
				}
				row["Name"] = name;
				SaveData();
			}
			category.Name = name;
			Raise(CategoryModified, category);
		}

		/// <summary>
		/// Deletes a folder; its notes stay, in their other folders. The protected folder stays.
		/// </summary>
		internal void DeleteCategory(Category category)
		{
			lock (m_dataSet)
			{
				DataRow row = FindCategoryRow(category.Id);
				if (row == null || (bool)row["Protected"] == true)
				{
					return;
				}
				row.Delete();
				SaveData();
			}
			Raise(CategoryDeleted, category.Id);
		}

		/// <summary>
		/// A note is filed in no folder, or in the given one unless it is protected. Creators are
		/// asked in turn until one captures the note.
		/// </summary>
		private void Acquire(Category category, Capture capture)
		{
			foreach (PropertyCreator creator in m_creators)
			{
				Property property = capture(creator);
				if (property != null)
				{
					property.Title = property.GetDefaultTitle();
					if (category != null && category.Protected == false)
					{
						property.Categories = category.Id;
					}
					lock (m_dataSet)
					{
						property.Save(m_dataSet);
						m_properties.Add(property);
						SaveData();
					}
					Raise(PropertyAdded, property);
					return;
				}
			}
		}

		private DataRow FindCategoryRow(string categoryId)
		{
			foreach (DataRow row in m_categoryTable.Rows)
			{
				if ((string)row["Id"] == categoryId)
				{
					return row;
				}
			}
			return null;
		}

		private Property FindProperty(string id)
		{
			lock (m_dataSet)
			{
				foreach (Property property in m_properties)
				{
					if (property.Id == id)
					{
						return property;
					}
				}
				return null;
			}
		}

		private void SaveData()
		{
			m_dataSet.AcceptChanges();
			Directory.CreateDirectory(m_userPath);
			m_dataSet.WriteXml(DataFile);
		}

		/// <summary>
		/// Calls each listener in turn, so one that has gone away does not keep the event from
		/// the others.
		/// </summary>
		private static void Raise(Delegate listeners, params object[] arguments)
		{
			if (listeners != null)
			{
				foreach (Delegate listener in listeners.GetInvocationList())
				{
					try
					{
						listener.DynamicInvoke(arguments);
					}
					catch (Exception exception)
					{
						EventLogger.Instance.LogEntryPointError(exception);
					}
				}
			}
		}

		private static void RunJob(Job job)
		{
			try
			{
				job();
			}
			catch (Exception exception)
			{
				EventLogger.Instance.LogEntryPointError(exception);
			}
		}

		/// <summary>
		/// The controller is served for as long as its process runs.
		/// </summary>
		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}
