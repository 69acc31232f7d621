using System.Drawing;
using System.Windows.Forms;

namespace Mind_Mapping.Property_Controller
{
	/// <summary>
	/// A dialog that holds one control, with OK and Cancel. It stays above the note windows,
	/// which may be pinned on top.
	/// </summary>
	internal class PropertyDialog : Form
	{
		internal PropertyDialog(string text, Control content)
		{
			Text = text;
			TopMost = true;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(480, 320);

			Button okButton = new Button();
			okButton.Name = "m_okButton";
			okButton.Text = "OK";
			okButton.DialogResult = DialogResult.OK;
			Button cancelButton = new Button();
			cancelButton.Text = "Cancel";
			cancelButton.DialogResult = DialogResult.Cancel;
			FlowLayoutPanel buttons = new FlowLayoutPanel();
			buttons.FlowDirection = FlowDirection.RightToLeft;
			buttons.Dock = DockStyle.Bottom;
			buttons.AutoSize = true;
			buttons.Controls.Add(cancelButton);
			buttons.Controls.Add(okButton);

			content.Dock = DockStyle.Fill;
			Controls.Add(content);
			Controls.Add(buttons);
			AcceptButton = okButton;
			CancelButton = cancelButton;
		}
	}
}
