namespace Jalnetro_Application_Services.Activity_Logging
{
	/// <summary>
	/// The session's activity log, whose text ends each line of the user's activity log file.
	/// Nothing in the program records an activity into it, so its text is empty.
	/// </summary>
	public class ActivityLogMain
	{
		private static ActivityLogMain _instance;

		private ActivityLogMain()
		{
		}

		public static ActivityLogMain GetInstance()
		{
			if (_instance == null)
			{
				_instance = new ActivityLogMain();
			}
			return _instance;
		}

		public string GetActivityLog()
		{
			return string.Empty;
		}
	}
}
