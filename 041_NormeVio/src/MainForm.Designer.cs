namespace NormeVio
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.NotifyIcon notifyWindow;
        private System.Windows.Forms.ListView lstVwUpdates;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ImageList imgLst;
        private System.Windows.Forms.ColumnHeader Installed;
        private System.Windows.Forms.ColumnHeader Update;
        private System.Windows.Forms.Button btnCheck;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.notifyWindow = new System.Windows.Forms.NotifyIcon(this.components);
            this.lstVwUpdates = new System.Windows.Forms.ListView();
            this.Installed = new System.Windows.Forms.ColumnHeader();
            this.Update = new System.Windows.Forms.ColumnHeader();
            this.lblStatus = new System.Windows.Forms.Label();
            this.imgLst = new System.Windows.Forms.ImageList(this.components);
            this.btnCheck = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.notifyWindow.Text = "Read&Write Download Manager";
            this.notifyWindow.Visible = true;
            this.notifyWindow.Click += new System.EventHandler(this.notifyWindow_Click);
            this.lstVwUpdates.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.Installed, this.Update });
            this.lstVwUpdates.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstVwUpdates.Location = new System.Drawing.Point(12, 27);
            this.lstVwUpdates.Name = "lstVwUpdates";
            this.lstVwUpdates.Size = new System.Drawing.Size(968, 511);
            this.lstVwUpdates.TabIndex = 0;
            this.lstVwUpdates.UseCompatibleStateImageBehavior = false;
            this.lstVwUpdates.View = System.Windows.Forms.View.Details;
            this.Installed.Text = "Installed";
            this.Installed.Width = 162;
            this.Update.Text = "Update Name";
            this.Update.Width = 669;
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(339, 579);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(0, 38);
            this.lblStatus.TabIndex = 1;
            this.lblStatus.Click += new System.EventHandler(this.label1_Click);
            // 
            // imgLst
            // 
            this.imgLst.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgLst.ImageStream")));
            this.imgLst.TransparentColor = System.Drawing.Color.Transparent;
            this.imgLst.Images.SetKeyName(0, "InstallFail");
            this.imgLst.Images.SetKeyName(1, "installing");
            this.imgLst.Images.SetKeyName(2, "rw");
            this.imgLst.Images.SetKeyName(3, "tick");
            this.imgLst.Images.SetKeyName(4, "Downloading");
            this.btnCheck.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCheck.Location = new System.Drawing.Point(12, 573);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(309, 51);
            this.btnCheck.TabIndex = 2;
            this.btnCheck.Text = "&Check for Updates";
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1003, 657);
            this.Controls.Add(this.btnCheck);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lstVwUpdates);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.Text = "Read&Write Download Manager";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
