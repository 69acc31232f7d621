using System.Windows.Forms;

namespace RW8
{
	/// <summary>
	/// Shows how far a download of prediction files has got (0 to 100).
	/// </summary>
	public class ProgressDialog : Form
	{
		private readonly ProgressBar progressBar = new ProgressBar();

		public ProgressDialog()
		{
			Text = ApplicationSettings.Instance.ApplicationTitle;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new System.Drawing.Size(300, 40);
			progressBar.SetBounds(10, 10, 280, 20);
			Controls.Add(progressBar);
		}

		public int ProgressValue
		{
			get { return progressBar.Value; }
			set { progressBar.Value = value; }
		}
	}
}
