using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

using Mind_Mapping.Property_Interfaces;

using Jalnetro_Technical_Services.Resource_Utilities;

namespace Mind_Mapping.Presentation_Layer
{
	/// <summary>
	/// The notes of a folder, each with its picture and title and a tick box.
	/// CheckStateChanged is raised before a tick changes, so CheckedProperties does not count it
	/// yet.
	/// </summary>
	public class PropertyList : UserControl
	{
		public delegate void CheckStateChangedDelegate(bool check);
		public delegate void PropertyCountChangedDelegate(int numberProperties);
		public delegate void SelectedPropertyChangedDelegate(Property property);
		public delegate void DoubleClickPropertyChangedDelegate(Property property);

		public event CheckStateChangedDelegate CheckStateChanged;
		public event PropertyCountChangedDelegate PropertyCountChanged;
		public event SelectedPropertyChangedDelegate SelectedPropertyChanged;
		public event DoubleClickPropertyChangedDelegate DoubleClickPropertyChanged;

		private ListView m_properties = new ListView();
		private ImageList m_images = new ImageList();

		public PropertyList()
		{
			m_properties.Dock = DockStyle.Fill;
			m_properties.View = View.Details;
			m_properties.CheckBoxes = true;
			m_properties.FullRowSelect = true;
			m_properties.MultiSelect = false;
			m_properties.HideSelection = false;
			m_properties.HeaderStyle = ColumnHeaderStyle.None;
			m_properties.SmallImageList = m_images;
			m_properties.Columns.Add(string.Empty, 400);
			m_properties.ItemCheck += new ItemCheckEventHandler(OnItemCheck);
			m_properties.SelectedIndexChanged += new EventHandler(OnSelectedIndexChanged);
			m_properties.DoubleClick += new EventHandler(OnDoubleClick);
			Controls.Add(m_properties);
		}

		public void SetProperties(Property[] properties)
		{
			m_properties.BeginUpdate();
			m_properties.Items.Clear();
			foreach (Property property in properties)
			{
				m_properties.Items.Add(NewItem(property));
			}
			m_properties.EndUpdate();
			FirePropertyCountChanged();
		}

		public void AddProperty(Property property)
		{
			m_properties.Items.Add(NewItem(property));
			FirePropertyCountChanged();
		}

		public void DeleteProperty(Property property)
		{
			ListViewItem item = FindItem(property);
			if (item != null)
			{
				m_properties.Items.Remove(item);
				FirePropertyCountChanged();
			}
		}

		public void ModifyProperty(Property property)
		{
			ListViewItem item = FindItem(property);
			if (item != null)
			{
				item.Tag = property;
				item.Text = property.Title;
				item.ImageKey = LoadImage(property);
			}
		}

		public Property[] CheckedProperties
		{
			get
			{
				Property[] properties = new Property[m_properties.CheckedItems.Count];
				for (int index = 0; index < properties.Length; index++)
				{
					properties[index] = (Property)m_properties.CheckedItems[index].Tag;
				}
				return properties;
			}
		}

		public Property[] AllProperties
		{
			get
			{
				Property[] properties = new Property[m_properties.Items.Count];
				for (int index = 0; index < properties.Length; index++)
				{
					properties[index] = (Property)m_properties.Items[index].Tag;
				}
				return properties;
			}
		}

		public Property SelectedProperty
		{
			get { return m_properties.SelectedItems.Count > 0 ? (Property)m_properties.SelectedItems[0].Tag : null; }
		}

		public void CheckProperties(bool check)
		{
			foreach (ListViewItem item in m_properties.Items)
			{
				item.Checked = check;
			}
		}

		/// <summary>
		/// The note as XML text, the form its creator imports.
		/// </summary>
		public object ExportProperty(Property property)
		{
			StringWriter writer = new StringWriter();
			new XmlSerializer(property.GetType()).Serialize(writer, property);
			return writer.ToString();
		}

		/// <summary>
		/// Raises SelectedPropertyChanged again for the note that is selected.
		/// </summary>
		public void ReselectProperty()
		{
			OnSelectedIndexChanged(this, EventArgs.Empty);
		}

		private ListViewItem NewItem(Property property)
		{
			ListViewItem item = new ListViewItem(property.Title);
			item.Tag = property;
			item.ImageKey = LoadImage(property);
			return item;
		}

		private ListViewItem FindItem(Property property)
		{
			foreach (ListViewItem item in m_properties.Items)
			{
				if (((Property)item.Tag).Id == property.Id)
				{
					return item;
				}
			}
			return null;
		}

		/// <summary>
		/// Puts the note's picture in the image list and gives its key: a resource name, or the
		/// path of an image file.
		/// </summary>
		private string LoadImage(Property property)
		{
			string imageName = property.GetThumbnailImage();
			if (Path.IsPathRooted(imageName))
			{
				// A thumbnail file may have been written again since it was listed.
				m_images.Images.RemoveByKey(imageName);
				using (Image image = Image.FromFile(imageName))
				{
					m_images.Images.Add(imageName, new Bitmap(image));
				}
			}
			else if (m_images.Images.ContainsKey(imageName) == false)
			{
				m_images.Images.Add(imageName, ResourceLoader.LoadImage(imageName));
			}
			return imageName;
		}

		private void FirePropertyCountChanged()
		{
			if (PropertyCountChanged != null)
			{
				PropertyCountChanged(m_properties.Items.Count);
			}
		}

		private void OnItemCheck(object sender, ItemCheckEventArgs eventArgs)
		{
			if (CheckStateChanged != null)
			{
				CheckStateChanged(eventArgs.NewValue == CheckState.Checked);
			}
		}

		private void OnSelectedIndexChanged(object sender, EventArgs eventArgs)
		{
			if (SelectedPropertyChanged != null)
			{
				SelectedPropertyChanged(SelectedProperty);
			}
		}

		private void OnDoubleClick(object sender, EventArgs eventArgs)
		{
			if (DoubleClickPropertyChanged != null)
			{
				DoubleClickPropertyChanged(SelectedProperty);
			}
		}
	}
}
