using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Jalnetro.ReadAndWrite.Licensing;

namespace Jalnetro.AppBar.Wpf.Settings
{
	public static class DateTimeEx
	{
		/// <summary>
		/// A date as the exam settings file writes it ("2026-05-01T09:00:00"); null when it is not one.
		/// </summary>
		public static DateTime? ParseAsUniversalDateFormat(string value)
		{
			DateTime date;
			return DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out date) ? date : (DateTime?)null;
		}
	}

	public static class UpdateIniFile
	{
		/// <summary>
		/// Whether Update.ini beside the program names a Workplace product ("Product=...Workplace...").
		/// </summary>
		public static bool IsWorkplaceProduct()
		{
			return File.Exists(Licence.UpdateIniPath)
				&& File.ReadAllLines(Licence.UpdateIniPath).Any(l => l.Trim().StartsWith("Product=", StringComparison.OrdinalIgnoreCase) && l.IndexOf("Workplace", StringComparison.OrdinalIgnoreCase) >= 0);
		}
	}
}
