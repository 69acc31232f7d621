/*
 * Shows a modal form that collects a file name, a description and the word text for a new
 * prediction file, and checks them before handing them back to the caller. The caller passes in
 * the existing descriptions and may set sPredictionFileText before showing the form, because the
 * Load handler copies it into the text box. After an OK result, the caller reads sFileName,
 * sFileDescription and sPredictionFileText. The name box lets only typed characters through: its
 * KeyPress handler drops spaces and characters that are unsafe in file names, and the nested
 * CustomTextBox blocks paste and the context menu.
 */
namespace RW8
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using System.IO;
    using System.Collections;
    using Jalnetro.Licensing;
    using Jalnetro_Presentation_Services.Common_Dialogs;

    /// <summary>
    /// Summary description for PredFileNameDialog.
    /// </summary>
    public class PredFileNameDialog : System.Windows.Forms.Form
    {
        private global::ApplicationSettings _settings;
        /// <summary>
        /// Descriptions of the existing prediction files, used to reject a duplicate description
        /// when OK is pressed.
        /// </summary>
        private ArrayList _asExistingPredictionFiles;
        private System.Windows.Forms.Label lblPredFileName;
        private CustomTextBox txtPredFileName;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.TextBox txtPredDescript;
        private System.Windows.Forms.Label lblPredDescript;
        private System.Windows.Forms.RichTextBox rtfPredictionText;
        private System.Windows.Forms.Label lblPredictionText;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Stays empty unless OK passes every check, so read it only after the dialog returns OK.
        /// </summary>
        private string _sFilesName = ""; 
        private string _sFileDescription = ""; 
        private string _sPredictionFileText = "";
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Full path of the new file, not the bare name typed. For example, a user path of C:\Data
        /// and a typed name of words give C:\Data\words.prd.
        /// </summary>
        public string sFileName
        {
            get {return _sFilesName;}
        }

        public string sFileDescription
        {
            get {return _sFileDescription;}
        }

        /// <summary>
        /// The setter must be called before the form loads to fill the text box; once OK succeeds,
        /// the getter returns the trimmed text from the box.
        /// </summary>
        public string sPredictionFileText
        {
            get {return _sPredictionFileText;}
            set {_sPredictionFileText = value;}
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="asExistingPredictionFiles"></param>
        public PredFileNameDialog(ArrayList asExistingPredictionFiles)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            _settings = global::ApplicationSettings.Instance;
            _asExistingPredictionFiles = asExistingPredictionFiles;

            // Replaces the icon set by InitializeComponent only if the file exists in the current
            // icon set; otherwise the default icon stays.
            PutIconOnForm("Prediction24.ico");

            // In high contrast with a black control colour, the designer's fixed near-white
            // background and black text would ignore the theme, so the form switches to the system
            // colours.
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
        /// Puts a icon on the form.
        /// Params:		sIconName : name of the icon file to show
        /// NOTES:		If the icon passed in does not exist then no icon is put on the form.
        /// </summary>
        private void PutIconOnForm(string sIconName)
        {
            try
            {
                string sIconFileName = "";

                // Builds StartupPath\iconsets\<ToolbarIconSet>\<sIconName>, e.g.
                // ...\iconsets\Large\Prediction24.ico when the set is Large.
                sIconFileName = Application.StartupPath + "\\iconsets\\" + _settings.AppBar.ToolbarIconSet + "\\" + sIconName;

                if( File.Exists(sIconFileName) )
                {
                    System.Drawing.Icon icon = null;
                    icon = new System.Drawing.Icon(sIconFileName);
                    this.Icon = icon;
                }
            }
            catch( Exception err )
            {
                // Any failure, such as an unreadable icon file, is only traced, and the form keeps
                // its current icon.
                System.Diagnostics.Trace.WriteLine("Error in method: " + err.ToString());
            }
        }

        /// <summary>
        /// Called when OK button is pressed.
        /// </summary>
        private void butOK_Click(object sender, System.EventArgs e)
        {
            // Checks run in this order: name, description and text are present, no file of that
            // name exists, and the description is unused. The first failure shows a message and
            // returns without setting DialogResult, so the dialog stays open for correction.
            try
            {
                string sFilePath="";
                string sFullPath="";
                string sCleansedPredDescript="";
                string sPredictionText="";

                // Holds only the bare typed name here; it is rebuilt into the full path further
                // down.
                sFullPath = txtPredFileName.Text.Trim();
                sCleansedPredDescript = txtPredDescript.Text.Trim();
                sPredictionText = rtfPredictionText.Text.Trim();
    
                // Check that settings are all there from user.
                if(sFullPath == "")
                {
                    MessageBoxDialog WarningDialog = new MessageBoxDialog();
                    WarningDialog.MessageText = CommonControls.Resources.Instance.GetLocalizedValue("PredictionNewFileName");
                    WarningDialog.WindowTitle = _settings.ApplicationTitle;
                    WarningDialog.ShowDialog();
                    return;
                }
        
                if(sCleansedPredDescript == "")
                {
                    MessageBoxDialog WarningDialog = new MessageBoxDialog();
                    WarningDialog.MessageText = CommonControls.Resources.Instance.GetLocalizedValue("PredictionNewFileDesc");
                    WarningDialog.WindowTitle = _settings.ApplicationTitle;
                    WarningDialog.ShowDialog();
                    return;
                }
    
                if(sPredictionText == "")
                {
                    MessageBoxDialog WarningDialog = new MessageBoxDialog();
                    WarningDialog.MessageText = "Please enter text to form the new prediction file.";
                    WarningDialog.WindowTitle = _settings.ApplicationTitle;
                    WarningDialog.ShowDialog();
                    return;
                }

                // Actually set the file path.
                sFilePath = _settings.CurrentPath.UserPath;

                // Checks last character in sFilesPath to see if it has a backslash on the end.
                // If not one is added.
                if(sFilePath.Substring((sFilePath.Length-1), 1) != "\\")
                {
                    sFilePath = sFilePath + "\\";
                }

                // Puts together the overall fullpath filename.
                sFullPath = sFilePath + sFullPath + ".prd";

                // Refuses to overwrite an existing prediction file of the same name in the user
                // path.
                if(File.Exists(sFullPath))
                {
                    // The file name already exists.
                    MessageBoxDialog WarningDialog = new MessageBoxDialog();
                    WarningDialog.MessageText = "The file name entered already exists.\nPlease choose a different file name for the new prediction file.";  
                    WarningDialog.WindowTitle = _settings.ApplicationTitle;
                    WarningDialog.ShowDialog();
                    return;
                }

                // Next check that the prediction description doesn't already exist.
                for(int i=0; i<_asExistingPredictionFiles.Count; i++)
                {
                    // Compares each entry's ToString with the description in lower case, so
                    // "Animals" and "animals" count as the same description.
                    if(_asExistingPredictionFiles[i].ToString().ToLower() == sCleansedPredDescript.ToLower())
                    {
                        // The file description already exists.
                        MessageBoxDialog WarningDialog = new MessageBoxDialog();
                        WarningDialog.MessageText = "The file description entered already exists.\nPlease choose a different file description for the new prediction file.";  
                        WarningDialog.WindowTitle = _settings.ApplicationTitle;
                        WarningDialog.ShowDialog();
                        return;
                    }
                }

                // The public results are set only here, after every check has passed.
                _sFilesName = sFullPath;
                _sFileDescription = sCleansedPredDescript;
                _sPredictionFileText = sPredictionText;

                // Setting DialogResult on a form shown with ShowDialog closes it and returns OK to
                // the caller.
                this.DialogResult = DialogResult.OK;
             }
             catch(Exception err)
             {
                // If an exception occurs, it is traced, DialogResult is left unset and the dialog
                // stays open.
                System.Diagnostics.Trace.WriteLine("Error in method: " + err.ToString());
             }
        }

        /// <summary>
        /// Called when the cancel button is pressed.
        /// </summary>
        private void butCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch(Exception err)
            {
                System.Diagnostics.Trace.WriteLine("Error in method: " + err.ToString());
            }
        }

        private void PredFileNameDialog_Load(object sender, System.EventArgs e)
        {
            // Copies in any text the caller set through sPredictionFileText before showing the
            // form.
            rtfPredictionText.Text = _sPredictionFileText;
        }

        /// <summary>
        /// Setting Handled stops the character from reaching the box. Spaces and all Unicode
        /// punctuation (including \ / : * ? " and .) are blocked. &lt; &gt; and | are symbols
        /// rather than punctuation, so they need their own checks. Control characters such as
        /// backspace still pass, so editing keeps working.
        /// </summary>
        private void txtPredFileName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                int iChar = (int)e.KeyChar;

                if(iChar == 32)
                {
                    e.Handled = true;
                }
                else if(Char.IsPunctuation(e.KeyChar))
                {
                    e.Handled = true;
                }
                else if(iChar == 60) // <
                {
                    e.Handled = true;
                }
                else if(iChar == 62) // >
                {
                    e.Handled = true;
                }
                else if(iChar == 124) // |
                {
                    e.Handled = true;
                }
            }
            catch(Exception err)
            {
                System.Diagnostics.Trace.WriteLine("Error in method: " + err.ToString());
            }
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PredFileNameDialog));
            this.lblPredFileName = new System.Windows.Forms.Label();
            this.txtPredFileName = new PredFileNameDialog.CustomTextBox();
            this.butOK = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.txtPredDescript = new System.Windows.Forms.TextBox();
            this.lblPredDescript = new System.Windows.Forms.Label();
            this.rtfPredictionText = new System.Windows.Forms.RichTextBox();
            this.lblPredictionText = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPredFileName
            // 
            this.lblPredFileName.AutoSize = true;
            this.lblPredFileName.Location = new System.Drawing.Point(14, 9);
            this.lblPredFileName.Name = "lblPredFileName";
            this.lblPredFileName.Size = new System.Drawing.Size(143, 13);
            this.lblPredFileName.TabIndex = 0;
            this.lblPredFileName.Text = "&Please enter a new file name";
            // 
            // txtPredFileName
            // 
            this.txtPredFileName.Location = new System.Drawing.Point(14, 30);
            this.txtPredFileName.MaxLength = 30;
            this.txtPredFileName.Name = "txtPredFileName";
            this.txtPredFileName.Size = new System.Drawing.Size(140, 20);
            this.txtPredFileName.TabIndex = 1;
            this.txtPredFileName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPredFileName_KeyPress);
            // 
            // butOK
            // 
            this.butOK.Location = new System.Drawing.Point(239, 359);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(75, 23);
            this.butOK.TabIndex = 1;
            this.butOK.Text = "OK";
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // butCancel
            // 
            this.butCancel.Location = new System.Drawing.Point(320, 359);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(75, 23);
            this.butCancel.TabIndex = 2;
            this.butCancel.Text = "Cancel";
            this.butCancel.UseVisualStyleBackColor = true;
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // txtPredDescript
            // 
            this.txtPredDescript.Location = new System.Drawing.Point(14, 79);
            this.txtPredDescript.MaxLength = 50;
            this.txtPredDescript.Name = "txtPredDescript";
            this.txtPredDescript.Size = new System.Drawing.Size(247, 20);
            this.txtPredDescript.TabIndex = 3;
            // 
            // lblPredDescript
            // 
            this.lblPredDescript.AutoSize = true;
            this.lblPredDescript.Location = new System.Drawing.Point(14, 58);
            this.lblPredDescript.Name = "lblPredDescript";
            this.lblPredDescript.Size = new System.Drawing.Size(250, 13);
            this.lblPredDescript.TabIndex = 2;
            this.lblPredDescript.Text = "Pl&ease enter a description for the new prediction file";
            // 
            // rtfPredictionText
            // 
            this.rtfPredictionText.Location = new System.Drawing.Point(14, 128);
            this.rtfPredictionText.Name = "rtfPredictionText";
            this.rtfPredictionText.Size = new System.Drawing.Size(381, 215);
            this.rtfPredictionText.TabIndex = 5;
            this.rtfPredictionText.Text = "";
            // 
            // lblPredictionText
            // 
            this.lblPredictionText.AutoSize = true;
            this.lblPredictionText.Location = new System.Drawing.Point(14, 107);
            this.lblPredictionText.Name = "lblPredictionText";
            this.lblPredictionText.Size = new System.Drawing.Size(195, 13);
            this.lblPredictionText.TabIndex = 4;
            this.lblPredictionText.Text = "Tex&t used to form the new prediction file";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblPredFileName);
            this.panel1.Controls.Add(this.lblPredictionText);
            this.panel1.Controls.Add(this.txtPredFileName);
            this.panel1.Controls.Add(this.rtfPredictionText);
            this.panel1.Controls.Add(this.lblPredDescript);
            this.panel1.Controls.Add(this.txtPredDescript);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(406, 352);
            this.panel1.TabIndex = 0;
            // 
            // PredFileNameDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(251)))));
            this.ClientSize = new System.Drawing.Size(408, 394);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.butCancel);
            this.Controls.Add(this.butOK);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PredFileNameDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Create a new prediction word bank";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.PredFileNameDialog_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region Custom TextBox class derived from System.Windows.Forms.TextBox
        /// <summary>
        /// The KeyPress filter does not see pasted text, so this text box drops paste and
        /// context-menu messages before the base TextBox handles them.
        /// </summary>
        public class CustomTextBox : System.Windows.Forms.TextBox
        {
            /// <summary>
            /// Win32 message numbers for a paste request and a context-menu request.
            /// </summary>
            const int WM_PASTE = 0x0302;
            const int WM_CONTEXTMENU = 0x007b;
            /// <summary>
            /// Protected, so a derived box can allow paste again; it starts as true.
            /// </summary>
            protected bool _DontAllowPaste = true;

            public CustomTextBox() : base()
            {
            }

            /// <summary>
            /// Leaving a message out of base.WndProc discards it. While the flag is set, paste and
            /// the right-click menu do nothing, and every other message is handled normally.
            /// </summary>
            protected override void WndProc(ref Message m)
            {
                switch (m.Msg)
                {
                    case WM_CONTEXTMENU:
                        if (_DontAllowPaste)
                        {
                            break;
                        }
                        base.WndProc(ref m);
                        break;

                    case WM_PASTE:
                        if (_DontAllowPaste)
                        {
                            break;
                        }
                        base.WndProc(ref m);
                        break;

                    default:
                        base.WndProc(ref m);
                        break;
                }
            }

        }
        #endregion
    }
}
