using System.Diagnostics;

namespace Analytics
{
	/// <summary>
	/// The older analytics events: a text and a value. No analytics service is called; each event
	/// is written to the trace log.
	/// </summary>
	public static class Analytics
	{
		public enum EventAction
		{
			H,
			success
		}

		public static string AppVersion { get; set; }

		public static void Send(string eventText, int value)
		{
			Trace.WriteLine("Analytics event " + eventText + " value=" + value + " app_version=" + AppVersion);
		}
	}
}
