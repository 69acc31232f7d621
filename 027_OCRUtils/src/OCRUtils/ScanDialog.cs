/*
 * A Windows Forms dialog where the user picks an input (scanner, camera or image files) and an
 * output format (Word, Web, ePub or PDF), then starts OCR conversion through an OCR object. On
 * load, LoadSettings checks radio buttons from ApplicationSettings, and each check fires the
 * shared CheckedChanged handlers that set _inputType and _outputType, switch the visible input
 * panel and refresh the suggested destination. The Scan button validates file paths or the device
 * label, maps the two private enums to OCR's enums by name, and hides the form while conversion
 * runs. The scanner and camera label texts double as detection flags that ValidateDevice reads
 * later. Cancel writes the chosen input mode back to the settings before closing.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using ErrorHandler;
using Settings;
using ScannerManager;

namespace OCRUtils
{
	/// <summary>
	/// The three input panels sit at the same location, so each branch of rbScanner_CheckedChanged
	/// shows one panel and hides the other two.
	/// </summary>
	public class ScanDialog : System.Windows.Forms.Form
	{
		#region Private Members

		private System.Windows.Forms.RadioButton rbScanner;
		private System.Windows.Forms.RadioButton rbFile;
		private System.Windows.Forms.RadioButton rbCamera;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnScan;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.RadioButton rbPDF;
		private System.Windows.Forms.RadioButton rbWord;
		private System.Windows.Forms.RadioButton rbHTML;
        private System.Windows.Forms.RadioButton rbEpub;
		
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Panel pnlFile;
	    private System.Windows.Forms.Label label2;
	    private System.Windows.Forms.Panel pnlCamera;
	    private System.Windows.Forms.Panel pnlScanner;
		private System.Windows.Forms.Button btnChangeScanner;
		private System.Windows.Forms.Label lblScanner;
		private System.Windows.Forms.TextBox txtSource;
		private System.Windows.Forms.TextBox txtDestination;
		private System.Windows.Forms.Button btnBrowseDest;
	    private System.Windows.Forms.Button btnBrowseSource;
		private System.Windows.Forms.Label label9;
		private Label label7;
		/// <summary>
		/// Member names must stay matched to OCR.outputTypes, because btnScan_Click converts this
		/// value by its name with Enum.Parse.
		/// </summary>
		private ScanDialog.OutputType _outputType;
		private Panel panel2;
	    private System.ComponentModel.Container components = null;
        private FlowLayoutPanel flpSource;
        private Label lblMultiple;
        /// <summary>
        /// Holds string paths for file input; btnBrowseSource_Click fills it from the dialog, and
        /// ValidateFilePaths rebuilds it from the text box when a single path is typed.
        /// </summary>
        private ArrayList _sourceFiles;
        /// <summary>
        /// Converted by name into OCR.inputTypes in btnScan_Click; a name with no match there would
        /// make Enum.Parse throw.
        /// </summary>
        private enum InputType { scanner,
            book,
            file,
            camera }
		private InputType _inputType;
        private Button btnChangeCamera;
        private Label label3;
        private Label lblCamera;
        private CheckBox chkBookArchiving;
		/// <summary>
		/// Converted by name into OCR.outputTypes; html is chosen by the radio button whose text is
		/// "Web".
		/// </summary>
		private enum OutputType { word, html, epub, pdf }
        private Label lblError;
        private ToolTip toolTip1;

		#endregion
	    #region Public Members
        private const string _errorBuffer = "     ";

        /// <summary>
        /// In high contrast mode with a black control colour, the form takes the system colours
        /// instead of the designer's fixed light background and black text, so the text stays
        /// readable.
        /// </summary>
        public ScanDialog()
		{
			InitializeComponent();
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
		/// Disposes the component container, which owns the tooltip, only on an explicit dispose
		/// and not from a finalizer.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// All three input radios share rbScanner_CheckedChanged, all four output radios share
		/// rbWord_CheckedChanged, and both Change buttons share btnChangeScanner_Click. Each shared
		/// handler tells its senders apart by text or by reference.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.rbScanner = new System.Windows.Forms.RadioButton();
            this.rbFile = new System.Windows.Forms.RadioButton();
            this.rbCamera = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.btnScan = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.rbPDF = new System.Windows.Forms.RadioButton();
            this.rbWord = new System.Windows.Forms.RadioButton();
            this.rbHTML = new System.Windows.Forms.RadioButton();
            this.rbEpub = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlFile = new System.Windows.Forms.Panel();
            this.flpSource = new System.Windows.Forms.FlowLayoutPanel();
            this.txtSource = new System.Windows.Forms.TextBox();
            this.lblMultiple = new System.Windows.Forms.Label();
            this.txtDestination = new System.Windows.Forms.TextBox();
            this.btnBrowseDest = new System.Windows.Forms.Button();
            this.btnBrowseSource = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlCamera = new System.Windows.Forms.Panel();
            this.btnChangeCamera = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.lblCamera = new System.Windows.Forms.Label();
            this.pnlScanner = new System.Windows.Forms.Panel();
            this.chkBookArchiving = new System.Windows.Forms.CheckBox();
            this.btnChangeScanner = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.lblScanner = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblError = new System.Windows.Forms.Label();
            this.pnlFile.SuspendLayout();
            this.flpSource.SuspendLayout();
            this.pnlCamera.SuspendLayout();
            this.pnlScanner.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbScanner
            // 
            this.rbScanner.AutoSize = true;
            this.rbScanner.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbScanner.Location = new System.Drawing.Point(19, 57);
            this.rbScanner.Name = "rbScanner";
            this.rbScanner.Size = new System.Drawing.Size(76, 20);
            this.rbScanner.TabIndex = 1;
            this.rbScanner.TabStop = true;
            this.rbScanner.Text = "Scanner";
            this.rbScanner.UseVisualStyleBackColor = true;
            this.rbScanner.CheckedChanged += new System.EventHandler(this.rbScanner_CheckedChanged);
            // 
            // rbFile
            // 
            this.rbFile.AutoSize = true;
            this.rbFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbFile.Location = new System.Drawing.Point(19, 123);
            this.rbFile.Name = "rbFile";
            this.rbFile.Size = new System.Drawing.Size(48, 20);
            this.rbFile.TabIndex = 3;
            this.rbFile.TabStop = true;
            this.rbFile.Text = "File";
            this.rbFile.UseVisualStyleBackColor = true;
            this.rbFile.CheckedChanged += new System.EventHandler(this.rbScanner_CheckedChanged);
            // 
            // rbCamera
            // 
            this.rbCamera.AutoSize = true;
            this.rbCamera.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbCamera.Location = new System.Drawing.Point(19, 90);
            this.rbCamera.Name = "rbCamera";
            this.rbCamera.Size = new System.Drawing.Size(74, 20);
            this.rbCamera.TabIndex = 2;
            this.rbCamera.TabStop = true;
            this.rbCamera.Text = "Camera";
            this.rbCamera.UseVisualStyleBackColor = true;
            this.rbCamera.CheckedChanged += new System.EventHandler(this.rbScanner_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(17, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "From";
            // 
            // btnScan
            // 
            this.btnScan.Location = new System.Drawing.Point(312, 195);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new System.Drawing.Size(63, 39);
            this.btnScan.TabIndex = 8;
            this.btnScan.Text = "Scan";
            this.btnScan.UseVisualStyleBackColor = true;
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(380, 195);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(62, 39);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // rbPDF
            // 
            this.rbPDF.AutoSize = true;
            this.rbPDF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbPDF.Location = new System.Drawing.Point(15, 38);
            this.rbPDF.Name = "rbPDF";
            this.rbPDF.Size = new System.Drawing.Size(53, 20);
            this.rbPDF.TabIndex = 1;
            this.rbPDF.TabStop = true;
            this.rbPDF.Text = "PDF";
            this.rbPDF.UseVisualStyleBackColor = true;
            this.rbPDF.CheckedChanged += new System.EventHandler(this.rbWord_CheckedChanged);
            // 
            // rbWord
            // 
            this.rbWord.AutoSize = true;
            this.rbWord.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbWord.Location = new System.Drawing.Point(15, 5);
            this.rbWord.Name = "rbWord";
            this.rbWord.Size = new System.Drawing.Size(59, 20);
            this.rbWord.TabIndex = 0;
            this.rbWord.TabStop = true;
            this.rbWord.Text = "Word";
            this.rbWord.UseVisualStyleBackColor = true;
            this.rbWord.CheckedChanged += new System.EventHandler(this.rbWord_CheckedChanged);
            // 
            // rbHTML
            // 
            this.rbHTML.AutoSize = true;
            this.rbHTML.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbHTML.Location = new System.Drawing.Point(15, 71);
            this.rbHTML.Name = "rbHTML";
            this.rbHTML.Size = new System.Drawing.Size(55, 20);
            this.rbHTML.TabIndex = 2;
            this.rbHTML.TabStop = true;
            this.rbHTML.Text = "Web";
            this.rbHTML.UseVisualStyleBackColor = true;
            this.rbHTML.CheckedChanged += new System.EventHandler(this.rbWord_CheckedChanged);
            // 
            // rbEpub
            // 
            this.rbEpub.AutoSize = true;
            this.rbEpub.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbEpub.Location = new System.Drawing.Point(15, 101);
            this.rbEpub.Name = "rbEpub";
            this.rbEpub.Size = new System.Drawing.Size(58, 20);
            this.rbEpub.TabIndex = 3;
            this.rbEpub.TabStop = true;
            this.rbEpub.Text = "ePub";
            this.rbEpub.UseVisualStyleBackColor = true;
            this.rbEpub.CheckedChanged += new System.EventHandler(this.rbWord_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(129, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(25, 16);
            this.label4.TabIndex = 4;
            this.label4.Text = "To";
            // 
            // pnlFile
            // 
            this.pnlFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlFile.Controls.Add(this.flpSource);
            this.pnlFile.Controls.Add(this.txtDestination);
            this.pnlFile.Controls.Add(this.btnBrowseDest);
            this.pnlFile.Controls.Add(this.btnBrowseSource);
            this.pnlFile.Controls.Add(this.label9);
            this.pnlFile.Controls.Add(this.label2);
            this.pnlFile.Location = new System.Drawing.Point(238, 24);
            this.pnlFile.Name = "pnlFile";
            this.pnlFile.Size = new System.Drawing.Size(199, 158);
            this.pnlFile.TabIndex = 6;
            // 
            // flpSource
            // 
            this.flpSource.Controls.Add(this.txtSource);
            this.flpSource.Controls.Add(this.lblMultiple);
            this.flpSource.Location = new System.Drawing.Point(12, 49);
            this.flpSource.Name = "flpSource";
            this.flpSource.Size = new System.Drawing.Size(181, 32);
            this.flpSource.TabIndex = 28;
            // 
            // txtSource
            // 
            this.txtSource.Location = new System.Drawing.Point(3, 3);
            this.txtSource.Name = "txtSource";
            this.txtSource.Size = new System.Drawing.Size(171, 20);
            this.txtSource.TabIndex = 0;
            this.txtSource.MouseHover += new System.EventHandler(this.txtSource_MouseHover);
            // 
            // lblMultiple
            // 
            this.lblMultiple.Location = new System.Drawing.Point(3, 26);
            this.lblMultiple.Name = "lblMultiple";
            this.lblMultiple.Size = new System.Drawing.Size(171, 19);
            this.lblMultiple.TabIndex = 1;
            // 
            // txtDestination
            // 
            this.txtDestination.Location = new System.Drawing.Point(15, 124);
            this.txtDestination.Name = "txtDestination";
            this.txtDestination.Size = new System.Drawing.Size(171, 20);
            this.txtDestination.TabIndex = 4;
            this.txtDestination.MouseHover += new System.EventHandler(this.txtDestination_MouseHover);
            // 
            // btnBrowseDest
            // 
            this.btnBrowseDest.Location = new System.Drawing.Point(123, 87);
            this.btnBrowseDest.Name = "btnBrowseDest";
            this.btnBrowseDest.Size = new System.Drawing.Size(63, 27);
            this.btnBrowseDest.TabIndex = 3;
            this.btnBrowseDest.Text = "Browse";
            this.btnBrowseDest.UseVisualStyleBackColor = true;
            this.btnBrowseDest.Click += new System.EventHandler(this.btnBrowseDest_Click);
            // 
            // btnBrowseSource
            // 
            this.btnBrowseSource.Location = new System.Drawing.Point(123, 12);
            this.btnBrowseSource.Name = "btnBrowseSource";
            this.btnBrowseSource.Size = new System.Drawing.Size(63, 27);
            this.btnBrowseSource.TabIndex = 1;
            this.btnBrowseSource.Text = "Browse";
            this.btnBrowseSource.UseVisualStyleBackColor = true;
            this.btnBrowseSource.Click += new System.EventHandler(this.btnBrowseSource_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(13, 92);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(75, 16);
            this.label9.TabIndex = 2;
            this.label9.Text = "Destination";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(13, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "Source";
            // 
            // pnlCamera
            // 
            this.pnlCamera.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCamera.Controls.Add(this.btnChangeCamera);
            this.pnlCamera.Controls.Add(this.label3);
            this.pnlCamera.Controls.Add(this.lblCamera);
            this.pnlCamera.Location = new System.Drawing.Point(238, 24);
            this.pnlCamera.Name = "pnlCamera";
            this.pnlCamera.Size = new System.Drawing.Size(204, 158);
            this.pnlCamera.TabIndex = 21;
            // 
            // btnChangeCamera
            // 
            this.btnChangeCamera.Location = new System.Drawing.Point(123, 12);
            this.btnChangeCamera.Name = "btnChangeCamera";
            this.btnChangeCamera.Size = new System.Drawing.Size(63, 27);
            this.btnChangeCamera.TabIndex = 1;
            this.btnChangeCamera.Text = "Change...";
            this.btnChangeCamera.UseVisualStyleBackColor = true;
            this.btnChangeCamera.Click += new System.EventHandler(this.btnChangeScanner_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(15, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "Camera";
            // 
            // lblCamera
            // 
            this.lblCamera.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCamera.Location = new System.Drawing.Point(13, 52);
            this.lblCamera.Name = "lblCamera";
            this.lblCamera.Size = new System.Drawing.Size(174, 16);
            this.lblCamera.TabIndex = 2;
            this.lblCamera.Text = "NO CAMERA DETECTED";
            // 
            // pnlScanner
            // 
            this.pnlScanner.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlScanner.Controls.Add(this.chkBookArchiving);
            this.pnlScanner.Controls.Add(this.btnChangeScanner);
            this.pnlScanner.Controls.Add(this.label7);
            this.pnlScanner.Controls.Add(this.lblScanner);
            this.pnlScanner.Location = new System.Drawing.Point(238, 24);
            this.pnlScanner.Name = "pnlScanner";
            this.pnlScanner.Size = new System.Drawing.Size(204, 158);
            this.pnlScanner.TabIndex = 7;
            // 
            // chkBookArchiving
            // 
            this.chkBookArchiving.AutoSize = true;
            this.chkBookArchiving.Location = new System.Drawing.Point(12, 85);
            this.chkBookArchiving.Name = "chkBookArchiving";
            this.chkBookArchiving.Size = new System.Drawing.Size(97, 17);
            this.chkBookArchiving.TabIndex = 3;
            this.chkBookArchiving.Text = "Book archiving";
            this.chkBookArchiving.UseVisualStyleBackColor = true;
            this.chkBookArchiving.CheckedChanged += new System.EventHandler(this.chkBookArchiving_CheckedChanged);
            // 
            // btnChangeScanner
            // 
            this.btnChangeScanner.Location = new System.Drawing.Point(123, 12);
            this.btnChangeScanner.Name = "btnChangeScanner";
            this.btnChangeScanner.Size = new System.Drawing.Size(63, 27);
            this.btnChangeScanner.TabIndex = 1;
            this.btnChangeScanner.Text = "Change...";
            this.btnChangeScanner.UseVisualStyleBackColor = true;
            this.btnChangeScanner.Click += new System.EventHandler(this.btnChangeScanner_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(13, 17);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(58, 16);
            this.label7.TabIndex = 0;
            this.label7.Text = "Scanner";
            // 
            // lblScanner
            // 
            this.lblScanner.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScanner.Location = new System.Drawing.Point(15, 52);
            this.lblScanner.Name = "lblScanner";
            this.lblScanner.Size = new System.Drawing.Size(170, 16);
            this.lblScanner.TabIndex = 2;
            this.lblScanner.Text = "NO SCANNER DETECTED";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rbWord);
            this.panel2.Controls.Add(this.rbHTML);
            this.panel2.Controls.Add(this.rbPDF);
            this.panel2.Controls.Add(this.rbEpub);
            this.panel2.Location = new System.Drawing.Point(117, 51);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(95, 128);
            this.panel2.TabIndex = 5;
            // 
            // lblError
            // 
            this.lblError.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblError.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(50)))), ((int)(((byte)(105)))));
            this.lblError.Location = new System.Drawing.Point(17, 195);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(250, 39);
            this.lblError.TabIndex = 22;
            this.lblError.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ScanDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(251)))));
            this.ClientSize = new System.Drawing.Size(548, 286);
            this.ControlBox = false;
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnScan);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rbCamera);
            this.Controls.Add(this.rbFile);
            this.Controls.Add(this.rbScanner);
            this.Controls.Add(this.pnlFile);
            this.Controls.Add(this.pnlCamera);
            this.Controls.Add(this.pnlScanner);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScanDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Scanning";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.WaitMessage_Load);
            this.pnlFile.ResumeLayout(false);
            this.pnlFile.PerformLayout();
            this.flpSource.ResumeLayout(false);
            this.flpSource.PerformLayout();
            this.pnlCamera.ResumeLayout(false);
            this.pnlCamera.PerformLayout();
            this.pnlScanner.ResumeLayout(false);
            this.pnlScanner.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#region Load Form

	    /// <summary>
	    /// LoadSettings runs first so _outputType is set before the destination name is built; this
	    /// replaces the outputfolder text that LoadSettings put into txtDestination.
	    /// </summary>
	    private void WaitMessage_Load(object sender, EventArgs e)
		{
            LoadSettings();
            txtDestination.Text = GetScanToFileDestName();
		}

		#endregion
	   
		#region Form Control Events

        /// <summary>
        /// Fires for the button being unchecked and for the one being checked, so the Checked guard
        /// makes only the new selection act. The case comes from the lowercased text with any
        /// mnemonic '&amp;' removed; for example "Camera" gives "camera", and any text that matches
        /// no case falls into the scanner branch.
        /// </summary>
        private void rbScanner_CheckedChanged(object sender, EventArgs e)
		{
            try
            {
                lblError.Text = string.Empty;
                // A sender that is not a RadioButton gives null here, and the resulting exception
                // is caught and only traced.
                RadioButton rbScanner = sender as RadioButton;
                if (rbScanner.Checked)
                {
                    string strSelect = rbScanner.Text.ToLower().Replace("&", "");
                    switch (strSelect)
                    {
                        case "scanner":
                        default:
                            DetectDevice(strSelect);
                            pnlFile.Visible = false;
                            pnlCamera.Visible = false;
                            pnlScanner.Visible = true;
                            // Scanner input becomes book mode when the archiving box is already
                            // checked, matching what chkBookArchiving_CheckedChanged sets.
                            _inputType = chkBookArchiving.Checked ? InputType.book : InputType.scanner;
                            break;
                        case "camera":
                            DetectDevice(strSelect);
                            pnlScanner.Visible = false;
                            pnlFile.Visible = false;
                            pnlCamera.Visible = true;
                            _inputType = InputType.camera;
                            break;
                        case "file":
                            pnlScanner.Visible = false;
                            pnlCamera.Visible = false;
                            pnlFile.Visible = true;
                            _inputType = InputType.file;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
		}

        /// <summary>
        /// Writes the device name, or a fixed "NO ... DETECTED" text, into the label that
        /// ValidateDevice later compares. Both scanner and camera look up the same stored setting,
        /// Scanning.scanner.
        /// </summary>
        private void DetectDevice(string _device)
        {
            Devices d = new Devices();
            switch (_device)
            {
                case "scanner":
                case "book":
                    // The failure text must stay equal, ignoring case, to the string
                    // ValidateDevice tests, or a missing device would pass validation.
                    if (!d.GetDevice(ApplicationSettings.Instance.Scanning.scanner))
                    {
                        lblScanner.Text = "NO SCANNER DETECTED";
                    }
                    else
                    {
                        lblScanner.Text = ApplicationSettings.Instance.Scanning.scanner;
                    }
                    break;

                case "camera":
                    if (!d.GetDevice(ApplicationSettings.Instance.Scanning.scanner))
                    {
                        lblCamera.Text = "NO CAMERA DETECTED";
                    }
                    else
                    {
                        lblCamera.Text = ApplicationSettings.Instance.Scanning.scanner;
                    }
                    break;
                case "file":
                    break;
            }
        }


        /// <summary>
        /// Shared by the four output radios. Like the input handler, it acts only for the newly
        /// checked button and picks the case from the lowercased text, so the "Web" button maps to
        /// OutputType.html.
        /// </summary>
        private void rbWord_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                RadioButton rbWord = sender as RadioButton;
                if (rbWord.Checked)
                {
                    string strSelect = rbWord.Text.ToLower().Replace("&", "");
                    switch (strSelect)
                    {
                        case "word":
                            _outputType = OutputType.word;
                            break;
                        case "epub":
                            _outputType = OutputType.epub;
                            break;
                        case "web":
                            _outputType = OutputType.html;
                            break;
                        case "pdf":
                            _outputType = OutputType.pdf;
                            break;

                    }
                    // Rebuilds the suggested destination so its extension follows the format that
                    // was just chosen.
                    txtDestination.Text = GetScanToFileDestName();
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
        }

		#endregion

		#region Button Control Events

		/// <summary>
		/// Checks run in order: file paths only for file input, then the device label. For file
		/// input ValidateDevice has no matching case and passes. Nothing runs if OCR.init returns
		/// false.
		/// </summary>
		private void btnScan_Click(object sender, EventArgs e)
        {
            string strTemp = string.Empty;

            if (rbFile.Checked)
            {
                if (!ValidateFilePaths())
                    return;
            }
            if (!ValidateDevice())
            {
                return;
            }

            lblError.Text = string.Empty;

            OCR o = new OCR();
            // Conversion by name; for example OutputType.pdf becomes the string "pdf" and then
            // OCR.outputTypes.pdf.
            OCR.outputTypes otFormat = (OCR.outputTypes)Enum.Parse(typeof(OCR.outputTypes), this._outputType.ToString());
            OCR.inputTypes itInput = (OCR.inputTypes)Enum.Parse(typeof(OCR.inputTypes), this._inputType.ToString());
            


            if (o.init())
            {
                // The form is hidden during conversion, and the finally block shows it again even
                // if the conversion throws; the exception itself is not caught here.
                this.Hide();

                try
                {
                    if (rbFile.Checked)
                    {
                        // A blank destination skips conversion without any message in lblError.
                        if (!string.IsNullOrEmpty(txtDestination.Text.Trim()))
                        {
                            o.convertFilesFromImages(itInput, otFormat, _sourceFiles, txtDestination.Text.Trim());
                            // After a file conversion, the suggestion moves to the first ScanN
                            // name that does not exist yet and the source box is cleared.
                            txtDestination.Text = GetScanToFileDestName();
                            txtSource.Text = string.Empty;
                        }
                    }
                    else
                    {
                        // An empty result means the save dialog was cancelled, the output folder
                        // was missing, the mode was not recognised, or an exception occurred, and
                        // in each case no scan is made.
                        strTemp = GetDestinationFile();
                        
                        if (!String.IsNullOrEmpty(strTemp))
                        {
                            o.convertFilesFromScanner(itInput, otFormat, strTemp);
                        }
                    }
                }
                finally
                {
                    this.Show();
                }
            }
		}

        /// <summary>
        /// Returns false and sets a message in lblError on failure. For a single typed path it
        /// checks that the file exists, then replaces _sourceFiles with that one path, so a typed
        /// path overrides an earlier browse.
        /// </summary>
        private bool ValidateFilePaths()
        {
            bool bRet = false;
            try
            {
                // With several files selected the text box is hidden and _sourceFiles holds the list.
                if (!txtSource.Visible)
                {
                    if (_sourceFiles == null || _sourceFiles.Count == 0)
                    {
                        lblError.Text = "Please enter a source file." ;
                        return bRet;
                    }
                    bRet = true;
                    return bRet;
                }
                if (String.IsNullOrEmpty(txtSource.Text))
                {
                    lblError.Text = "Please enter a source file." ;
                    return bRet;
                }
                if (!File.Exists(txtSource.Text.Trim()))
                {
                    lblError.Text = "We can't find the source file.";
                    return bRet;
                }
                _sourceFiles = new ArrayList();
                _sourceFiles.Add(txtSource.Text.Trim());
                bRet =true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return bRet;

        }

        /// <summary>
        /// Decides only from the label texts set by DetectDevice or btnChangeScanner_Click; input
        /// types without a case here, such as file, return true.
        /// </summary>
        private bool ValidateDevice()
        {
            bool bRet = false;
                        
            try
            {
                switch (_inputType)
                { 
                    case InputType.book:
                    case InputType.scanner:
                        if (lblScanner.Text.ToLower() == "no scanner detected")
                        {
                            lblError.Text = "Please attach a scanner.";
                            return bRet;
                        }
                        break;
                    case InputType.camera:
                        if (lblCamera.Text.ToLower() == "no camera detected")
                        {
                            lblError.Text = "Please attach a camera.";
                            return bRet;
                        }
                        break;
                }
                bRet = true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return bRet;

        }

        /// <summary>
        /// Builds the output path from the Scanning.outputtype setting. "temp" gives a timestamped
        /// name in the TEMP folder, "ask" shows a save dialog, and "choose" uses outputprefix plus
        /// a timestamp in outputfolder. Any other value, or any exception, returns what was built
        /// so far, which may be empty.
        /// </summary>
        private string GetDestinationFile()
        {
            string strDestinationFile = String.Empty;
            string sUniqueFilename = string.Empty;
            string strDirectoryOut = string.Empty;
            string strTemp = String.Empty;
            string ret;

            try
            {
                ret = ApplicationSettings.Instance.Scanning.outputtype.ToLower();
                switch (ret)
                {
                    case "temp":
                        sUniqueFilename = generateUniqueString() + getFileExtension(this._outputType);
                        strDirectoryOut = getTempDir();
                        strDestinationFile = strDirectoryOut + "\\" + sUniqueFilename;
                        break;
                    case "ask":
                        using (SaveFileDialog sd = new SaveFileDialog())
                        {
                            sd.ValidateNames = true;
                            sd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal).ToString();
                            switch (this._outputType)
                            {
                                case OutputType.html:
                                    sd.Filter = "HTML files (*.html)|*.html";
                                    break;
                                case OutputType.pdf:
                                    sd.Filter = "PDF files (*.pdf)|*.pdf";
                                    break;
                                case OutputType.word:
                                    // For Word the save dialog offers both .docx and .rtf as
                                    // separate filter entries.
                                    sd.Filter = "Word files (*.docx;)|*.docx| RTF files (*.rtf;)|*.rtf";
                                    break;
                                case OutputType.epub:
                                    sd.Filter = "ePub files (*.epub)|*.epub";
                                    break;
                            }
                            if (sd.ShowDialog() == DialogResult.OK)
                            {
                                strDestinationFile = sd.FileName;
                            }
                            else
                            {
                                return string.Empty;
                            }
                        }
                        break;
                    case "choose":
                        strDirectoryOut = ApplicationSettings.Instance.Scanning.outputfolder;
                        if (Directory.Exists(strDirectoryOut))
                        {
                            // A drive root such as "C:\" is three characters long and already ends
                            // in a separator, so only longer paths get one appended; for example
                            // "D:\Scans" becomes "D:\Scans\".
                            if (strDirectoryOut.Length > 3)
                                strDirectoryOut += "\\";

                            // For example, a prefix of "doc" with the PDF format gives "doc" plus
                            // the timestamp plus ".pdf".
                            sUniqueFilename = ApplicationSettings.Instance.Scanning.outputprefix + generateUniqueString() + getFileExtension(this._outputType);
                            strDestinationFile = strDirectoryOut + sUniqueFilename;
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("Oops. We can't find the output folder.");
                            return string.Empty;
                        }
                        break;
                }
            }
            catch (Exception)
            {
            }
            return strDestinationFile;
        }

        /// <summary>
        /// Takes the current local time in the culture's default format, turns slashes and colons
        /// into dashes and removes spaces. The format has one-second resolution, so two calls
        /// within the same second return the same string.
        /// </summary>
        private string generateUniqueString()
        {
            return System.DateTime.Now.ToString().Replace("/", "-").Replace(":", "-").Replace(" ", "");
        }

        /// <summary>
        /// Word gives ".docx" only when OCR.WordInstalled returns true and ".rtf" otherwise; an
        /// unlisted value returns null.
        /// </summary>
        private string getFileExtension(OutputType otFormat)
        {
            switch (otFormat)
            {
                case OutputType.html:
                    return ".html";
                case OutputType.pdf:
                    return ".pdf";
                case OutputType.word:
                    if (OCR.WordInstalled()) return ".docx"; else return ".rtf";
                case OutputType.epub:
                    return ".epub";
                default:
                    return null;  //we shouldn't get to here.
            }
        }

        /// <summary>
        /// Reads the TEMP environment variable and appends a backslash. When the variable is not
        /// set, GetEnvironmentVariable returns null and the result is just "\". If the read throws,
        /// the error goes to ErrorHandler and null is returned.
        /// </summary>
        private string getTempDir()
        {
            string strTempFolder = null;

            try
            {
                strTempFolder = System.Environment.GetEnvironmentVariable("TEMP");
            }
            catch (Exception ex)
            {
                ErrorHandler.ErrorHandler oEngineError = new ErrorHandler.ErrorHandler();
                oEngineError.ThrowError("GetTempDir catch", "There has been an error in the scanning engine. The error code is as follows : " + ex.ToString(), true, true);
                return null;
            }
            return strTempFolder + "\\";
        }

        /// <summary>
        /// Each Checked assignment fires its handler, so order matters. The output radio is set
        /// first. The camera or scanner radio comes next, and a true ScanToFile then checks File,
        /// which unchecks the previous radio in the same group. The book box comes last, and its
        /// handler sets _inputType to book whenever it becomes checked.
        /// </summary>
        private void LoadSettings()
        {
            switch (ApplicationSettings.Instance.Scanning.ScanDestination.ToLower())
            {
                case "word":
                default:
                    rbWord.Checked = true;
                    break;
                case "html":
                    rbHTML.Checked = true;
                    break;
                case "epub":
                    rbEpub.Checked = true;
                    break;
                case "pdf":
                    rbPDF.Checked = true;
                    break;
            }
            if (ApplicationSettings.Instance.Scanning.wia)
            {
                rbCamera.Checked = true;
            }
            else
            {
                rbScanner.Checked = true;
            }
            if (ApplicationSettings.Instance.Scanning.ScanToFile)
            {
                rbFile.Checked = true;
            }
            if (ApplicationSettings.Instance.Scanning.ScanToBook)
            {
                chkBookArchiving.Checked = true;
            }
            // WaitMessage_Load overwrites this value as soon as LoadSettings returns.
            txtDestination.Text = ApplicationSettings.Instance.Scanning.outputfolder.ToString();




        }

        /// <summary>
        /// Returns the first Scan0 to Scan999 file in the Documents folder that does not exist,
        /// with the extension of the current format; Word here always uses docx. If all 1000 exist,
        /// or an exception is thrown, the starting value Scan0.pdf is returned whatever the format.
        /// </summary>
        private string GetScanToFileDestName()
        {
            string tempEXT = "pdf";
            string strScanToFileDestName = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\Scan0." + tempEXT;

            try
            {
                switch (this._outputType)
                {
                    case OutputType.word:
                        tempEXT = "docx";
                        break;
                    case  OutputType.pdf:
                        tempEXT = "pdf";
                        break;
                    case OutputType.html:
                        tempEXT = "html";
                        break;
                    case OutputType.epub:
                        tempEXT = "epub";
                        break;
                }


                for (int i = 0; i < 1000; i++)
                {
                    if (!File.Exists(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\Scan" + i + "." + tempEXT))
                    {
                        strScanToFileDestName = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\Scan" + i + "." + tempEXT;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            return strScanToFileDestName;
        }


        /// <summary>
        /// Saves the mode flags before closing. Scanner and camera both set ScanToCamera, and the
        /// wia setting that LoadSettings reads is left unchanged.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
		{
            ApplicationSettings _settings = ApplicationSettings.Instance;
                
            switch (_inputType)
            {
                case InputType.file:
                    _settings.Scanning.ScanToFile = true;
                    _settings.Scanning.ScanToBook = false;
                    _settings.Scanning.ScanToCamera = false;
                    break;
                case InputType.scanner:
                case InputType.camera:
                    _settings.Scanning.ScanToFile = false;
                    _settings.Scanning.ScanToCamera = true;
                    _settings.Scanning.ScanToBook = false;
                    break;
                case InputType.book:
                    _settings.Scanning.ScanToBook = true;
                    _settings.Scanning.ScanToFile = false;
                    _settings.Scanning.ScanToCamera = false;
                    break;
            }
            Close();

        }
       

        /// <summary>
        /// Only an OK result replaces the destination text; cancelling keeps the previous value.
        /// </summary>
        private void btnBrowseDest_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog sd = new SaveFileDialog())
            {
                sd.ValidateNames = true;
                sd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal).ToString();
                switch (this._outputType)
                {
                    case OutputType.html:
                        sd.Filter = "HTML files (*.html)|*.html";
                        break;
                    case OutputType.pdf:
                        sd.Filter = "PDF files (*.pdf)|*.pdf";
                        break;
                    case OutputType.word:
                        sd.Filter = "Word files (*.docx;*.rtf)|*.docx;*.rtf";
                        break;
                    case OutputType.epub:
                        sd.Filter = "ePub files (*.epub)|*.epub";
                        break;
                }
                if (sd.ShowDialog() == DialogResult.OK)
                {
                    txtDestination.Text = sd.FileName;
                }
            }
        }

        /// <summary>
        /// _sourceFiles is cleared before the dialog opens, so cancelling leaves it empty. With
        /// several files the text box is hidden and a count is shown, and ValidateFilePaths uses
        /// that visibility to decide where the list comes from.
        /// </summary>
        private void btnBrowseSource_Click(object sender, EventArgs e)
        {
            _sourceFiles = new ArrayList();
            using ( OpenFileDialog file = new OpenFileDialog())
            {
                file.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal).ToString();
                file.Filter = "All supported file formats (*.jpg;*.bmp;*.tif;*.pcx;*.dcx;*.pdf;*.png;*.gif)|*.jpg;*.bmp;*.tif;*.pcx;*.dcx;*.pdf;*.png;*.gif|" +
                              "Bitmap image (*.bmp)|*.bmp|TIFF image (*.tif)|*.tif|PDF document (*.pdf)|*.pdf|PCX image (*.pcx)|*.pcx|DCX image (*.dcx)|*.dcx|PNG image (*.png)|*.png|GIF image (*.gif)|*.gif|JPG image (*.jpg)|*.jpg";

                file.FilterIndex = 1;
                file.RestoreDirectory = true;
                file.Multiselect = true;
                if (file.ShowDialog() == DialogResult.OK)
                {
                    int n = file.FileNames.Length;
                    if (n > 1)
                    {
                        lblMultiple.Text = n + " files selected";

                        foreach (string s in file.FileNames)
                        {
                            _sourceFiles.Add(s.ToString());
                        }
                        txtSource.Visible = false;
                    }
                    else
                    {
                        lblMultiple.Text = "";
                        _sourceFiles.Add(file.FileName);
                        txtSource.Text = file.FileName;
                        txtSource.Visible = true;
                    }

                }
            }
        }

        /// <summary>
        /// Shared by both Change buttons; the sender decides which label gets the new name. The
        /// choice is stored in the single Scanning.scanner setting that DetectDevice reads for both
        /// device kinds.
        /// </summary>
        private void btnChangeScanner_Click(object sender, EventArgs e)
        {
            string strDevice = string.Empty;
            using (Devices d = new Devices())
            { 
                d.GetDevices();
                if (d.ShowDialog(this, out strDevice) == DialogResult.OK)
                {
                    (sender == btnChangeCamera ? lblCamera : lblScanner).Text = strDevice;
                    ApplicationSettings.Instance.Scanning.scanner = strDevice;
                }
                
            }
        }

        /// <summary>
        /// Sets book or scanner mode whichever input radio is selected, so unchecking the box while
        /// File is selected still switches _inputType to scanner.
        /// </summary>
        private void chkBookArchiving_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            if (checkBox.Checked)
            {
                _inputType = InputType.book;
            }
            else
            {
                _inputType = InputType.scanner;
            }

        }
        #endregion

        
    
        #endregion

        /// <summary>
        /// The destination box is only 171 pixels wide, so the tooltip shows the full trimmed path.
        /// </summary>
        private void txtDestination_MouseHover(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(txtDestination.Text))
            {
                toolTip1.SetToolTip(this.txtDestination, txtDestination.Text.Trim());
            }

        }

        /// <summary>
        /// Shows the full source path when it is longer than the narrow box can show; when several
        /// files are selected the box is hidden and no tooltip appears.
        /// </summary>
        private void txtSource_MouseHover(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(txtSource.Text))
            {
                toolTip1.SetToolTip(this.txtSource, txtSource.Text.Trim());
            }
        }

       

        
    }
}
