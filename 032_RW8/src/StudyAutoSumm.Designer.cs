namespace RW8
{
    partial class StudyAutoSumm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StudyAutoSumm));
            this.butOK = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.cboPercent = new System.Windows.Forms.ComboBox();
            this.lblPercent = new System.Windows.Forms.Label();
            this.grpLengthOfSumm = new System.Windows.Forms.GroupBox();
            this.grpLengthOfSumm.SuspendLayout();
            this.SuspendLayout();
            // 
            // butOK
            // 
            this.butOK.BackColor = System.Drawing.SystemColors.Control;
            this.butOK.Location = new System.Drawing.Point(12, 96);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(75, 22);
            this.butOK.TabIndex = 2;
            this.butOK.Text = "OK";
            this.butOK.UseVisualStyleBackColor = false;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // butCancel
            // 
            this.butCancel.BackColor = System.Drawing.SystemColors.Control;
            this.butCancel.Location = new System.Drawing.Point(93, 96);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(75, 22);
            this.butCancel.TabIndex = 3;
            this.butCancel.Text = "Cancel";
            this.butCancel.UseVisualStyleBackColor = false;
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // cboPercent
            // 
            this.cboPercent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPercent.FormattingEnabled = true;
            this.cboPercent.Items.AddRange(new object[] {
            "10%",
            "25%",
            "50%",
            "75%"});
            this.cboPercent.Location = new System.Drawing.Point(15, 40);
            this.cboPercent.Name = "cboPercent";
            this.cboPercent.Size = new System.Drawing.Size(121, 21);
            this.cboPercent.TabIndex = 1;
            // 
            // lblPercent
            // 
            this.lblPercent.AutoSize = true;
            this.lblPercent.Location = new System.Drawing.Point(12, 21);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new System.Drawing.Size(92, 13);
            this.lblPercent.TabIndex = 0;
            this.lblPercent.Text = "P&ercent of original";
            // 
            // grpLengthOfSumm
            // 
            this.grpLengthOfSumm.Controls.Add(this.lblPercent);
            this.grpLengthOfSumm.Controls.Add(this.cboPercent);
            this.grpLengthOfSumm.Location = new System.Drawing.Point(12, 12);
            this.grpLengthOfSumm.Name = "grpLengthOfSumm";
            this.grpLengthOfSumm.Size = new System.Drawing.Size(156, 78);
            this.grpLengthOfSumm.TabIndex = 4;
            this.grpLengthOfSumm.TabStop = false;
            this.grpLengthOfSumm.Text = "Length of summary";
            // 
            // StudyAutoSumm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(251)))));
            this.ClientSize = new System.Drawing.Size(181, 127);
            this.Controls.Add(this.grpLengthOfSumm);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOK);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(232, 159);
            this.MinimizeBox = false;
            this.Name = "StudyAutoSumm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Summary Option";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StudyAutoSumm_FormClosing);
            this.grpLengthOfSumm.ResumeLayout(false);
            this.grpLengthOfSumm.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.ComboBox cboPercent;
        private System.Windows.Forms.Label lblPercent;
        private System.Windows.Forms.GroupBox grpLengthOfSumm;
    }
}
