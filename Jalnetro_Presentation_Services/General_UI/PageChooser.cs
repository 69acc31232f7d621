using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Jalnetro_Presentation_Services.General_UI
{
	/// <summary>
	/// Asks which pages of a multi-page file to use: a first and a last page, from 1 to the page count.
	/// </summary>
	public class PageChooser : Form
	{
		private readonly NumericUpDown firstPage = new NumericUpDown();
		private readonly NumericUpDown lastPage = new NumericUpDown();

		public PageChooser(int pageCount, string fileName)
		{
			Text = "Choose pages";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(300, 120);

			Label file = new Label { Text = Path.GetFileName(fileName) + " has " + pageCount + " pages.", Location = new Point(12, 12), AutoSize = true };
			Label from = new Label { Text = "From page", Location = new Point(12, 44), AutoSize = true };
			Label to = new Label { Text = "to", Location = new Point(160, 44), AutoSize = true };
			firstPage.SetBounds(90, 40, 60, 20);
			lastPage.SetBounds(190, 40, 60, 20);
			firstPage.Minimum = lastPage.Minimum = 1;
			firstPage.Maximum = lastPage.Maximum = pageCount;
			firstPage.Value = 1;
			lastPage.Value = pageCount;
			firstPage.ValueChanged += (s, e) => lastPage.Value = Math.Max(lastPage.Value, firstPage.Value);
			lastPage.ValueChanged += (s, e) => firstPage.Value = Math.Min(firstPage.Value, lastPage.Value);

			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(132, 84) };
			Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(213, 84) };
			AcceptButton = ok;
			CancelButton = cancel;
			Controls.AddRange(new Control[] { file, from, firstPage, to, lastPage, ok, cancel });
		}

		/// <summary>
		/// The pages chosen, numbered from 1; both are 0 when the user cancels.
		/// </summary>
		public DialogResult ShowDialog(IWin32Window owner, out int startPage, out int endPage)
		{
			DialogResult result = ShowDialog(owner);
			startPage = result == DialogResult.OK ? (int)firstPage.Value : 0;
			endPage = result == DialogResult.OK ? (int)lastPage.Value : 0;
			return result;
		}
	}
}
