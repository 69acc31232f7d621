using System;
using System.Diagnostics;

namespace Jalnetro.ReadAndWrite.CheckIt
{
	/// <summary>
	/// CheckIt's spell checking runs in a server process of its own.
	/// </summary>
	public static class CheckIt
	{
		/// <summary>
		/// The spelling server's process name (the server itself is not in the repository).
		/// </summary>
		private const string SpellingServerProcessName = "CheckItSpellingServer";

		/// <summary>
		/// Ends every spelling server process left running, e.g. by a toolbar that stopped abruptly.
		/// </summary>
		public static void KillSpellingServerProcesses()
		{
			foreach (Process process in Process.GetProcessesByName(SpellingServerProcessName))
			{
				try
				{
					process.Kill();
				}
				catch (Exception ex)
				{
					Trace.WriteLine("Error in method: " + ex.ToString());
				}
			}
		}
	}
}
