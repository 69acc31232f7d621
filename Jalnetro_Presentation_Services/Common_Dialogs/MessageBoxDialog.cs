using System.Windows.Forms;

namespace Jalnetro_Presentation_Services.Common_Dialogs
{
	/// <summary>
	/// A message for the user with an OK button.
	/// </summary>
	public class MessageBoxDialog
	{
		public string MessageText { get; set; }

		public string WindowTitle { get; set; }

		public DialogResult ShowDialog()
		{
			return MessageBox.Show(MessageText, WindowTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		public void Show()
		{
			ShowDialog();
		}
	}
}
