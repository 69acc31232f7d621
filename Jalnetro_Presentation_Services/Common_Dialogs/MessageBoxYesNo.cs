using System.Windows.Forms;

namespace Jalnetro_Presentation_Services.Common_Dialogs
{
	/// <summary>
	/// A question for the user, answered Yes or No.
	/// </summary>
	public class MessageBoxYesNo
	{
		public string MessageText { get; set; }

		public string WindowTitle { get; set; }

		public DialogResult ShowDialog()
		{
			return MessageBox.Show(MessageText, WindowTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
		}
	}
}
