using System.Collections.Generic;

namespace RW8
{
	/// <summary>
	/// The administrator's fact finder sites, by heading (FactFinder.xml in the admin folder).
	/// </summary>
	public class AdminFactFinderSettings
	{
		public static AdminFactFinderSettings Instance { get; set; } = new AdminFactFinderSettings();

		public List<AdminFactFinderHeading> AdminFactFinderHeadings { get; set; } = new List<AdminFactFinderHeading>();
	}

	public class AdminFactFinderHeading
	{
		public string Text { get; set; }

		/// <summary>The icon file's name in the icon set.</summary>
		public string Icon { get; set; }

		public List<AdminFactFinderSite> AdminFactFinderSites { get; set; } = new List<AdminFactFinderSite>();
	}

	/// <summary>
	/// The administrator's unit conversions (Conversions.xml in the admin folder): a heading
	/// (Length) holds the units converted from, each with the units converted to.
	/// </summary>
	public class AdminConversions
	{
		public static AdminConversions Instance { get; set; } = new AdminConversions();

		public List<AdminConversionHeading> AdminConversionHeadings { get; set; } = new List<AdminConversionHeading>();
	}

	public class AdminConversionHeading
	{
		public string MenuText { get; set; }

		public List<AdminConversionFrom> AdminConversionFroms { get; set; } = new List<AdminConversionFrom>();
	}

	public class AdminConversionFrom
	{
		public string MenuText { get; set; }

		public List<AdminConversionTo> AdminConversionTos { get; set; } = new List<AdminConversionTo>();
	}

	public class AdminConversionTo
	{
		public string MenuText { get; set; }

		/// <summary>What a value in the from unit is multiplied by (temperatures are converted apart).</summary>
		public double Multiplier { get; set; }
	}

	/// <summary>
	/// The words the administrator prohibits (ProhibitedWords.xml in the admin folder).
	/// </summary>
	public class AdminProhibitSettings
	{
		public static AdminProhibitSettings Instance { get; set; } = new AdminProhibitSettings();

		public List<string> ProhibitedWords { get; set; } = new List<string>();
	}
}
