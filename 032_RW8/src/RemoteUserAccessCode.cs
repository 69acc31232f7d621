/*
 * Asks the user for a Home User Access Code in a masked box and, on Login, checks it against the
 * serial number through the Activation class. If the code is valid and differs from the code
 * already stored on the client, it is written to the client. Login closes the form with
 * DialogResult.Yes only when that write succeeds; otherwise a message explains the failure and the
 * form stays open. Exit closes the form with Cancel.
 */
namespace RW8
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Jalnetro.Licensing;

    /// <summary>
    /// Summary description for RemoteUserAccessCode.
    /// </summary>
    public class RemoteUserAccessCode : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared Activation instance from GetInstance; it supplies the serial number and writes
        /// the accepted code.
        /// </summary>
        private Jalnetro.ReadAndWrite.Licensing.Activation activ;
        private System.Windows.Forms.Button butLogin;
        private System.Windows.Forms.Button butExit;
        private System.Windows.Forms.Label lblInstructAccessCode;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.MaskedTextBox mskAccessCode;
        private System.Windows.Forms.Label lblAccessCode;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Constructor
        /// </summary>
        public RemoteUserAccessCode()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            activ = Jalnetro.ReadAndWrite.Licensing.Activation.GetInstance();

            if (SystemInformation.HighContrast)
            {
                if (SystemColors.Control.ToArgb() == Color.Black.ToArgb())
                {
                    this.BackColor = SystemColors.Control;
                    this.ForeColor = SystemColors.ControlText;
                }
            }
        }

        /// <summary>
        /// Updates the access code and also saves it to the INI file.
        /// </summary>
        /// <returns></returns>
        private bool UpdateAccessCode()
        {
            // Stays false on every path except a successful write, so callers can treat true as
            // saved.
            bool bOK = false;

            try
            {
                string sAccessCode = "";
                bool bHasExpired = false;

                // The mask aaaaa-aaaaa-aaaaa holds 15 alphanumeric characters, and its dashes are
                // removed before checking, so ABCDE-FGHIJ-KLMNO becomes ABCDEFGHIJKLMNO.
                sAccessCode = mskAccessCode.Text.Replace("-", "");

                // The code must be valid for the serial number read from the register INI;
                // otherwise the invalid-code branch below runs.
                if(Jalnetro.ReadAndWrite.Licensing.Activation.RemoteUserAccess_IsCodeValid(activ.GetSerialNumberFromRegisterINI(), sAccessCode))
                { 
                    // The code is written only when it differs, ignoring case, from the code
                    // already stored on the client. Entering the stored code again goes to the
                    // expired-code message and returns false.
                    if(Jalnetro.ReadAndWrite.Licensing.Activation.RemoteUserAccess_GetCodeOnClient(out bHasExpired).ToLower() != sAccessCode.ToLower())
                    {
                        // The result of the write becomes the method's result; a failed write also
                        // shows a support message.
                        bOK = activ.RemoteUserAccess_WriteCodeToClient(sAccessCode);
                        if(bOK == false)
                        {
                            Jalnetro_Presentation_Services.Common_Dialogs.MessageBoxDialog dlgMessage = new Jalnetro_Presentation_Services.Common_Dialogs.MessageBoxDialog();
                            dlgMessage.MessageText = "The Home User Access Code has failed to be written out.\nPlease contact www.vendor-support.example for technical support.";
                            dlgMessage.WindowTitle = "Home User Access Login";
                            dlgMessage.ShowDialog();
                        }
                    }
                    else
                    { 
                        Jalnetro_Presentation_Services.Common_Dialogs.MessageBoxDialog dlgMessage = new Jalnetro_Presentation_Services.Common_Dialogs.MessageBoxDialog();
                        dlgMessage.MessageText = "The Home User Access Code entered has expired.\nPlease enter a different Home User Access Code.";
                        dlgMessage.WindowTitle = "Home User Access Login";
                        dlgMessage.ShowDialog();
                        bOK = false;
                    }
                }
                else
                {
                    Jalnetro_Presentation_Services.Common_Dialogs.MessageBoxDialog dlgMessage = new Jalnetro_Presentation_Services.Common_Dialogs.MessageBoxDialog();
                    dlgMessage.MessageText = "Please enter a valid Home User Access Code.";
                    dlgMessage.WindowTitle = "Home User Access Login";
                    // Opened with Show rather than ShowDialog, so the method returns false without
                    // waiting for this message to close.
                    dlgMessage.Show();
                    bOK = false;
                }
            }
            catch( Exception err)
            {
                // Any exception from the activation calls is traced and reported as failure.
                System.Diagnostics.Trace.WriteLine("Error in method: " + err.ToString());
                bOK = false;
            }
            return bOK;
        }

        /// <summary>
        /// Fires when the OK button is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void butLogin_Click(object sender, System.EventArgs e)
        {
            try
            {
                // On failure, UpdateAccessCode has already shown its message, and the form stays
                // open for another attempt.
                if(UpdateAccessCode() == true)
                {
                    Jalnetro_Presentation_Services.Common_Dialogs.MessageBoxDialog dlgMessage = new Jalnetro_Presentation_Services.Common_Dialogs.MessageBoxDialog();
                    dlgMessage.MessageText = "Home User Access login was successful.";
                    dlgMessage.WindowTitle = "Home User Access Login";
                    dlgMessage.ShowDialog();
                    // Success returns Yes rather than OK, so the caller must test for Yes.
                    this.DialogResult = System.Windows.Forms.DialogResult.Yes;
                    this.Close();
                }
            }
            catch(Exception err)
            {
                System.Diagnostics.Trace.WriteLine("Error in method: " + err.ToString());
            }
        }

        /// <summary>
        /// Fires when the Exit button is clicked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void butExit_Click(object sender, System.EventArgs e)
        {
            // Exit closes the form with Cancel and saves nothing.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.butLogin = new System.Windows.Forms.Button();
            this.butExit = new System.Windows.Forms.Button();
            this.lblInstructAccessCode = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.mskAccessCode = new System.Windows.Forms.MaskedTextBox();
            this.lblAccessCode = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // butLogin
            // 
            this.butLogin.BackColor = System.Drawing.SystemColors.Control;
            this.butLogin.Location = new System.Drawing.Point(83, 105);
            this.butLogin.Name = "butLogin";
            this.butLogin.Size = new System.Drawing.Size(75, 23);
            this.butLogin.TabIndex = 4;
            this.butLogin.Text = "&Login";
            this.butLogin.UseVisualStyleBackColor = false;
            this.butLogin.Click += new System.EventHandler(this.butLogin_Click);
            // 
            // butExit
            // 
            this.butExit.BackColor = System.Drawing.SystemColors.Control;
            this.butExit.Location = new System.Drawing.Point(164, 105);
            this.butExit.Name = "butExit";
            this.butExit.Size = new System.Drawing.Size(75, 23);
            this.butExit.TabIndex = 5;
            this.butExit.Text = "&Exit";
            this.butExit.UseVisualStyleBackColor = false;
            this.butExit.Click += new System.EventHandler(this.butExit_Click);
            // 
            // lblInstructAccessCode
            // 
            this.lblInstructAccessCode.AutoSize = true;
            this.lblInstructAccessCode.Location = new System.Drawing.Point(12, 9);
            this.lblInstructAccessCode.Name = "lblInstructAccessCode";
            this.lblInstructAccessCode.Size = new System.Drawing.Size(189, 13);
            this.lblInstructAccessCode.TabIndex = 1;
            this.lblInstructAccessCode.Text = "Please enter your Access Code below:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.mskAccessCode);
            this.groupBox1.Controls.Add(this.lblAccessCode);
            this.groupBox1.Location = new System.Drawing.Point(13, 25);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(226, 74);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            // 
            // mskAccessCode
            // 
            this.mskAccessCode.AsciiOnly = true;
            this.mskAccessCode.Location = new System.Drawing.Point(9, 32);
            this.mskAccessCode.Mask = "aaaaa-aaaaa-aaaaa";
            this.mskAccessCode.Name = "mskAccessCode";
            this.mskAccessCode.Size = new System.Drawing.Size(115, 20);
            this.mskAccessCode.TabIndex = 3;
            // 
            // lblAccessCode
            // 
            this.lblAccessCode.AutoSize = true;
            this.lblAccessCode.Location = new System.Drawing.Point(6, 16);
            this.lblAccessCode.Name = "lblAccessCode";
            this.lblAccessCode.Size = new System.Drawing.Size(70, 13);
            this.lblAccessCode.TabIndex = 2;
            this.lblAccessCode.Text = "Access &Code";
            // 
            // RemoteUserAccessCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(251)))));
            this.ClientSize = new System.Drawing.Size(251, 132);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblInstructAccessCode);
            this.Controls.Add(this.butExit);
            this.Controls.Add(this.butLogin);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RemoteUserAccessCode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Home User Access Code Login";
            this.TopMost = true;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
