/*
 * Shows a borderless, screen-centred splash window. Its FloralWhite background is also the
 * TransparencyKey, so only the pictures remain visible. The constructor hides pctABBYY unless the
 * licence is gold or dys. The Load handler reads a product title from an INI file and shows
 * picStandard for a standard licence or picGold otherwise. The 2500 ms timer that closes the form
 * starts only when IsStandardBuild is called. Every method catches its own exceptions and writes
 * them to Trace.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;
using Jalnetro.ReadAndWrite.Licensing;
using Jalnetro_Presentation_Services;
using Analytics;
using Microsoft.Win32;

using System.Diagnostics;


namespace RW8
{
	public class SplashScreen : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox picStandard;
		private System.Windows.Forms.PictureBox pctABBYY;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Win32 INI reader: fills retVal with up to size characters of the value, or with def when
		/// the section or key is missing.
		/// </summary>
		[DllImport("kernel32", EntryPoint="GetPrivateProfileString")]
		private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        private System.Windows.Forms.Label label1;
        /// <summary>
        /// SynchronizingObject is this form, so Elapsed runs on the UI thread, where Close may be
        /// called.
        /// </summary>
        private System.Timers.Timer tmrLoading;
        private System.Windows.Forms.PictureBox picGold;
        private System.Windows.Forms.Panel panel1;

		public SplashScreen()
		{
			///
			/// Required for Windows Form Designer support
			/// 
            try
            {
                InitializeComponent();
                // Any type other than gold or dys forces the picture hidden.
                if (Licence.GetInstance().Type != Licence.LicenceType.gold && Licence.GetInstance().Type != Licence.LicenceType.dys)
                {
                    pctABBYY.Visible = false;
                }


                ImageUtilities imageUtilities = new ImageUtilities();
                imageUtilities.PutIconOnForm(this, "rwgold.ico", Application.StartupPath, ApplicationSettings.Instance.AppBar.ToolbarIconSet);
            }
            catch (Exception ex)
            {
                // The exception is only traced, so the form keeps whatever state it reached.
                Trace.WriteLine("Error in method: " + ex.ToString());
            }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				// Designer components are released only on explicit disposal; base.Dispose runs in
				// both cases.
				if( disposing )
				{
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch(Exception ex)
			{
				Trace.WriteLine("Error in method: " + ex.ToString());
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashScreen));
            this.picStandard = new System.Windows.Forms.PictureBox();
            this.pctABBYY = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tmrLoading = new System.Timers.Timer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.picGold = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picStandard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctABBYY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tmrLoading)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGold)).BeginInit();
            this.SuspendLayout();
            // 
            // picStandard
            // 
            this.picStandard.Image = ((System.Drawing.Image)(resources.GetObject("picStandard.Image")));
            this.picStandard.Location = new System.Drawing.Point(-1, -1);
            this.picStandard.Name = "picStandard";
            this.picStandard.Size = new System.Drawing.Size(408, 265);
            this.picStandard.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picStandard.TabIndex = 13;
            this.picStandard.TabStop = false;
            this.picStandard.Visible = false;
            // 
            // pctABBYY
            // 
            this.pctABBYY.Image = ((System.Drawing.Image)(resources.GetObject("pctABBYY.Image")));
            this.pctABBYY.Location = new System.Drawing.Point(288, 221);
            this.pctABBYY.Name = "pctABBYY";
            this.pctABBYY.Size = new System.Drawing.Size(57, 30);
            this.pctABBYY.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctABBYY.TabIndex = 12;
            this.pctABBYY.TabStop = false;
            this.pctABBYY.Visible = false;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(8, 160);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(392, 24);
            this.label1.TabIndex = 17;
            this.label1.Text = "Please Wait .... Loading Preferences";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label1.Visible = false;
            // 
            // tmrLoading
            // 
            this.tmrLoading.Interval = 2500D;
            this.tmrLoading.SynchronizingObject = this;
            this.tmrLoading.Elapsed += new System.Timers.ElapsedEventHandler(this.tmrLoading_Elapsed);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.picGold);
            this.panel1.Controls.Add(this.pctABBYY);
            this.panel1.Controls.Add(this.picStandard);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(408, 265);
            this.panel1.TabIndex = 18;
            // 
            // picGold
            // 
            this.picGold.Image = ((System.Drawing.Image)(resources.GetObject("picGold.Image")));
            this.picGold.Location = new System.Drawing.Point(-1, -1);
            this.picGold.Name = "picGold";
            this.picGold.Size = new System.Drawing.Size(408, 265);
            this.picGold.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picGold.TabIndex = 18;
            this.picGold.TabStop = false;
            this.picGold.Visible = false;
            // 
            // SplashScreen
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(8, 19);
            this.BackColor = System.Drawing.Color.FloralWhite;
            this.ClientSize = new System.Drawing.Size(408, 265);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SplashScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SplashScreen";
            this.TransparencyKey = System.Drawing.Color.FloralWhite;
            this.Load += new System.EventHandler(this.SplashScreen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picStandard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctABBYY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tmrLoading)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picGold)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        private void tmrLoading_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
               // The first tick closes the splash.
               this.Close();  
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Error in method: " + ex.ToString());
            }
        }
        private void SplashScreen_Load(object sender, System.EventArgs e)
        {
            try
            {
                StringBuilder sb = new StringBuilder(255);
                string stringToPrint = ApplicationSettings.Instance.ApplicationTitle;
                GetPrivateProfileString("PRODUCTINFO", "ProductTitle", "",
                                   sb, 255, Licence.UpdateIniPath);
                // An empty buffer means the INI gave no title, so the configured application title
                // is kept.
                if (sb.ToString() != "")
                {
                    // Doubling '&' makes Windows Forms text show a literal ampersand rather than a
                    // mnemonic underline.
                    stringToPrint = sb.ToString().Replace("&", "&&");
                }
                else
                {
                    stringToPrint = stringToPrint.Replace("&", "&&");
                }


                // Every non-standard licence gets the gold picture; both start hidden in the
                // designer.
                if (Licence.GetInstance().Type == Licence.LicenceType.standard)
                {
                    picStandard.Visible = true;
                }
                else
                {
                    picGold.Visible = true;

                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Error in method: " + ex.ToString());
            }
        }

        /// <summary>
        /// Starts the close timer and hides pctABBYY regardless of licence.
        /// </summary>
        public void IsStandardBuild()
        {
            try
            {
                tmrLoading.Enabled = true;
                pctABBYY.Visible = false;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Error in method: " + ex.ToString());
            }
        }
	}
}
