/*
 * Shows one word at a time in large text on a borderless, topmost window, driven by events from
 * the shared HighlightingEngine instance. Load subscribes two handlers to it: one picks a word by
 * its 1-based position in the list given through WordArray, then resizes and centres the window
 * around it; the other hides the window by moving it off-screen. Closing removes those same
 * delegate instances. WordArray has to be set before the first highlight event arrives, since the
 * handler reads it each time.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using Jalnetro_Presentation_Services.Common_Dialogs;
using Word = Microsoft.Office.Interop.Word;

namespace RW8
{
	/// <summary>
	/// Summary description for OneWordDisplayForm.
	/// </summary>
	public partial class OneWordDisplayForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblDisplay;
		private System.ComponentModel.Container components = null;
		
		/// <summary>
		/// Write-only; the list is copied to a string[] on every highlight, so an element that is
		/// not a string makes that call throw, and the handler only traces it.
		/// </summary>
		public ArrayList WordArray
		{
			set {_wordArray = value;}
		}

		/// <summary>
		/// Both delegates are kept in fields so Closing can remove the very instances that Load
		/// added.
		/// </summary>
		private HighlightingEngine.HighlightWordInWindowDelegate _highlightWordEvent;
		private HighlightingEngine.SimpleDelegate _removeHiglightEvent;
		private ArrayList _wordArray;
		private HighlightingEngine _hClass;

        private ApplicationSettings _settings;

		public OneWordDisplayForm()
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
				if ( components != null )
					components.Dispose();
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
            lblDisplay = new Label();
            SuspendLayout();
            // 
            // lblDisplay
            // 
            lblDisplay.AutoSize = true;
            lblDisplay.BackColor = Color.Blue;
            lblDisplay.Font = new Font("Microsoft Sans Serif", 48F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblDisplay.ForeColor = Color.Yellow;
            lblDisplay.Location = new Point(0, 0);
            lblDisplay.Name = "lblDisplay";
            lblDisplay.Size = new Size(334, 76);
            lblDisplay.TabIndex = 2;
            lblDisplay.Text = "label yujuy";
            lblDisplay.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // OneWordDisplayForm
            // 
            AutoScaleBaseSize = new Size(10, 24);
            ClientSize = new Size(8, 8);
            Controls.Add(lblDisplay);
            Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            FormBorderStyle = FormBorderStyle.None;
            Name = "OneWordDisplayForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "OnWordDisplayForm";
            TopMost = true;
            Closing += new CancelEventHandler(OneWordDisplayForm_Closing);
            Load += new EventHandler(OneWordDisplayForm_Load);
            ResumeLayout(false);

		}
		#endregion
				
		private void _hClass_HighlightWordInWindow(int wordNumber, Word.WdColor foreColor, Word.WdColor previousColor)
		{
			try
			{
				// Invoke runs the update on the thread that owns the form and blocks the caller
				// until it finishes; if the window handle is gone, Invoke throws and the outer
				// catch traces it.
				this.Invoke(new MethodInvoker(delegate()
	               {
					try
					{
						lblDisplay.BackColor = Color.Brown;
						lblDisplay.ForeColor = Color.Yellow;

						string[] tempWords = (string[])_wordArray.ToArray(typeof(string));
						// wordNumber is 1-based: 1 shows tempWords[0]; 0 or a number past the end
						// throws and is only traced, leaving the previous word on screen.
						lblDisplay.Text = tempWords[wordNumber - 1];

						// The width is capped at the working area; otherwise it is the label plus
						// 20. With a 334-wide label on a 1920-wide area the window becomes 354
						// wide.
						this.Width = (lblDisplay.Width + 40) > System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width ? 
							System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width : (lblDisplay.Width+20);
						this.Height = (lblDisplay.Height+20) > System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height ? 
							System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height : (lblDisplay.Height+20);
						// Centres the window on the primary screen's working area, e.g. (1920 -
						// 354) / 2 = 783.
						this.Left = (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - this.Width)/2;
						this.Top = (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - this.Height)/2;
						
						this.TopMost = true;

						Visible = true;
					}
					catch (Exception exp) 
					{ 
						Trace.WriteLine(exp.ToString()); 
					}
				}));
			}
			catch (Exception exp)
			{
				Trace.WriteLine("Error in method : " + exp.ToString());
			}
		}

		private Color GetColorFromName(string sColorName)
		{
			try
			{
				Color tmpColor;

				tmpColor = Color.FromName(sColorName);

				// Color.FromName gives an ARGB of 0 for a name it does not know, so the text is
				// then parsed as hex ARGB; "FF0000FF" gives alpha FF and blue FF.
				if (tmpColor.ToArgb() == 0)				// If colour returned 0 (black) then check for hex value
					return Color.FromArgb(Int32.Parse (sColorName, System.Globalization.NumberStyles.HexNumber));
				else
					return Color.FromName (sColorName);
			}
			catch(Exception exp)
			{
				Trace.WriteLine ("Error in method: " + exp.ToString());

				// Text that is neither a known name nor valid hex ends up here.
				return Color.Empty;
			}
		}

		private void _hClass_RemoveHighlightInWindow()
		{
			this.Invoke(new MethodInvoker(delegate() 
				{ 
					// Moves the window off-screen before hiding it, matching the position Load
					// starts it at.
					this.Top = -1000;
				Visible = false; 
				}));
		}

		private void OneWordDisplayForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			//Detach for WordPlayer highlight event
			_hClass.HighlightWordInWindow -= _highlightWordEvent;

			//Detach for WordPlayer remove highlight event
			_hClass.RemoveHighlightInWindow -= _removeHiglightEvent;
		}

		private void OneWordDisplayForm_Load(object sender, System.EventArgs e)
		{
			//Create a global HighlightingEngine
			_hClass = HighlightingEngine.Instance;

			//Initialise the highlighting event
			_highlightWordEvent = new HighlightingEngine.HighlightWordInWindowDelegate(_hClass_HighlightWordInWindow);
			_removeHiglightEvent = new HighlightingEngine.SimpleDelegate(_hClass_RemoveHighlightInWindow);

			//Attach for WordPlayer highlight event
			_hClass.HighlightWordInWindow += _highlightWordEvent;

			//Attach for WordPlayer remove highlight event
			_hClass.RemoveHighlightInWindow += _removeHiglightEvent;

			// Assigns top way off screen
			this.Top = -1000;
		}

	}
}
