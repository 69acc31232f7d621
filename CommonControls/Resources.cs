using System;
using System.Globalization;
using System.Resources;

namespace CommonControls
{
	/// <summary>
	/// The texts of Strings.resx (and its culture versions), for the current UI culture unless
	/// the toolbar's language has set Culture.
	/// </summary>
	public class Resources : IResources
	{
		private static readonly Resources instance = new Resources();
		private readonly ResourceManager strings = new ResourceManager("CommonControls.Strings", typeof(Resources).Assembly);
		private CultureInfo culture;

		public event EventHandler CultureChanged;

		public static Resources Instance
		{
			get { return instance; }
		}

		/// <summary>
		/// The language of the texts; a change raises CultureChanged.
		/// </summary>
		public CultureInfo Culture
		{
			get { return culture ?? CultureInfo.CurrentUICulture; }
			set
			{
				if (!Equals(value, culture))
				{
					culture = value;
					CultureChanged?.Invoke(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// A key with no text gives the key itself.
		/// </summary>
		public string GetLocalizedValue(string key)
		{
			return strings.GetString(key, Culture) ?? key;
		}
	}
}
