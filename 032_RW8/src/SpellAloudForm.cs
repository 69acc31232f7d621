/*
 * Shows a small always-on-top window that spells a word aloud. One box holds the word, and a
 * second box fills in letter by letter as speech reaches each letter. On load the form attaches to
 * the shared highlighting engine, subscribes to its per-letter event and reads its three colors
 * from application settings; the engine then calls back through HighlightLetter while it speaks.
 * Color choices from the context menu take effect at once but are written to settings only by OK.
 * A static flag makes Show refuse a second open instance, and closing detaches from the engine and
 * clears that flag.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;


namespace RW8
{
	/// <summary>
	/// Fields that depend on the engine or settings stay null until the Load handler runs, so the
	/// button and menu handlers rely on Load having happened first.
	/// </summary>
	public class SpellAloudForm : System.Windows.Forms.Form
	{
		#region Defintions
		private System.Windows.Forms.Button btnOptions;
		private System.Windows.Forms.Button btnPlay;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.ContextMenu ctextMenu;
		private System.Windows.Forms.ColorDialog clrDialog;
		private System.Windows.Forms.MenuItem mnuBackground;
		private System.Windows.Forms.MenuItem mnuForeground;
		private System.Windows.Forms.MenuItem mnuHighlight;
		private System.Windows.Forms.RichTextBox rtfWord;
		private System.Windows.Forms.RichTextBox rtfLetters;
		/// <summary>
		/// Set in Load and set back to null in Closing; any engine call made after Closing lands in
		/// a catch and is only traced.
		/// </summary>
		private HighlightingEngine _hClass;
		private ApplicationSettings _settings;
		/// <summary>
		/// Kept so that Closing can remove the same delegate instance that Load added.
		/// </summary>
		private HighlightingEngine.SpellAloudDelegate spellEvent;
		/// <summary>
		/// Static, so it is shared by every instance of the form: it is set by Show and cleared by
		/// Closing.
		/// </summary>
		private static bool _alreadyOpen;
		/// <summary>
		/// These defaults are replaced in Load by the ARGB values stored in settings.
		/// </summary>
		private Color _backgroundColor=Color.Blue;
		private Color _foregroundColor=Color.Yellow;
		private Color _highlightColor=Color.White;
		private System.Windows.Forms.ToolTip toolTip;
		private System.ComponentModel.IContainer components;
		#endregion

		#region Initialise and destroy
		/// <summary>
		/// Builds only the controls. The engine, settings and stored colors are attached later in
		/// the Load handler.
		/// </summary>
		public SpellAloudForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		/// <summary>
		/// Clean up any resources being used.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
          this.components = new System.ComponentModel.Container();
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpellAloudForm));
          this.rtfWord = new System.Windows.Forms.RichTextBox();
          this.rtfLetters = new System.Windows.Forms.RichTextBox();
          this.btnOptions = new System.Windows.Forms.Button();
          this.btnPlay = new System.Windows.Forms.Button();
          this.btnCancel = new System.Windows.Forms.Button();
          this.btnOK = new System.Windows.Forms.Button();
          this.ctextMenu = new System.Windows.Forms.ContextMenu();
          this.mnuBackground = new System.Windows.Forms.MenuItem();
          this.mnuForeground = new System.Windows.Forms.MenuItem();
          this.mnuHighlight = new System.Windows.Forms.MenuItem();
          this.clrDialog = new System.Windows.Forms.ColorDialog();
          this.toolTip = new System.Windows.Forms.ToolTip(this.components);
          this.SuspendLayout();
          // 
          // rtfWord
          // 
          this.rtfWord.BackColor = System.Drawing.Color.Blue;
          this.rtfWord.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.rtfWord.ForeColor = System.Drawing.Color.Yellow;
          this.rtfWord.Location = new System.Drawing.Point(8, 8);
          this.rtfWord.Name = "rtfWord";
          this.rtfWord.ReadOnly = true;
          this.rtfWord.Size = new System.Drawing.Size(240, 40);
          this.rtfWord.TabIndex = 0;
          this.rtfWord.Text = "";
          // 
          // rtfLetters
          // 
          this.rtfLetters.BackColor = System.Drawing.Color.Blue;
          this.rtfLetters.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.rtfLetters.ForeColor = System.Drawing.Color.Yellow;
          this.rtfLetters.Location = new System.Drawing.Point(8, 56);
          this.rtfLetters.Name = "rtfLetters";
          this.rtfLetters.ReadOnly = true;
          this.rtfLetters.Size = new System.Drawing.Size(240, 40);
          this.rtfLetters.TabIndex = 1;
          this.rtfLetters.Text = "";
          // 
          // btnOptions
          // 
          this.btnOptions.BackColor = System.Drawing.SystemColors.Control;
          this.btnOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnOptions.Image")));
          this.btnOptions.Location = new System.Drawing.Point(256, 8);
          this.btnOptions.Name = "btnOptions";
          this.btnOptions.Size = new System.Drawing.Size(72, 40);
          this.btnOptions.TabIndex = 3;
          this.toolTip.SetToolTip(this.btnOptions, "Change Spell Aloud options");
          this.btnOptions.UseVisualStyleBackColor = false;
          this.btnOptions.Click += new System.EventHandler(this.btnOptions_Click);
          // 
          // btnPlay
          // 
          this.btnPlay.BackColor = System.Drawing.SystemColors.Control;
          this.btnPlay.Image = ((System.Drawing.Image)(resources.GetObject("btnPlay.Image")));
          this.btnPlay.Location = new System.Drawing.Point(256, 56);
          this.btnPlay.Name = "btnPlay";
          this.btnPlay.Size = new System.Drawing.Size(72, 40);
          this.btnPlay.TabIndex = 4;
          this.toolTip.SetToolTip(this.btnPlay, "Spell aloud the word in the text box");
          this.btnPlay.UseVisualStyleBackColor = false;
          this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
          // 
          // btnCancel
          // 
          this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
          this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
          this.btnCancel.Location = new System.Drawing.Point(256, 112);
          this.btnCancel.Name = "btnCancel";
          this.btnCancel.Size = new System.Drawing.Size(72, 24);
          this.btnCancel.TabIndex = 6;
          this.btnCancel.Text = "Cancel";
          this.btnCancel.UseVisualStyleBackColor = false;
          this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
          // 
          // btnOK
          // 
          this.btnOK.BackColor = System.Drawing.SystemColors.Control;
          this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
          this.btnOK.Location = new System.Drawing.Point(176, 112);
          this.btnOK.Name = "btnOK";
          this.btnOK.Size = new System.Drawing.Size(72, 24);
          this.btnOK.TabIndex = 5;
          this.btnOK.Text = "OK";
          this.btnOK.UseVisualStyleBackColor = false;
          this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
          // 
          // ctextMenu
          // 
          this.ctextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuBackground,
            this.mnuForeground,
            this.mnuHighlight});
          // 
          // mnuBackground
          // 
          this.mnuBackground.Index = 0;
          this.mnuBackground.Text = "Background Color";
          this.mnuBackground.Click += new System.EventHandler(this.mnuBackground_Click);
          // 
          // mnuForeground
          // 
          this.mnuForeground.Index = 1;
          this.mnuForeground.Text = "Foreground Color";
          this.mnuForeground.Click += new System.EventHandler(this.mnuForeground_Click);
          // 
          // mnuHighlight
          // 
          this.mnuHighlight.Index = 2;
          this.mnuHighlight.Text = "Highlight Color";
          this.mnuHighlight.Click += new System.EventHandler(this.mnuHighlight_Click);
          // 
          // SpellAloudForm
          // 
          this.AcceptButton = this.btnOK;
          this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
          this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(251)))));
          this.CancelButton = this.btnCancel;
          this.ClientSize = new System.Drawing.Size(338, 144);
          this.Controls.Add(this.btnCancel);
          this.Controls.Add(this.btnOK);
          this.Controls.Add(this.btnPlay);
          this.Controls.Add(this.btnOptions);
          this.Controls.Add(this.rtfLetters);
          this.Controls.Add(this.rtfWord);
          this.ForeColor = System.Drawing.Color.Black;
          this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
          this.MaximizeBox = false;
          this.Name = "SpellAloudForm";
          this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
          this.Text = "Spell Aloud";
          this.TopMost = true;
          this.Closing += new System.ComponentModel.CancelEventHandler(this.SpellAloudForm_Closing);
          this.Closed += new System.EventHandler(this.SpellAloudForm_Closed);
          this.Load += new System.EventHandler(this.SpellAloudForm_Load);
          this.ResumeLayout(false);
		}
		#endregion	
		#endregion

		#region Show
		/// <summary>
		/// Hides Form.Show. It returns Cancel without showing anything while another instance is
		/// open; otherwise it shows this form modelessly and returns OK.
		/// </summary>
		public DialogResult Show()
		{
			if (_alreadyOpen==true)
			{
				return DialogResult.Cancel;
			}
			else
			{base.Show();
				_alreadyOpen=true;
				return DialogResult.OK;
			}
		}
		#endregion

		#region Button Click Functions
		private void btnOptions_Click(object sender, System.EventArgs e)
		{
			try
			{
				Point pos = new Point(0,0);
				// The point is relative to the button, so the menu opens just below its bottom
				// edge.
				pos=new Point(0,btnOptions.Height);
				ctextMenu.Show(btnOptions,pos);
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.WriteLine("Error in method : "+ ex.ToString());
			}
		}

		private void mnuBackground_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The dialog starts on the current color, and Cancel leaves everything unchanged.
				clrDialog.Color=_backgroundColor;
				if(clrDialog.ShowDialog()!=DialogResult.Cancel)
				{ //check colours arent the same as each other
					// ToArgb compares the numeric value, so a named color and an unnamed color
					// with the same ARGB are treated as equal.
					if(_foregroundColor.ToArgb()==clrDialog.Color.ToArgb())
					{
						Jalnetro_Presentation_Services.Common_Dialogs.MessageBoxDialog msgDialog = new Jalnetro_Presentation_Services.Common_Dialogs.MessageBoxDialog();
						msgDialog.MessageText = "The background and foreground colors cannot be the same. Please choose a different color combination.";
						msgDialog.WindowTitle = _settings.ApplicationTitle;
						msgDialog.Show();
						// A rejected pick keeps the previous background color.
						return;
					}
					if(_highlightColor.ToArgb()==clrDialog.Color.ToArgb())
					{
						Jalnetro_Presentation_Services.Common_Dialogs.MessageBoxDialog msgDialog = new Jalnetro_Presentation_Services.Common_Dialogs.MessageBoxDialog();
						msgDialog.MessageText = "The background and hightlight colors cannot be the same. Please choose a different color combination.";
						msgDialog.WindowTitle = _settings.ApplicationTitle;
						msgDialog.Show();
						return;
					}

					// Applied to both boxes at once; it is saved to settings only if OK is
					// pressed.
					_backgroundColor=clrDialog.Color;
					rtfWord.BackColor=_backgroundColor;
					rtfLetters.BackColor=_backgroundColor;
				}
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.WriteLine("Error in method : "+ ex.ToString());
			}

		}

		private void mnuForeground_Click(object sender, System.EventArgs e)
		{
			try
			{
				clrDialog.Color=_foregroundColor;
				if(clrDialog.ShowDialog()!=DialogResult.Cancel)
				{	//check colours not same as each other
					if(_backgroundColor.ToArgb()==clrDialog.Color.ToArgb())
					{
						Jalnetro_Presentation_Services.Common_Dialogs.MessageBoxDialog msgDialog = new Jalnetro_Presentation_Services.Common_Dialogs.MessageBoxDialog();
						msgDialog.MessageText = "The foreground and background colors cannot be the same. Please choose a different color combination.";
						msgDialog.WindowTitle = _settings.ApplicationTitle;
						msgDialog.Show();
						return;
					}
					if(_highlightColor.ToArgb()==clrDialog.Color.ToArgb())
					{
						Jalnetro_Presentation_Services.Common_Dialogs.MessageBoxDialog msgDialog = new Jalnetro_Presentation_Services.Common_Dialogs.MessageBoxDialog();
						msgDialog.MessageText = "The foreground and highlight colors cannot be the same. Please choose a different color combination.";
						msgDialog.WindowTitle = _settings.ApplicationTitle;
						msgDialog.Show();
						return;
					}
					// Both boxes use this color for their text, and HighlightLetter also uses it
					// for the letters before the current one.
					_foregroundColor=clrDialog.Color;
					rtfWord.ForeColor=_foregroundColor;
					rtfLetters.ForeColor=_foregroundColor;
				}
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.WriteLine("Error in method : "+ ex.ToString());
			}
		}

		private void mnuHighlight_Click(object sender, System.EventArgs e)
		{
			try
			{
				clrDialog.Color=_highlightColor;
				if(clrDialog.ShowDialog()!=DialogResult.Cancel)
				{
					if(_foregroundColor.ToArgb()==clrDialog.Color.ToArgb())
					{
						Jalnetro_Presentation_Services.Common_Dialogs.MessageBoxDialog msgDialog = new Jalnetro_Presentation_Services.Common_Dialogs.MessageBoxDialog();
						msgDialog.MessageText = "The highlight and foreground colors cannot be the same. Please choose a different color combination.";
						msgDialog.WindowTitle = _settings.ApplicationTitle;
						msgDialog.Show();
						return;
					}
					if(_backgroundColor.ToArgb()==clrDialog.Color.ToArgb())
					{
						Jalnetro_Presentation_Services.Common_Dialogs.MessageBoxDialog msgDialog = new Jalnetro_Presentation_Services.Common_Dialogs.MessageBoxDialog();
						msgDialog.MessageText = "The highlight and background colors cannot be the same. Please choose a different color combination.";
						msgDialog.WindowTitle = _settings.ApplicationTitle;
						msgDialog.Show();
						return;
					}

					// Nothing is repainted here; the new highlight color is first used on the next
					// HighlightLetter call.
					_highlightColor=clrDialog.Color;
				}
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.WriteLine("Error in method : "+ ex.ToString());
			}
		}

		private void btnPlay_Click(object sender, System.EventArgs e)
		{
			try
			{
				AdminProhibitSettings ABS = AdminProhibitSettings.Instance;

				// The text is passed untrimmed, unlike SpellItAloud, which trims before speaking.
				string spell=rtfWord.Text;
				// A word on the administrator's prohibited list, in any case, is not spelt aloud.
				if(ABS.ProhibitedWords.Exists(word => string.Equals(word, spell, StringComparison.OrdinalIgnoreCase)))
				{
					Jalnetro_Presentation_Services.Common_Dialogs.MessageBoxDialog msgDialog = new Jalnetro_Presentation_Services.Common_Dialogs.MessageBoxDialog();
					msgDialog.MessageText = "The word cannot be spelt aloud as it is prohibited by the Administrator.";
					msgDialog.WindowTitle = _settings.ApplicationTitle;
					msgDialog.Show();
				}
				else
				{
					// Speech runs in the engine, which reports progress through the
					// HighlightLetter event subscribed in Load.
					_hClass.SpellAloudText(spell);
				}
            }
			catch(Exception ex)
			{
				System.Diagnostics.Trace.WriteLine("Error in method : "+ ex.ToString());
			}
		}

		/// <summary>
		/// Runs each say-like original through a whole-word regex and replaces any match with the
		/// replacement at the same index, so the two lists must line up. The returned string is the
		/// input after all replacements. If an error occurs, the string is returned as far as it
		/// was changed.
		/// </summary>
		private string IsAdminProhibitedWord(string sWordToCheck)
		{
			try
			{
				ArrayList saylikeOriginals = NetworkApplicationSettings.Instance.SayLikeSettings.SayLikeOriginals();
				ArrayList saylikeReplacements = NetworkApplicationSettings.Instance.SayLikeSettings.SayLikeReplacements();

				for (int i = 0; i < saylikeOriginals.Count; i++)
				{
					// The original is inserted into the pattern as-is, so regex metacharacters in
					// it act as pattern syntax.
					System.Text.RegularExpressions.Regex originalWord = new System.Text.RegularExpressions.Regex("\\b" + saylikeOriginals[i].ToString() + "\\b");

					if (originalWord.IsMatch(sWordToCheck))
					{
						sWordToCheck = originalWord.Replace(sWordToCheck, saylikeReplacements[i].ToString());
					}
				}

			}
			catch(Exception e)
			{
				System.Diagnostics.Trace.WriteLine("Error in method: " + e.ToString());
			}

			return sWordToCheck;
		}
		#endregion

		#region SpellItAloud
		/// <summary>
		/// Puts the trimmed text in the word box and speaks the box's contents. For example, "  cat
		/// " is shown and spoken as "cat".
		/// </summary>
		public void SpellItAloud(string text)
		{
			try
			{
				rtfWord.Text=text.Trim();
				_hClass.SpellAloudText(rtfWord.Text);
			}
			catch(Exception e)
			{
				System.Diagnostics.Trace.WriteLine("Error in method : "+ e.ToString());
			}
		}
		#endregion

		#region Word Selection Highlightling

		/// <summary>
		/// Called for each progress event from the engine. With 999999999 it does nothing; with 888
		/// it shows the whole word in the highlight color; any other value shows the first number
		/// characters and highlights the last of them.
		/// </summary>
		public void HighlightLetter(int number)
		{
			try
			{
				if (number==999999999)
				{
					return;
				}
				if (number==888)
				{
					rtfLetters.Text=rtfWord.Text;
					// Selecting the whole text lets SelectionColor recolor every character in one
					// step.
					rtfLetters.SelectionStart=0;
					rtfLetters.SelectionLength=rtfLetters.Text.Length;
					rtfLetters.SelectionColor=this._highlightColor;
				}
				else
				{
					this.rtfLetters.Text=string.Empty;
					// For example, with the word "cat" and number 2, this shows "ca"; all of it is
					// colored with the foreground color, and then "a" is recolored with the
					// highlight color.
					this.rtfLetters.Text=rtfWord.Text.Substring(0,number);
					rtfLetters.SelectionStart=0;
					rtfLetters.SelectionLength=rtfLetters.Text.Length;
					this.rtfLetters.SelectionColor=this._foregroundColor;
					
					// A number of 0 gives a negative start, and a number larger than the word
					// makes Substring throw; either error is caught and traced.
					rtfLetters.SelectionStart=number-1;
					rtfLetters.SelectionLength=1;
					this.rtfLetters.SelectionColor=this._highlightColor;
				}
			}
			catch(Exception e)
			{
				System.Diagnostics.Trace.WriteLine("Error in method : "+ e.ToString());
			}
		}
		#endregion

		#region OK/Cancel Button Functions
		private void btnOK_Click(object sender, System.EventArgs e)
		{	//The user has pressed the Ok button - save there selected options for 
			//the next time the Speech Aloud option is used
			_settings.SpellAloud.ForegroundColor=this._foregroundColor.ToArgb();
			_settings.SpellAloud.BackgroundColor=this._backgroundColor.ToArgb();
			_settings.SpellAloud.HighlightColor=this._highlightColor.ToArgb();
			this.Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Closes without saving, so the stored colors are read back the next time the form
			// loads.
			this.Close();
		}

		private void SpellAloudForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				// Tells the engine the window is gone, finishes the current speech operation and
				// unsubscribes, so later letter events no longer reach this form.
				_hClass.SpellAloudOpen=false;
				_hClass.SpeechOperation (HighlightingEngine.SpeechFunction.sfComplete);
				_hClass.HighlightLetter-=spellEvent;
				_hClass=null;
				// Cleared last; if an earlier step throws, the flag stays set and Show keeps
				// returning Cancel.
				_alreadyOpen = false;
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.WriteLine("Error in method : "+ ex.ToString());
			}
		
		}

		private void SpellAloudForm_Load(object sender, System.EventArgs e)
		{
			try
			{
				_hClass=HighlightingEngine.Instance;
				spellEvent = new HighlightingEngine.SpellAloudDelegate(_hClass_HighlightLetter);
				// Subscribing before the colors are read means the engine can call HighlightLetter
				// as soon as it raises the event.
				_hClass.HighlightLetter+=spellEvent;
				_hClass.SpellAloudOpen=true;
				_settings  = ApplicationSettings.Instance;
				_foregroundColor  = Color.FromArgb(_settings.SpellAloud.ForegroundColor);
				_backgroundColor = Color.FromArgb(_settings.SpellAloud.BackgroundColor);
				_highlightColor  = Color.FromArgb(_settings.SpellAloud.HighlightColor);
				this.rtfWord.BackColor=_backgroundColor;
				this.rtfLetters.BackColor=this._backgroundColor;
				this.rtfWord.ForeColor=_foregroundColor;
				this.rtfLetters.ForeColor=_foregroundColor;

				string iconFolder = "";
				iconFolder=Application.StartupPath+ "\\iconsets\\" + _settings.AppBar.ToolbarIconSet + "\\";	
				// The black high-contrast icons are used only when the system control color is
				// black and the icon set is neither "Professional" nor "Fun".
				if (SystemInformation.HighContrast)
				{
					if(SystemColors.Control.ToArgb()==Color.Black.ToArgb() && 
						_settings.AppBar.ToolbarIconSet!="Professional" && _settings.AppBar.ToolbarIconSet!="Fun")
					{
						//High contrast black
						this.BackColor=SystemColors.Control;
						this.ForeColor=SystemColors.ControlText;
						iconFolder = Application.StartupPath + "\\iconsets\\"+ _settings.AppBar.ToolbarIconSet + "\\HCBlack\\";
					}
				}

				// If an icon file is missing, the exception is caught and traced; the button keeps
				// the image loaded from resources.
				this.btnOptions.Image=Image.FromFile(iconFolder + "Cog32.ico");
				this.btnPlay.Image=Image.FromFile(iconFolder + "play32.ico");
			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.WriteLine("Error in method : "+ ex.ToString());
			}
		}

		/// <summary>
		/// Forwards each engine progress value unchanged to HighlightLetter.
		/// </summary>
		private void _hClass_HighlightLetter(int id)
		{
			try
			{
				this.HighlightLetter(id);

			}
			catch(Exception ex)
			{
				System.Diagnostics.Trace.WriteLine("Error in method : "+ ex.ToString());
			}
		}
		#endregion			

		private void SpellAloudForm_Closed(object sender, System.EventArgs e)
		{
			// Releases the form's components once it has closed.
			Dispose(true);
		}
	}
}
