using System.Collections.Generic;

namespace RW8
{
	/// <summary>
	/// Analytics of the settings window, sent as Google Analytics 4 events.
	/// </summary>
	public static class SettingsAnalytics
	{
		/// <summary>
		/// A toolbar button turned on or off in the settings.
		/// </summary>
		public static void SendToolbarFeatureOnOff(string buttonName, bool on, bool fromAdminSettings)
		{
			Dictionary<string, string> properties = new Dictionary<string, string>();
			properties.Add("feature_name", buttonName);
			properties.Add("feature_on", on.ToString());
			properties.Add("admin_settings", fromAdminSettings.ToString());
			Analytics.GoogleAnalytics4.SendGA4Analytics("toolbar_feature_on_off",
				Analytics.GoogleAnalytics4.analyticCategoryNames.Feature,
				Analytics.GoogleAnalytics4.analyticFeatureNames.Toolbar, properties);
		}
	}
}
