using System;
using System.Windows.Forms;

namespace RW8.Homophones
{
	/// <summary>
	/// The homophones window: a word typed in shows its meaning from the loaded homophone list.
	/// </summary>
	public class HomophonesForm : Form
	{
		private readonly TextBox wordBox = new TextBox { Dock = DockStyle.Top };
		private readonly Label meaningLabel = new Label { Dock = DockStyle.Fill };

		public HomophonesForm()
		{
			Text = "Homophones";
			Width = 320;
			Height = 160;
			Controls.Add(meaningLabel);
			Controls.Add(wordBox);
			wordBox.TextChanged += WordBox_TextChanged;
		}

		private void WordBox_TextChanged(object sender, EventArgs e)
		{
			string word = wordBox.Text.Trim();
			meaningLabel.Text = Homophones.Instance.isHomophone(word) ? Homophones.Instance.GetHomophoneMeaning(word) : string.Empty;
		}
	}
}
