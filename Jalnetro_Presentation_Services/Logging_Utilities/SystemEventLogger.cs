using System;
using System.Threading;
using System.Windows.Forms;
using Jalnetro_Technical_Services.Logging_Utilities;

namespace Jalnetro_Presentation_Services.Logging_Utilities
{
	/// <summary>
	/// Sends the errors that no handler of a program catches to the event logger.
	/// </summary>
	public class SystemEventLogger
	{
		public static void InitialiseSystemEventLogger()
		{
			Application.ThreadException += new ThreadExceptionEventHandler(OnThreadException);
			AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(OnUnhandledException);
		}

		private static void OnThreadException(object sender, ThreadExceptionEventArgs eventArgs)
		{
			EventLogger.Instance.LogEntryPointError(eventArgs.Exception);
		}

		private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs eventArgs)
		{
			EventLogger.Instance.LogEntryPointError((Exception)eventArgs.ExceptionObject);
		}
	}
}
