using System.Diagnostics;
using System.Windows.Forms;

namespace ErrorHandler
{
	/// <summary>
	/// Reports an error that a part has caught: to the trace log, to the user, or both.
	/// </summary>
	public class ErrorHandler
	{
		/// <summary>
		/// Where names the place that caught the error; Message is what the user reads.
		/// </summary>
		public void ThrowError(string Where, string Message, bool bLog, bool bShowUser)
		{
			if (bLog)
			{
				Trace.WriteLine(Where + ": " + Message);
			}
			if (bShowUser)
			{
				MessageBox.Show(Message, Where, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
