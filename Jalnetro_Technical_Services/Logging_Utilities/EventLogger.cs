using System;

namespace Jalnetro_Technical_Services.Logging_Utilities
{
	/// <summary>
	/// Writes errors and messages to the process's error output.
	/// </summary>
	public class EventLogger
	{
		private static EventLogger m_instance = new EventLogger();

		public static EventLogger Instance
		{
			get { return m_instance; }
		}

		/// <summary>
		/// Logs an exception that was caught where an outside call entered the program.
		/// </summary>
		public void LogEntryPointError(Exception exception)
		{
			LogMessage(exception.ToString());
		}

		public void LogMessage(string message)
		{
			Console.Error.WriteLine("{0:s} {1}", DateTime.Now, message);
		}
	}
}
