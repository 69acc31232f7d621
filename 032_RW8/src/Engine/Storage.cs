using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;

namespace RW8
{
	/// <summary>
	/// Saves and loads the settings as RWSettings.xml in the user's folder, and finds the admin
	/// folder the other files are read from.
	/// </summary>
	public class Storage
	{
		private const string SettingsFileName = "RWSettings.xml";
		private const string ProhibitedWordsFileName = "ProhibitedWords.xml";

		public Storage()
		{
		}

		public Storage(Locale locale)
		{
		}

		/// <summary>
		/// Points the admin folder at Locale\locale under the program's folder.
		/// </summary>
		public void SetLocaleAndAdminFolderPaths(string locale)
		{
			ApplicationSettings.Instance.CurrentPath.AdminPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Locale", locale);
		}

		/// <summary>
		/// Loads RWSettings.xml from the user's folder, or the file named, into the settings; with
		/// no file the settings go back to their defaults. The paths the program was given stay, and so do the group
		/// objects (AppBar, Speech, ...), whose values are copied in, so their listeners stay.
		/// </summary>
		public void LoadSettings(string fileName = null)
		{
			fileName = fileName ?? Path.Combine(ApplicationSettings.Instance.CurrentPath.UserPath, SettingsFileName);
			ApplicationSettings loaded = File.Exists(fileName) ? LoadSettingsFileAsNewInstance(fileName) : new ApplicationSettings();
			// Exam mode comes from the exam settings file (ExamModeSettingsLoader), never from this one.
			loaded.AppBar.ExamMode = ApplicationSettings.Instance.AppBar.ExamMode;
			foreach (PropertyInfo group in SavedProperties(typeof(ApplicationSettings)))
			{
				if (group.Name == "CurrentPath")
					continue;
				object current = group.GetValue(ApplicationSettings.Instance);
				object value = group.GetValue(loaded);
				if (current == null || value == null || group.PropertyType == typeof(string) || !group.PropertyType.IsClass)
				{
					group.SetValue(ApplicationSettings.Instance, value);
					continue;
				}
				foreach (PropertyInfo setting in SavedProperties(group.PropertyType))
					setting.SetValue(current, setting.GetValue(value));
			}
		}

		/// <summary>
		/// Saves the settings as RWSettings.xml in the user's folder, or as the file named.
		/// </summary>
		public void SaveSettings(string fileName = null)
		{
			fileName = fileName ?? Path.Combine(ApplicationSettings.Instance.CurrentPath.UserPath, SettingsFileName);
			Directory.CreateDirectory(Path.GetDirectoryName(fileName));
			XmlSerializer serializer = new XmlSerializer(typeof(ApplicationSettings));
			using (StreamWriter writer = new StreamWriter(fileName))
			{
				serializer.Serialize(writer, ApplicationSettings.Instance);
			}
		}

		/// <summary>
		/// Reads a settings file into an instance of its own, leaving the live settings as they are.
		/// </summary>
		public ApplicationSettings LoadSettingsFileAsNewInstance(string fileName)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(ApplicationSettings));
			using (StreamReader reader = new StreamReader(fileName))
			{
				return (ApplicationSettings)serializer.Deserialize(reader);
			}
		}

		/// <summary>
		/// Reads the administrator's prohibited words from the admin folder; with no file there are none.
		/// </summary>
		public void LoadProhibitedWords()
		{
			string fileName = Path.Combine(ApplicationSettings.Instance.CurrentPath.AdminPath, ProhibitedWordsFileName);
			if (!File.Exists(fileName))
			{
				AdminProhibitSettings.Instance = new AdminProhibitSettings();
				return;
			}
			XmlSerializer serializer = new XmlSerializer(typeof(AdminProhibitSettings));
			using (StreamReader reader = new StreamReader(fileName))
			{
				AdminProhibitSettings.Instance = (AdminProhibitSettings)serializer.Deserialize(reader);
			}
		}

		/// <summary>
		/// The properties XmlSerializer writes: public, settable, not indexed, not XmlIgnore.
		/// </summary>
		private static IEnumerable<PropertyInfo> SavedProperties(Type type)
		{
			return type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
				.Where(p => p.CanWrite && p.GetIndexParameters().Length == 0 && !p.IsDefined(typeof(XmlIgnoreAttribute), true));
		}
	}
}
