// Stand-in for WPFLocalizeExtension's LocExtension (WPFLocalizeExtension.Extensions), which is not
// served for this framework: looks a key up in a .resx dictionary for the current UI culture.
// A key is "Assembly:Dictionary:Key" or a bare key in the default dictionary, CommonControls'
// Strings.resx, where the program's texts are.
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Windows;

namespace WPFLocalizeExtension.Extensions
{
	public class LocExtension
	{
		private const string DefaultAssembly = "CommonControls";
		private const string DefaultDictionary = "Strings";

		/// <summary>
		/// The text of the key, or default(T) where the dictionary has none.
		/// </summary>
		public static T GetLocalizedValue<T>(string key, CultureInfo culture = null, DependencyObject target = null)
		{
			string assembly = DefaultAssembly;
			string dictionary = DefaultDictionary;
			string[] parts = key.Split(':');
			if (parts.Length == 3)
			{
				assembly = parts[0];
				dictionary = parts[1];
				key = parts[2];
			}
			ResourceManager manager = new ResourceManager(assembly + "." + dictionary, Assembly.Load(assembly));
			object value = manager.GetObject(key, culture ?? CultureInfo.CurrentUICulture);
			return value is T ? (T)value : default(T);
		}
	}
}
