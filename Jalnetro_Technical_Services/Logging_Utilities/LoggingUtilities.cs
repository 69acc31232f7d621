using Jalnetro_Technical_Services.Resource_Utilities;

namespace Jalnetro_Technical_Services.Logging_Utilities
{
	public class LoggingUtilities
	{
		/// <summary>
		/// Logs the string table entry for the key, formatted with the arguments.
		/// </summary>
		public static void LogMessageFromStringTable(string key, params object[] arguments)
		{
			EventLogger.Instance.LogMessage(string.Format(ResourceLoader.LoadString(key), arguments));
		}
	}
}
