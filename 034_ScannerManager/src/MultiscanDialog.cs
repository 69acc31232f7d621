/*
 * Runs a multipage scanning dialog that raises ScanFileEvent when the user clicks Scan (prompt
 * mode) or when a one-second countdown runs out (countdown mode). ShowDialog reads the multipage
 * setting to pick the mode, fills the tick label and start box from the countdown setting, and
 * runs the modal loop. After the loop ends it sets Stopped and disposes the timer. The
 * Pause/Resume button flips the Paused flag that timer1_Tick checks, and on resume it checks the
 * typed start number and saves it to settings. The always-on-top checkbox and the MultiDocTopMost
 * setting are kept in step.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

using Jalnetro_Presentation_Services;

	namespace ScannerManager
	{
	/// <summary>
		/// Summary description for MultiscanDialog.
		/// </summary>
	public class MultiscanDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox CountdownGroup;
		private System.Windows.Forms.Label CountdownexplainationLabel;
		private System.Windows.Forms.TextBox CountDownBox;
		private System.Windows.Forms.Button CountdownPause;
		private System.Windows.Forms.Label CountdownTickLabel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox PromptGroup;
		private System.Windows.Forms.Label PromptLabel;
		private System.Windows.Forms.Button PromptScan;
		private System.Windows.Forms.Button CountdownFinished;
		private System.Windows.Forms.Button PromptFinished;
		private System.Windows.Forms.Button Cancel;
		private System.Windows.Forms.Timer timer1;
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.CheckBox chkMultiScanDoc;
		private System.Windows.Forms.GroupBox groupBox1;
		public delegate void ScanFile();
		public event ScanFile ScanFileEvent;
		private int TickCounter;
		private bool Paused;
		private bool Stopped;


		public MultiscanDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The form's colours change only when high contrast is on and the system control
			// colour is black. The system colours then replace the light back colour and black
			// fore colour set by the designer.
			if (SystemInformation.HighContrast == true)
			{
				if (SystemColors.Control.ToArgb() == Color.Black.ToArgb())
				{
					this.BackColor = SystemColors.Control;
					this.ForeColor = SystemColors.ControlText;
				}
			}


			ImageUtilities IU = new ImageUtilities();
			
			// The icon is loaded from StartupPath\iconsets\<ToolbarIconSet>\.
			IU.PutIconOnForm(this, "Scan24.ico",
				System.Windows.Forms.Application.StartupPath + @"\iconsets\" + ApplicationSettings.Instance.AppBar.ToolbarIconSet + @"\",
				ApplicationSettings.Instance.AppBar.ToolbarIconSet);

			
			// Setting Checked to true fires chkMultiScanDoc_CheckedChanged, which writes the same
			// value back. When the setting is false no event fires, so the next line is still
			// needed to clear the designer's TopMost = true.
			chkMultiScanDoc.Checked = ApplicationSettings.Instance.Scanning.MultiDocTopMost;
			TopMost = ApplicationSettings.Instance.Scanning.MultiDocTopMost;
		}

		private void Scan_Click(object sender, System.EventArgs e)
		{
			// Pending UI messages are handled before the subscribers to ScanFileEvent start the
			// scan.
			Application.DoEvents();
			ScanFileEvent.Invoke();


		}

		private void CountdownPause_Click(object sender, System.EventArgs e)
		{
			// When Paused is true the button acts as Resume, and the start number must pass the
			// check before counting restarts.
			if(Paused==true) //start it
			{
				if (CountDownBox.Text != "")
				{
					int startNumber;
					// Only whole numbers above 5 are accepted. For example, "5" is rejected and
					// "12" is saved. The two-character limit and the KeyPress filter keep the
					// range at 6 to 99.
					if (!int.TryParse(CountDownBox.Text, out startNumber) || startNumber <= 5)
					{
						System.Windows.Forms.MessageBox.Show("Please enter a countdown number greater than 5.", "Invalid countdown number", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						CountDownBox.Focus();
						return;
					}
					else
					{
						ApplicationSettings.Instance.Scanning.countdown= startNumber;
					}
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("Please enter a countdown number greater than 5.", "Invalid countdown number", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					CountDownBox.Focus();
					return;
				}
				Paused=false;


				CountdownPause.Text = "&Pause";
				toolTip1.SetToolTip(CountdownPause, "Pause Multipage Scanning");
				// The counter is reloaded from the label, so counting resumes from the remaining
				// count shown. A new start number takes effect only after the counter next reaches
				// zero.
				TickCounter = int.Parse(CountdownTickLabel.Text);
				CountDownBox.Enabled=false;


			}

			else
			{
				Paused=true;

				CountdownPause.Text = "&Resume";
				CountDownBox.Enabled=true;
				toolTip1.SetToolTip(CountdownPause, "Resume Multipage Scanning");

			}
		}

		private void textBox1_TextChanged(object sender, System.EventArgs e)
		{
		}

		public void DisableScanButton (bool enabled)
		{
			PromptScan.Enabled = enabled;
		}
		public DialogResult ShowDialog()
		{
			CountdownTickLabel.Text = ApplicationSettings.Instance.Scanning.countdown.ToString();
			CountDownBox.Text = ApplicationSettings.Instance.Scanning.countdown.ToString();
			// If the setting matches neither mode string, both groups stay enabled and no timer is
			// started.
			if (ApplicationSettings.Instance.Scanning.multipage == "MultiPagePrompt")
			{
				EnableForPrompt();
			}
			else if (ApplicationSettings.Instance.Scanning.multipage == "MultiPageCountdown" )
			{ 
                EnableForCountDown();
				DoCountDown();
			}
			DialogResult d = base.ShowDialog();
			// Stopped is set only after the modal loop returns, that is, after Finished (OK),
			// Cancel or closing the window.
			Stopped = true;
			if (timer1 != null)
			{
				timer1.Stop();
				timer1.Dispose();
				timer1 = null;
				GC.Collect();
				GC.WaitForPendingFinalizers();
			}

			return d;

		}

		private void EnableForCountDown()
		{
			PromptFinished.Enabled=false;
			PromptGroup.Enabled=false;
			PromptScan.Enabled=false;
		
		}

		private void EnableForPrompt()
		{
			CountDownBox.Enabled=false;
			CountdownexplainationLabel.Enabled=false;
			CountdownFinished.Enabled=false;
			CountdownPause.Enabled=false;
		}

		private void DoCountDown()
		{
			// A new Timer replaces the one created by the designer. It ticks every 1000 ms on the
			// UI thread.
			timer1 = new Timer();
			timer1.Interval=1000;
			timer1.Tick +=new EventHandler(timer1_Tick);

			TickCounter = ApplicationSettings.Instance.Scanning.countdown;
			timer1.Start();
		}

		/// <summary>
		/// Trace with countdown 10: ticks 1 to 10 lower the counter from 10 to 0. Tick 11 resets it
		/// to 10 and raises ScanFileEvent, so scans come every countdown + 1 seconds.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			if(Paused==false || Stopped == true)
			{
				if(TickCounter >0)
				{
					TickCounter --;
					Trace.WriteLine ("Tick is "+TickCounter.ToString());
					
				}
				else 
				{
					Trace.WriteLine ("Resetting counter");
					TickCounter = ApplicationSettings.Instance.Scanning.countdown;
					ScanFileEvent.Invoke();
				}
				SetTickLabel();
			}
			else
			{
				Trace.WriteLine ("Countdown tick ignored, paused");
			}

			
			Application.DoEvents();
		}
		private void SetTickLabel()
		{
			CountdownTickLabel.Text = TickCounter.ToString();
		}

		private void CountDownBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// While counting runs every key is swallowed. When paused, control keys such as
			// Backspace pass and any other non-digit is rejected.
			if(Paused==false)
			{
				e.Handled = true;
				return;
			}
			if (Char.IsControl(e.KeyChar)) 
			{
				e.Handled = false;
				return;
			}
			if (!Char.IsDigit(e.KeyChar)) 
			{
				e.Handled = true;
				return;
			
			}
		}
		/// <summary>
		/// Passing true stops the timer and resets the counter to the saved start number, so the
		/// next resume begins a full countdown. Passing false clears Paused and restarts the timer.
		/// Both need timer1, which ShowDialog sets to null once the dialog closes.
		/// </summary>
		public void PauseCountdown(bool Start)
		{
			if(Start)
			{
				Paused=true;
				TickCounter = ApplicationSettings.Instance.Scanning.countdown;
				timer1.Stop();

			}

			else
			{
				Paused=false;
				timer1.Start();
			}

		}

		private void CountDownBox_Leave(object sender, System.EventArgs e)
		{
		
		}

		private void chkMultiScanDoc_CheckedChanged(object sender, System.EventArgs e)
		{
			// The setting and TopMost both follow the checkbox, so the choice applies to later
			// dialogs too.
			if(((CheckBox)sender).Checked==true)
			{
				ApplicationSettings.Instance.Scanning.MultiDocTopMost =true;
				TopMost=true;
			}
			else
			{
				ApplicationSettings.Instance.Scanning.MultiDocTopMost =false;
				TopMost=false;
			
			}
		}



		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiscanDialog));
			this.CountdownGroup = new System.Windows.Forms.GroupBox();
			this.CountdownFinished = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.CountdownTickLabel = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.CountDownBox = new System.Windows.Forms.TextBox();
			this.CountdownPause = new System.Windows.Forms.Button();
			this.CountdownexplainationLabel = new System.Windows.Forms.Label();
			this.PromptGroup = new System.Windows.Forms.GroupBox();
			this.PromptFinished = new System.Windows.Forms.Button();
			this.PromptScan = new System.Windows.Forms.Button();
			this.PromptLabel = new System.Windows.Forms.Label();
			this.Cancel = new System.Windows.Forms.Button();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.chkMultiScanDoc = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.CountdownGroup.SuspendLayout();
			this.PromptGroup.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// CountdownGroup
			// 
			this.CountdownGroup.Controls.Add(this.CountdownFinished);
			this.CountdownGroup.Controls.Add(this.label3);
			this.CountdownGroup.Controls.Add(this.CountdownTickLabel);
			this.CountdownGroup.Controls.Add(this.label1);
			this.CountdownGroup.Controls.Add(this.CountDownBox);
			this.CountdownGroup.Controls.Add(this.CountdownPause);
			this.CountdownGroup.Location = new System.Drawing.Point(13, 12);
			this.CountdownGroup.Name = "CountdownGroup";
			this.CountdownGroup.Size = new System.Drawing.Size(294, 111);
			this.CountdownGroup.TabIndex = 0;
			this.CountdownGroup.TabStop = false;
			this.CountdownGroup.Text = "Countdown Multipage Scanning";
			// 
			// CountdownFinished
			// 
			this.CountdownFinished.BackColor = System.Drawing.SystemColors.Control;
			this.CountdownFinished.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.CountdownFinished.Location = new System.Drawing.Point(166, 67);
			this.CountdownFinished.Name = "CountdownFinished";
			this.CountdownFinished.Size = new System.Drawing.Size(112, 27);
			this.CountdownFinished.TabIndex = 6;
			this.CountdownFinished.Text = "&Finished Scanning";
			this.toolTip1.SetToolTip(this.CountdownFinished, " Finished Multipage Scanning ");
			this.CountdownFinished.UseVisualStyleBackColor = false;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(184, 27);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(69, 13);
			this.label3.TabIndex = 3;
			this.label3.Text = "Scanning in :";
			// 
			// CountdownTickLabel
			// 
			this.CountdownTickLabel.AutoSize = true;
			this.CountdownTickLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CountdownTickLabel.ForeColor = System.Drawing.Color.Red;
			this.CountdownTickLabel.Location = new System.Drawing.Point(254, 22);
			this.CountdownTickLabel.Name = "CountdownTickLabel";
			this.CountdownTickLabel.Size = new System.Drawing.Size(24, 25);
			this.CountdownTickLabel.TabIndex = 4;
			this.CountdownTickLabel.Text = "5";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(20, 27);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(122, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "&Countdown start number";
			// 
			// CountDownBox
			// 
			this.CountDownBox.Enabled = false;
			this.CountDownBox.Location = new System.Drawing.Point(148, 24);
			this.CountDownBox.MaxLength = 2;
			this.CountDownBox.Name = "CountDownBox";
			this.CountDownBox.Size = new System.Drawing.Size(30, 20);
			this.CountDownBox.TabIndex = 2;
			this.CountDownBox.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
			this.CountDownBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CountDownBox_KeyPress);
			this.CountDownBox.Leave += new System.EventHandler(this.CountDownBox_Leave);
			// 
			// CountdownPause
			// 
			this.CountdownPause.BackColor = System.Drawing.SystemColors.Control;
			this.CountdownPause.Location = new System.Drawing.Point(73, 67);
			this.CountdownPause.Name = "CountdownPause";
			this.CountdownPause.Size = new System.Drawing.Size(87, 27);
			this.CountdownPause.TabIndex = 5;
			this.CountdownPause.Text = "&Pause";
			this.toolTip1.SetToolTip(this.CountdownPause, "Pause Multipage Scanning ");
			this.CountdownPause.UseVisualStyleBackColor = false;
			this.CountdownPause.Click += new System.EventHandler(this.CountdownPause_Click);
			// 
			// CountdownexplainationLabel
			// 
			this.CountdownexplainationLabel.Location = new System.Drawing.Point(434, 9);
			this.CountdownexplainationLabel.Name = "CountdownexplainationLabel";
			this.CountdownexplainationLabel.Size = new System.Drawing.Size(252, 71);
			this.CountdownexplainationLabel.TabIndex = 0;
			this.CountdownexplainationLabel.Text = resources.GetString("CountdownexplainationLabel.Text");
			// 
			// PromptGroup
			// 
			this.PromptGroup.Controls.Add(this.PromptFinished);
			this.PromptGroup.Controls.Add(this.PromptScan);
			this.PromptGroup.Location = new System.Drawing.Point(12, 129);
			this.PromptGroup.Name = "PromptGroup";
			this.PromptGroup.Size = new System.Drawing.Size(295, 77);
			this.PromptGroup.TabIndex = 1;
			this.PromptGroup.TabStop = false;
			this.PromptGroup.Text = "Prompt Multipage Scanning";
			// 
			// PromptFinished
			// 
			this.PromptFinished.BackColor = System.Drawing.SystemColors.Control;
			this.PromptFinished.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.PromptFinished.Location = new System.Drawing.Point(167, 34);
			this.PromptFinished.Name = "PromptFinished";
			this.PromptFinished.Size = new System.Drawing.Size(112, 27);
			this.PromptFinished.TabIndex = 2;
			this.PromptFinished.Text = "Fi&nished Scanning";
			this.toolTip1.SetToolTip(this.PromptFinished, " Finished Multipage Scanning ");
			this.PromptFinished.UseVisualStyleBackColor = false;
			// 
			// PromptScan
			// 
			this.PromptScan.BackColor = System.Drawing.SystemColors.Control;
			this.PromptScan.Location = new System.Drawing.Point(74, 34);
			this.PromptScan.Name = "PromptScan";
			this.PromptScan.Size = new System.Drawing.Size(87, 27);
			this.PromptScan.TabIndex = 1;
			this.PromptScan.Text = "&Scan";
			this.toolTip1.SetToolTip(this.PromptScan, "Click to Scan");
			this.PromptScan.UseVisualStyleBackColor = false;
			this.PromptScan.Click += new System.EventHandler(this.Scan_Click);
			// 
			// PromptLabel
			// 
			this.PromptLabel.Location = new System.Drawing.Point(451, 84);
			this.PromptLabel.Name = "PromptLabel";
			this.PromptLabel.Size = new System.Drawing.Size(252, 71);
			this.PromptLabel.TabIndex = 0;
			this.PromptLabel.Text = resources.GetString("PromptLabel.Text");
			// 
			// Cancel
			// 
			this.Cancel.BackColor = System.Drawing.SystemColors.Control;
			this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel.Location = new System.Drawing.Point(220, 266);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(87, 27);
			this.Cancel.TabIndex = 3;
			this.Cancel.Text = "Cancel";
			this.Cancel.UseVisualStyleBackColor = false;
			// 
			// chkMultiScanDoc
			// 
			this.chkMultiScanDoc.AutoSize = true;
			this.chkMultiScanDoc.Location = new System.Drawing.Point(72, 23);
			this.chkMultiScanDoc.Name = "chkMultiScanDoc";
			this.chkMultiScanDoc.Size = new System.Drawing.Size(92, 17);
			this.chkMultiScanDoc.TabIndex = 2;
			this.chkMultiScanDoc.Text = "&Always on top";
			this.chkMultiScanDoc.UseVisualStyleBackColor = true;
			this.chkMultiScanDoc.CheckedChanged += new System.EventHandler(this.chkMultiScanDoc_CheckedChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.chkMultiScanDoc);
			this.groupBox1.Location = new System.Drawing.Point(14, 212);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(293, 48);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Read&&Write Scanning Windows";
			// 
			// MultiscanDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(251)))));
			this.ClientSize = new System.Drawing.Size(317, 304);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.Cancel);
			this.Controls.Add(this.PromptLabel);
			this.Controls.Add(this.PromptGroup);
			this.Controls.Add(this.CountdownGroup);
			this.Controls.Add(this.CountdownexplainationLabel);
			this.ForeColor = System.Drawing.Color.Black;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MultiscanDialog";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Scan multiple pages";
			this.TopMost = true;
			this.CountdownGroup.ResumeLayout(false);
			this.CountdownGroup.PerformLayout();
			this.PromptGroup.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}







}
