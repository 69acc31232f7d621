using System.Diagnostics;

namespace Jalnetro_Technical_Services.General
{
	/// <summary>
	/// File and link helpers.
	/// </summary>
	public class FileUtilities
	{
		/// <summary>
		/// Opens a file or a link with the program the system has for its type.
		/// </summary>
		public static void LaunchFileType(string fileName)
		{
			ProcessStartInfo startInfo = new ProcessStartInfo(fileName);
			startInfo.UseShellExecute = true;
			Process.Start(startInfo);
		}

		/// <summary>
		/// Opens a web page in the user's browser (every caller passes waitForExit false).
		/// </summary>
		public static void LaunchHTMLPage(string url, bool waitForExit)
		{
			LaunchFileType(url);
		}
	}
}
