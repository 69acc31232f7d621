/*
 * A modal dialog lets the user view and change the HTML output font, size, style, text color and
 * background color, and previews them on sample text. ShowDialog copies the stored scanning
 * settings into the controls through SetInitialWindowState, shows the form, and writes the control
 * values back to ApplicationSettings only when the result is OK. Each control's change handler
 * calls SetTextWindowContents, which rebuilds the preview from the current selections. The
 * constructor fills the size list and color pickers before selecting anything, because later index
 * lookups search those lists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

using RWCustomControl.Windows.Controls;

namespace ScannerManager
{

	/// <summary>
	/// This form shows the user the HTML output features they have requested and lets them change them.
	/// </summary>
	public class HTMLOptions : Form
	{       

		#region " Member Variables"

		/// <summary>
		/// Holds designer-created components; Dispose releases them when disposing is true.
		/// </summary>
		private IContainer components;
		private FontListBox fontListBox;
		private ColorPicker.ColorPicker FontColorPicker;
		private ColorPicker.ColorPicker BackColorPicker;
		private GroupBox groupBox1;
		private GroupBox groupBox2;
		private GroupBox groupBox4;
		private ComboBox FontSizeBox;
		private GroupBox groupBox3;
		private CheckBox UndelineBox;
		private CheckBox BoldBox;
		private CheckBox ItalicBox;
		private GroupBox groupBox5;
		/// <summary>
		/// Preview box; SetTextWindowContents resets its text to "Sample Text" and applies the
		/// chosen font and colors.
		/// </summary>
		private RichTextBox richTextBox1;
		/// <summary>
		/// button1 and button2 carry DialogResult OK and Cancel, so clicking either closes the
		/// modal form and decides whether ShowDialog saves the settings.
		/// </summary>
		private Button button1;
		private Button button2;

		#endregion

		/// <summary>
		/// The function intialize the controls upon creation.
		/// </summary>
		public HTMLOptions()
		{
			// Must run first, because it creates every control that the following lines use.
			this.InitializeComponent();

			// With high contrast on and a black system control color, the form drops its
			// designer-set near-white background and black text for the system colors.
			if(SystemInformation.HighContrast) {
				if(SystemColors.Control.ToArgb() == Color.Black.ToArgb()) {
					this.BackColor = SystemColors.Control;
					this.ForeColor = SystemColors.ControlText;
				}
			}
            Jalnetro_Presentation_Services.ImageUtilities imageUtilities = new Jalnetro_Presentation_Services.ImageUtilities();
            // The icon is loaded from the startup folder's iconsets subfolder named after the
            // configured toolbar icon set.
            imageUtilities.PutIconOnForm(this, "Scan24.ico", Application.StartupPath + "\\iconsets\\" + ApplicationSettings.Instance.AppBar.ToolbarIconSet + "\\", ApplicationSettings.Instance.AppBar.ToolbarIconSet);

			// Sizes run from 8 to 38 in steps of 2. SetInitialWindowState selects the stored size
			// with FindString, which matches by prefix: a stored 14 finds "14", a stored 9 finds
			// nothing (index -1), and a stored 3 would land on "30".
			this.FontSizeBox.Items.Add("8");
			this.FontSizeBox.Items.Add("10");
			this.FontSizeBox.Items.Add("12");
			this.FontSizeBox.Items.Add("14");
			this.FontSizeBox.Items.Add("16");
			this.FontSizeBox.Items.Add("18");
			this.FontSizeBox.Items.Add("20");
			this.FontSizeBox.Items.Add("22");
			this.FontSizeBox.Items.Add("24");
			this.FontSizeBox.Items.Add("26");
			this.FontSizeBox.Items.Add("28");
			this.FontSizeBox.Items.Add("30");
			this.FontSizeBox.Items.Add("32");
			this.FontSizeBox.Items.Add("34");
			this.FontSizeBox.Items.Add("36");
			this.FontSizeBox.Items.Add("38");

			// Selecting an index raises SelectedIndexChanged and so refreshes the preview early;
			// the index guards in SetTextWindowContents skip the parts whose list has no selection
			// yet.
			this.FontSizeBox.SelectedIndex = 0;

			// Both pickers list known colors including system colors, and the first entry is the
			// default.
			this.FontColorPicker.Items = new ColorPicker.KnownColorCollection(ColorPicker.KnownColorFilter.IncludeSystemColors);
			this.FontColorPicker.SelectedIndex = 0;
			this.BackColorPicker.Items = new ColorPicker.KnownColorCollection(ColorPicker.KnownColorFilter.IncludeSystemColors);
			this.BackColorPicker.SelectedIndex = 0;

			// By now size and colors are selected, so this change triggers the first full preview
			// with the first font in the list.
			this.fontListBox.SelectedIndex = 0;

		}

		#region " Event Handlers"
		/// <summary>
		/// Event Handler function for the change of value in the Font Color picker
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FontColorPicker_SelectedValueChanged(object sender, EventArgs e)
		{
			SetTextWindowContents();
		}

		/// <summary>
		/// Event Handler function for the change of value of the Back color picker
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BackColorPicker_SelectedValueChanged(object sender, EventArgs e)
		{
			SetTextWindowContents();
		}

		#endregion

		#region " Doers"

		/// <summary>
		/// Function to set the output text to the newly selected options
		/// </summary>
		private void SetTextWindowContents()
		{
			this.richTextBox1.Text = "Sample Text";

			try
			{
				// Style flags are ORed together; with Italic and Bold checked the result is Italic
				// | Bold.
				FontStyle fs = FontStyle.Regular;

                // The background is resolved from the picker's text with Color.FromName,
                // separately from the font, so it updates even with no font selected.
                if(this.BackColorPicker.SelectedIndex >= 0)
                {
                    this.richTextBox1.BackColor = Color.FromName(this.BackColorPicker.SelectedText);
                }
				if(this.ItalicBox.Checked == true)
				{
					fs |= FontStyle.Italic;
				}

				if(this.BoldBox.Checked == true)
				{
					fs |= FontStyle.Bold;
				}

				if(this.UndelineBox.Checked == true)
				{
					fs |= FontStyle.Underline;
				}

				// Font and text color are applied only when both font and size are selected; a
				// size item such as "12" parses to 12 points.
				if(this.fontListBox.SelectedIndex >= 0)
				{
					if(this.FontSizeBox.SelectedIndex >= 0)
					{
						this.richTextBox1.Font = new Font(this.fontListBox.SelectedItem.ToString(), float.Parse(this.FontSizeBox.SelectedItem.ToString()), fs);
                        this.richTextBox1.ForeColor = Color.FromName(this.FontColorPicker.SelectedText);
					}
				}

			}
			catch(Exception e)
			{
				Trace.WriteLine("Error in setwindow contents " + e.Message);
				// If the Font constructor throws, for example because the family lacks the
				// requested style, the preview is rebuilt in the regular style; if that fails too, the
				// preview is left as it is.
				try
				{
					this.richTextBox1.Font = new Font(this.fontListBox.SelectedItem.ToString(), float.Parse(this.FontSizeBox.SelectedItem.ToString()));
					this.richTextBox1.ForeColor = Color.FromName(this.FontColorPicker.SelectedText);
				}
				catch(Exception ex)
				{
					Trace.WriteLine("Error in setwindow contents " + ex.Message);
				}
			}
		}

		#endregion

		#region " Public Functions"

		/// <summary>
		/// Function to show the current output options and setup the initial state
		/// </summary>
		new public void ShowDialog()
		{
			this.SetInitialWindowState(
				ApplicationSettings.Instance.Scanning.HTMLItalic,
				ApplicationSettings.Instance.Scanning.HTMLUnderline,
				ApplicationSettings.Instance.Scanning.HTMLBold,
				ApplicationSettings.Instance.Scanning.HTMLFontSize,
				ApplicationSettings.Instance.Scanning.HTMLFont,
				ApplicationSettings.Instance.Scanning.HTMLTextColor,
				ApplicationSettings.Instance.Scanning.HTMLBackColor);

			//Now show the window
			if(base.ShowDialog() == DialogResult.OK)
			{
				// A failed parse or missing selection jumps to the catch, and any setting assigned
				// before that point keeps its new value.
				try
				{
					ApplicationSettings.Instance.Scanning.HTMLItalic = this.ItalicBox.Checked;
					ApplicationSettings.Instance.Scanning.HTMLUnderline = this.UndelineBox.Checked;
					ApplicationSettings.Instance.Scanning.HTMLBold = this.BoldBox.Checked;
					// Parsed as int to match the int FontSize parameter of SetInitialWindowState,
					// e.g. "14" becomes 14.
					ApplicationSettings.Instance.Scanning.HTMLFontSize = int.Parse(this.FontSizeBox.SelectedItem.ToString());
					ApplicationSettings.Instance.Scanning.HTMLFont = this.fontListBox.SelectedItem.ToString();
					// The colors are saved as the picker item strings, which FindString searches
					// for when the dialog next opens.
					ApplicationSettings.Instance.Scanning.HTMLTextColor = this.FontColorPicker.SelectedItem.ToString();
					ApplicationSettings.Instance.Scanning.HTMLBackColor = this.BackColorPicker.SelectedItem.ToString();


				}
				catch (Exception e)
				{
					Trace.WriteLine("Error in HTMLOpts: " + e.Message + e.StackTrace);
				}
			}

		}


		/// <summary>
		/// Function to set the initial state of the window
		/// </summary>
		/// <param name="Italic"></param>
		/// <param name="Underline"></param>
		/// <param name="Bold"></param>
		/// <param name="FontSize"></param>
		/// <param name="FontName"></param>
		/// <param name="FontColor"></param>
		/// <param name="BackColor"></param>
		public void SetInitialWindowState(bool Italic, bool Underline, bool Bold, int FontSize, string FontName, string FontColor, string BackColor)
		{
			//All the checkboxes
			if(Italic == true)
			{
				// The boxes are only ever set to true here; a false argument leaves a box
				// unchanged. Each change raises CheckedChanged and refreshes the preview.
				this.ItalicBox.Checked = true;
			}
			if(Bold == true)
			{
				this.BoldBox.Checked = true;
			}
			if(Underline == true)
			{
				this.UndelineBox.Checked = true;
			}

			//Size Box
			this.FontSizeBox.SelectedIndex = this.FontSizeBox.FindString(FontSize.ToString());

			//Font List
			this.fontListBox.SelectedIndex = this.fontListBox.FindString(FontName);

			//Font Color
			this.FontColorPicker.SelectedIndex = this.FontColorPicker.FindString(FontColor);

			//Back color
			this.BackColorPicker.SelectedIndex = this.BackColorPicker.FindString(BackColor);

		}
		#endregion

		#region " Event Handlers"

		/// <summary>
		/// Handler called when the state of the Italic box changes
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ItalicBox_CheckedChanged(object sender, System.EventArgs e)
		{
			SetTextWindowContents();
		}

		/// <summary>
		/// Handler called when the state of the Bold box changes
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BoldBox_CheckedChanged(object sender, System.EventArgs e)
		{
			SetTextWindowContents();
		}

		/// <summary>
		/// Handler called when the underline box changes
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void UndelineBox_CheckedChanged(object sender, System.EventArgs e)
		{
			SetTextWindowContents();
		}

		/// <summary>
		/// Handler called when the font list index changes
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void fontListBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetTextWindowContents();
		}

		/// <summary>
		/// Handler called when the font size selection changes
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FontSizeBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetTextWindowContents();
		}

		/// <summary>
		/// Runs when the form first loads, after the constructor's selections, and switches the
		/// font list from the designer's fixed-height drawing to variable-height owner drawing.
		/// </summary>
		private void HTMLOptions_Load(object sender, System.EventArgs e)
		{
			fontListBox.DrawMode = DrawMode.OwnerDrawVariable;
		}
		#endregion

		#region " Private Functions"

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose call, not from
			// finalization, following the standard dispose pattern.
			if( disposing )
			{
				if(components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HTMLOptions));
			this.BackColorPicker = new ColorPicker.ColorPicker();
			this.FontColorPicker = new ColorPicker.ColorPicker();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.FontSizeBox = new System.Windows.Forms.ComboBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.UndelineBox = new System.Windows.Forms.CheckBox();
			this.BoldBox = new System.Windows.Forms.CheckBox();
			this.ItalicBox = new System.Windows.Forms.CheckBox();
			this.fontListBox = new RWCustomControl.Windows.Controls.FontListBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.SuspendLayout();
			// 
			// BackColorPicker
			// 
			this.BackColorPicker.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.BackColorPicker.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.BackColorPicker.FormattingEnabled = true;
			this.BackColorPicker.Items = null;
			this.BackColorPicker.Location = new System.Drawing.Point(27, 19);
			this.BackColorPicker.Name = "BackColorPicker";
			this.BackColorPicker.Size = new System.Drawing.Size(172, 21);
			this.BackColorPicker.TabIndex = 2;
			this.BackColorPicker.SelectedValueChanged += new System.EventHandler(this.BackColorPicker_SelectedValueChanged);
			// 
			// FontColorPicker
			// 
			this.FontColorPicker.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.FontColorPicker.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.FontColorPicker.FormattingEnabled = true;
			this.FontColorPicker.Items = null;
			this.FontColorPicker.Location = new System.Drawing.Point(12, 18);
			this.FontColorPicker.Name = "FontColorPicker";
			this.FontColorPicker.Size = new System.Drawing.Size(172, 21);
			this.FontColorPicker.TabIndex = 1;
			this.FontColorPicker.SelectedValueChanged += new System.EventHandler(this.FontColorPicker_SelectedValueChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.groupBox4);
			this.groupBox1.Controls.Add(this.groupBox3);
			this.groupBox1.Controls.Add(this.groupBox2);
			this.groupBox1.Location = new System.Drawing.Point(29, 124);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(364, 241);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Font";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.FontSizeBox);
			this.groupBox4.Location = new System.Drawing.Point(238, 185);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(87, 46);
			this.groupBox4.TabIndex = 5;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Font &Size";
			// 
			// FontSizeBox
			// 
			this.FontSizeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.FontSizeBox.FormattingEnabled = true;
			this.FontSizeBox.Location = new System.Drawing.Point(13, 17);
			this.FontSizeBox.Name = "FontSizeBox";
			this.FontSizeBox.Size = new System.Drawing.Size(45, 21);
			this.FontSizeBox.TabIndex = 4;
			this.FontSizeBox.SelectedIndexChanged += new System.EventHandler(this.FontSizeBox_SelectedIndexChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.FontColorPicker);
			this.groupBox3.Location = new System.Drawing.Point(15, 185);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(214, 47);
			this.groupBox3.TabIndex = 3;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "&Font Color";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.UndelineBox);
			this.groupBox2.Controls.Add(this.BoldBox);
			this.groupBox2.Controls.Add(this.ItalicBox);
			this.groupBox2.Controls.Add(this.fontListBox);
			this.groupBox2.Location = new System.Drawing.Point(15, 20);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(343, 159);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Font &Name && Type";
			// 
			// UndelineBox
			// 
			this.UndelineBox.AutoSize = true;
			this.UndelineBox.Location = new System.Drawing.Point(236, 73);
			this.UndelineBox.Name = "UndelineBox";
			this.UndelineBox.Size = new System.Drawing.Size(71, 17);
			this.UndelineBox.TabIndex = 3;
			this.UndelineBox.Text = "&Underline";
			this.UndelineBox.UseVisualStyleBackColor = true;
			this.UndelineBox.CheckedChanged += new System.EventHandler(this.UndelineBox_CheckedChanged);
			// 
			// BoldBox
			// 
			this.BoldBox.AutoSize = true;
			this.BoldBox.Location = new System.Drawing.Point(236, 50);
			this.BoldBox.Name = "BoldBox";
			this.BoldBox.Size = new System.Drawing.Size(47, 17);
			this.BoldBox.TabIndex = 2;
			this.BoldBox.Text = "&Bold";
			this.BoldBox.UseVisualStyleBackColor = true;
			this.BoldBox.CheckedChanged += new System.EventHandler(this.BoldBox_CheckedChanged);
			// 
			// ItalicBox
			// 
			this.ItalicBox.AutoSize = true;
			this.ItalicBox.Location = new System.Drawing.Point(236, 27);
			this.ItalicBox.Name = "ItalicBox";
			this.ItalicBox.Size = new System.Drawing.Size(48, 17);
			this.ItalicBox.TabIndex = 1;
			this.ItalicBox.Text = "&Italic";
			this.ItalicBox.UseVisualStyleBackColor = true;
			this.ItalicBox.CheckedChanged += new System.EventHandler(this.ItalicBox_CheckedChanged);
			// 
			// fontListBox
			// 
			this.fontListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.fontListBox.FormattingEnabled = true;
			this.fontListBox.Location = new System.Drawing.Point(12, 19);
			this.fontListBox.Name = "fontListBox";
			this.fontListBox.NonReadableFonts = new string[] {
        "CommercialPi BT",
        "GreekC",
        "GreekS",
        "Marlett",
        "Monotype Corsiva",
        "MS Outlook",
        "Nokia PC Composer",
        "UniversalMath1 BT",
        "Symusic",
        "Symeteo",
        "Symbol",
        "Symath",
        "Symap",
        "Syastro",
        "Webdings",
        "Wingdings",
        "Wingdings 2",
        "Wingdings 3"};
			this.fontListBox.Size = new System.Drawing.Size(212, 134);
			this.fontListBox.TabIndex = 0;
			this.fontListBox.SelectedIndexChanged += new System.EventHandler(this.fontListBox_SelectedIndexChanged);
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.BackColorPicker);
			this.groupBox5.Location = new System.Drawing.Point(29, 371);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(364, 56);
			this.groupBox5.TabIndex = 4;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Back&ground Color";
			// 
			// richTextBox1
			// 
			this.richTextBox1.Location = new System.Drawing.Point(29, 29);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.Size = new System.Drawing.Size(364, 80);
			this.richTextBox1.TabIndex = 6;
			this.richTextBox1.Text = "";
			// 
			// button1
			// 
			this.button1.BackColor = System.Drawing.SystemColors.Control;
			this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button1.Location = new System.Drawing.Point(215, 449);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(96, 23);
			this.button1.TabIndex = 7;
			this.button1.Text = "OK";
			this.button1.UseVisualStyleBackColor = false;
			// 
			// button2
			// 
			this.button2.BackColor = System.Drawing.SystemColors.Control;
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.Location = new System.Drawing.Point(316, 449);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(96, 23);
			this.button2.TabIndex = 8;
			this.button2.Text = "Cancel";
			this.button2.UseVisualStyleBackColor = false;
			// 
			// HTMLOptions
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(251)))));
			this.ClientSize = new System.Drawing.Size(424, 494);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.richTextBox1);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox5);
			this.ForeColor = System.Drawing.Color.Black;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HTMLOptions";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "HTML Output Options";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.HTMLOptions_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
