using System.Globalization;
using System.Resources;

namespace CommonControls
{
	/// <summary>
	/// The texts of Strings.resx (and its culture versions), for the current UI culture.
	/// </summary>
	public class Resources : IResources
	{
		private static readonly Resources instance = new Resources();
		private readonly ResourceManager strings = new ResourceManager("CommonControls.Strings", typeof(Resources).Assembly);

		public static Resources Instance
		{
			get { return instance; }
		}

		/// <summary>
		/// A key with no text gives the key itself.
		/// </summary>
		public string GetLocalizedValue(string key)
		{
			return strings.GetString(key, CultureInfo.CurrentUICulture) ?? key;
		}
	}
}
