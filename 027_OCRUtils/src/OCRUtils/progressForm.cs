using System;
using System.Drawing;
using System.Windows.Forms;

namespace OCRUtils
{
	/// <summary>
	/// A small window shown while a conversion runs. Its Cancel button stops the conversion of the
	/// OCR object that owns it.
	/// </summary>
	public class progressForm : Form
	{
		private readonly Form owner;
		private readonly Button cancelButton = new Button();

		public progressForm(Form owner)
		{
			this.owner = owner;
			Text = "Read&Write";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ControlBox = false;
			ShowInTaskbar = false;
			TopMost = true;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(300, 90);
			Label message = new Label { Text = "Converting, please wait...", Location = new Point(12, 16), AutoSize = true };
			cancelButton.Text = "Cancel";
			cancelButton.Location = new Point(213, 56);
			cancelButton.Click += new EventHandler(cancelButton_Click);
			Controls.AddRange(new Control[] { message, cancelButton });
		}

		public void ShowCancelButton(bool show)
		{
			cancelButton.Visible = show;
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			OCR ocr = owner as OCR;
			if (ocr != null)
			{
				ocr.Terminate(true);
			}
		}
	}
}
