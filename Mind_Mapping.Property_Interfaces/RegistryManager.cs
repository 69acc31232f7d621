using System;
using System.Collections;
using System.Reflection;
using Microsoft.Win32;

namespace Mind_Mapping.Property_Interfaces
{
	/// <summary>
	/// The registry's list of installed note plug-ins: each facade type by name, the controller
	/// loads them from it.
	/// </summary>
	public class RegistryManager
	{
		private const string m_propertiesKeyName = @"Software\Jalnetro\Mind Mapping\Properties";

		public static void InstallProperty(Assembly assembly, Type facadeType)
		{
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(m_propertiesKeyName))
			{
				key.SetValue(facadeType.FullName, facadeType.AssemblyQualifiedName);
			}
		}

		/// <summary>
		/// Removes every facade of the assembly.
		/// </summary>
		public static void UnInstallProperty(Assembly assembly)
		{
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(m_propertiesKeyName, true))
			{
				if (key != null)
				{
					foreach (string name in key.GetValueNames())
					{
						if (((string)key.GetValue(name)).EndsWith(", " + assembly.FullName))
						{
							key.DeleteValue(name);
						}
					}
				}
			}
		}

		/// <summary>
		/// The installed facade types, by their names in order.
		/// </summary>
		public static Type[] GetInstalledProperties()
		{
			ArrayList facadeTypes = new ArrayList();
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(m_propertiesKeyName))
			{
				if (key != null)
				{
					string[] names = key.GetValueNames();
					Array.Sort(names, StringComparer.Ordinal);
					foreach (string name in names)
					{
						facadeTypes.Add(Type.GetType((string)key.GetValue(name), true));
					}
				}
			}
			return (Type[])facadeTypes.ToArray(typeof(Type));
		}
	}
}
