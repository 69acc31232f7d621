using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RW8
{
	/// <summary>
	/// A short notice beside the toolbar ("Literacy Toolbar") that fades away after a moment.
	/// Closing it fades it out first unless ForceClose is set.
	/// </summary>
	public class ToolbarFadeForm : Form
	{
		private const int ShowMilliseconds = 2000;
		private const int FadeStepMilliseconds = 50;

		private readonly Label lblMessage = new Label();
		private readonly Timer timer = new Timer();

		public ToolbarFadeForm()
		{
			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.Manual;
			ShowInTaskbar = false;
			TopMost = true;
			Size = new Size(200, 30);
			lblMessage.Dock = DockStyle.Fill;
			lblMessage.TextAlign = ContentAlignment.MiddleCenter;
			Controls.Add(lblMessage);
			timer.Interval = ShowMilliseconds;
			timer.Tick += timer_Tick;
			Shown += delegate { timer.Start(); };
		}

		public bool ForceClose { get; set; }

		public string Message
		{
			get { return lblMessage.Text; }
			set { lblMessage.Text = value; }
		}

		/// <summary>
		/// After the showing time each tick takes a tenth off the opacity; at none it closes.
		/// </summary>
		private void timer_Tick(object sender, EventArgs e)
		{
			timer.Interval = FadeStepMilliseconds;
			Opacity -= 0.1;
			if (Opacity <= 0)
			{
				timer.Stop();
				ForceClose = true;
				Close();
			}
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			if (!ForceClose)
			{
				e.Cancel = true;
				timer.Interval = FadeStepMilliseconds;
				timer.Start();
			}
			base.OnClosing(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				timer.Dispose();
			base.Dispose(disposing);
		}
	}
}
