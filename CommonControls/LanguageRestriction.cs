using System;
using System.Linq;

namespace CommonControls
{
	/// <summary>
	/// Which features and settings the toolbar's language lacks. Languages are named as the
	/// toolbar's AppBar.Language ("en-GB", "es", "ar", ...); only the part before '-' counts.
	/// </summary>
	public class LanguageRestriction
	{
		private static readonly LanguageRestriction instance = new LanguageRestriction();

		// Spanish and French dictionary and prediction come through the service bridge.
		private static readonly string[] serviceBridgeLanguages = { "es", "fr" };

		// Speech input and homophones exist in English only (the settings window hides their
		// sections for the other languages).
		private static readonly string[] englishOnlyFeatures = { "talkandtype", "talkandtypedictation", "homophones", "showhidehomophones" };

		// Word banks are English prediction files.
		private static readonly string[] englishOnlySettings = { "wordbanks" };

		public static LanguageRestriction GetInstance()
		{
			return instance;
		}

		public bool IsServiceBridgeLanguage(string language)
		{
			return serviceBridgeLanguages.Contains(BaseLanguage(language));
		}

		public bool IsFeatureLanguageRestricted(string feature, string language)
		{
			return BaseLanguage(language) != "en" && englishOnlyFeatures.Contains(feature.ToLower());
		}

		public bool IsSettingLanguageRestricted(string setting, string language)
		{
			return BaseLanguage(language) != "en" && englishOnlySettings.Contains(setting.ToLower());
		}

		private static string BaseLanguage(string language)
		{
			return language.Split('-')[0].ToLower();
		}
	}
}
