/*
 * Shows text in an embedded web browser window and has a highlighting engine speak it. Setting
 * passedText or WordArray writes a blank styled HTML page into the user folder and points the
 * browser at it. Load places the form from saved settings, subscribes to the engine and starts
 * tmrRead. tmrRead fills the page body with the stored text and, unless OpenInTextReader is true,
 * starts tmrSpeech, which asks the engine to play. When the engine signals the end of highlighting
 * with auto-close on, tmrClose closes the form, and Closing saves the geometry and detaches from
 * the engine.
 */
using System;
using System.Drawing;
using CommonControls;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using AxSHDocVw;

namespace RW8
{
    /// <summary>
    /// Summary description for TextReaderForm.
    /// </summary>
    public class TextReaderForm : System.Windows.Forms.Form
    {
		private MainMenu mainMenu1;
		/// <summary>
		/// Created in Load and used again in Closing to detach this form's handler from
		/// RemoveHighlightInWindow.
		/// </summary>
		private HighlightingEngine.SimpleDelegate _removeHiglightEvent;
		private ArrayList _wordArray;
		private HighlightingEngine _hClass;
		private ApplicationSettings _settings;
        /// <summary>
        /// When true, tmrRead only shows the text and does not start tmrSpeech.
        /// </summary>
        private bool _openInTextReader;

		/// <summary>
		/// The array of words used by the highlighting engine etc.
		/// </summary>
		public ArrayList WordArray
		{
			set
			{
				// The settings are fetched here as well as in Load, because this setter needs the
				// user path and font values.
				_settings = ApplicationSettings.Instance;
				_wordArray = value;
				try
				{
					// Navigate takes its optional arguments as ref objects, so boxed placeholders
					// are built here.
					object o = 0;
					object h = string.Empty;
					object g = string.Empty;
					object l = string.Empty;

					// FileMode.Create replaces any earlier TextReader.htm; both property setters
					// write this same file.
					StreamWriter ssw = new StreamWriter(new FileStream(_settings.CurrentPath.UserPath + @"\TextReader.htm",FileMode.Create,FileAccess.ReadWrite));
					// create the css needed for the textreader it uses <style> because 
					//it is a sytle not css file
					string css = "<style TYPE=\"text/css\">";
					css += "<!--";
					css += "B, BODY, DL, DT, DD, DIR, EM, H1, H2, H3, H4, H5, H6, I, LI, OL, UL, P, SPAN, STRONG, TABLE, TH, TD, TR  ";
					// The configured font name and point size apply to every tag in the selector
					// above, so the inserted text uses them.
					css = css + "{font-family: " + _settings.Speech.TextReaderOneWordFontName+";";
					css = css + "font-size:" + _settings.Speech.TextReaderOneWordFontSize.ToString()+"pt;";
					css += "}";
					css += "-->";
					css += "</style>";

					ssw.Write("<HTML>");
					ssw.Write(css);
					ssw.Write("<BODY></BODY>");
					ssw.Write("</HTML>");
					ssw.Flush();
					ssw.Close();
					GC.Collect();

					string tname = _settings.CurrentPath.UserPath;
					// One trailing backslash is dropped so the joined path has a single separator;
					// e.g. "Data\" becomes "Data", giving "Data\TextReader.htm". An empty UserPath
					// makes Substring throw, and the catch below traces it.
					if (tname.Substring(tname.Length-1,1) == "\\")
					{
						tname = tname.Substring(0,tname.Length-1);
					}
					axBrowser.Navigate(tname + @"\TextReader.htm", ref o, ref h, ref g, ref l);
					// DoEvents lets the browser control process the navigation before the setter
					// returns.
					Application.DoEvents();
					GC.Collect();
				}
				catch(Exception ef)
				{
					// Failures are only traced, so the page may be left stale or missing.
					System.Diagnostics.Trace.WriteLine("Error in method : " + ef.ToString());
				}
			}
		}

		/// <summary>
		/// The text to read
		/// </summary>
		private string _passedText = "";
        /// <summary>
        /// Holds the text that tmrRead_Tick inserts into the page body; setting it also rewrites
        /// and reloads the blank page.
        /// </summary>
        public string passedText
        {
            set
            {
                // Encoding must come before the <BR> replacements, or the inserted tags would be
                // escaped too. For example, "a<b\r\nc" becomes "a&lt;b<BR>c<BR>".
                _passedText = System.Net.WebUtility.HtmlEncode(value);
                _settings = ApplicationSettings.Instance;
                
                _passedText = _passedText.Replace("\r\n", "<BR>");
                // Handles any lone LF left after the CRLF pass; a lone CR is not converted. A
                // final <BR> is always appended.
                _passedText = _passedText.Replace("\n", "<BR>");
                _passedText = _passedText + "<BR>";
                
                try
                {
                    object o = 0;
                    object h = string.Empty;
                    object g = string.Empty;
                    object l = string.Empty;

                    StreamWriter ssw = new StreamWriter(new FileStream(_settings.CurrentPath.UserPath + @"\TextReader.htm", FileMode.Create, FileAccess.ReadWrite));
                    // create the css needed for the textreader it uses <style> because 
                    //it is a sytle not css file
                    string css = "<style TYPE=\"text/css\">";
                    css += "<!--";
                    css += "B, BODY, DL, DT, DD, DIR, EM, H1, H2, H3, H4, H5, H6, I, LI, OL, UL, P, SPAN, STRONG, TABLE, TH, TD, TR  ";
                    css = css + "{font-family: " + _settings.Speech.TextReaderOneWordFontName + ";";
                    css = css + "font-size:" + _settings.Speech.TextReaderOneWordFontSize.ToString() + "pt;";
                    css += "}";
                    css += "-->";
                    css += "</style>";

                    ssw.Write("<HTML>");
                    ssw.Write(css);
                    ssw.Write("<BODY></BODY>");
                    ssw.Write("</HTML>");
                    ssw.Flush();
                    ssw.Close();
                    GC.Collect();

                    string tname = _settings.CurrentPath.UserPath;
                    if (tname.Substring(tname.Length - 1, 1) == "\\")
                    {
                        tname = tname.Substring(0, tname.Length - 1);
                    }
                    axBrowser.Navigate(tname + @"\TextReader.htm", ref o, ref h, ref g, ref l);
                    Application.DoEvents();
                    GC.Collect();
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine("Error in method : " + ex.ToString());
                }
            }
        }
        
        /// <summary>
        /// Write-only; tmrRead_Tick reads the flag to decide whether speech starts.
        /// </summary>
        public bool OpenInTextReader
        {
            set
            {
                _openInTextReader = value;
            }
        }

        #region win32
        [DllImport("user32.dll")]
	    private static extern uint SetForegroundWindow(uint _hWnd);
	    #endregion

        /// <summary>
        /// Static, so it is shared by every instance: Show sets it and the Closing handler clears
        /// it.
        /// </summary>
        private static bool _alreadyOpen;

        /// <summary>
        /// Override show to ensure only one instance of the form is displayed at any onej time.
        /// 
        /// </summary>
        /// <returns></returns>
        public DialogResult Show()
	    {
		    // While the flag is set, the call returns Cancel without showing; otherwise the form
		    // is shown and OK is returned.
		    if (_alreadyOpen)
			    return DialogResult.Cancel;
		    else
		    {
			    base.Show();
			    _alreadyOpen = true;
			    return DialogResult.OK;
		    }
	    }

        private MenuItem mnuFile;
        private MenuItem mnuAutoClose;
        private MenuItem mnuExit;
        private Timer tmrRead;
        private AxWebBrowser axBrowser;
        private Timer tmrSpeech;
        private Timer tmrClose;
        private System.ComponentModel.IContainer components;

		/// <summary>
		/// Constructor
		/// </summary>
        /// <param name="resources"></param>
		public TextReaderForm(IResources resources)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Designer menu and title texts are replaced with localized strings looked up by key.
            mnuFile.Text = resources.GetLocalizedValue("AllFile");
            mnuExit.Text = resources.GetLocalizedValue("AllExit");
            this.Text = resources.GetLocalizedValue("TextReaderTitle");
            mnuAutoClose.Text = resources.GetLocalizedValue("TextReaderAutoClose");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are freed only when disposing is true; the base class handles the
			// rest.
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

		// Inserted the following section manually due to problems between the
		// Managed and Unmanaged Web Browser controls

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextReaderForm));
            this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
            this.mnuFile = new System.Windows.Forms.MenuItem();
            this.mnuAutoClose = new System.Windows.Forms.MenuItem();
            this.mnuExit = new System.Windows.Forms.MenuItem();
            this.tmrRead = new System.Windows.Forms.Timer(this.components);
            this.tmrSpeech = new System.Windows.Forms.Timer(this.components);
            this.tmrClose = new System.Windows.Forms.Timer(this.components);
            this.axBrowser = new AxSHDocVw.AxWebBrowser();
            ((System.ComponentModel.ISupportInitialize)(this.axBrowser)).BeginInit();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuFile});
            // 
            // mnuFile
            // 
            this.mnuFile.Index = 0;
            this.mnuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuAutoClose,
            this.mnuExit});
            this.mnuFile.Text = "&File";
            // 
            // mnuAutoClose
            // 
            this.mnuAutoClose.Index = 0;
            this.mnuAutoClose.Text = "&Auto Close after reading";
            this.mnuAutoClose.Click += new System.EventHandler(this.mnuAutoClose_Click);
            // 
            // mnuExit
            // 
            this.mnuExit.Index = 1;
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // tmrRead
            // 
            this.tmrRead.Interval = 1500;
            this.tmrRead.Tick += new System.EventHandler(this.tmrRead_Tick);
            // 
            // tmrSpeech
            // 
            this.tmrSpeech.Interval = 500;
            this.tmrSpeech.Tick += new System.EventHandler(this.tmrSpeech_Tick);
            // 
            // tmrClose
            // 
            this.tmrClose.Tick += new System.EventHandler(this.tmrClose_Tick);
            // 
            // axBrowser
            // 
            this.axBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axBrowser.Enabled = true;
            this.axBrowser.Location = new System.Drawing.Point(0, 0);
            this.axBrowser.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axBrowser.OcxState")));
            this.axBrowser.Size = new System.Drawing.Size(568, 232);
            this.axBrowser.TabIndex = 4;
            // 
            // TextReaderForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(568, 232);
            this.Controls.Add(this.axBrowser);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this.mainMenu1;
            this.Name = "TextReaderForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Text Reader";
            this.TopMost = true;
            this.Activated += new System.EventHandler(this.TextReaderForm_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.TextReaderForm_Closing);
            this.Load += new System.EventHandler(this.TextReaderForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.axBrowser)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		private void TextReaderForm_Activated(object sender, EventArgs e)
		{
		}

		private void mnuExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void TextReaderForm_Load(object sender, System.EventArgs e)
		{
			try
			{
				// The handler is attached before tmrRead is enabled, so the engine's
				// end-of-highlight event reaches this form once speech starts.
				_hClass = HighlightingEngine.Instance;
				_settings = ApplicationSettings.Instance;
				_removeHiglightEvent = new HighlightingEngine.SimpleDelegate(_hClass_RemoveHighlightInWindow);
				_hClass.RemoveHighlightInWindow += _removeHiglightEvent;
				this.PutIconOnForm(this,"Play24.ico");

				mnuAutoClose.Checked=_settings.Speech.TextReaderAutoClose;
				// The saved colour name is turned into the BackColors member with the same name
				// through ConvertToEnum.
				_hClass.InternalBackColor = (HighlightingEngine.BackColors)ConvertToEnum(typeof(HighlightingEngine.BackColors),_settings.Speech.HighlightingBackColour);

				// A negative saved position centres the form on the primary screen; e.g. screen
				// width 1920 and form width 568 gives Left = 960 - 284 = 676.
				if (_settings.Speech.TextReaderLeft < 0)
				{
					this.Left = (Screen.PrimaryScreen.Bounds.Width / 2) - (this.Width / 2);
				}
				else
				{
					this.Left = _settings.Speech.TextReaderLeft;
				}
				if (_settings.Speech.TextReaderTop < 0)
				{
					this.Top = (Screen.PrimaryScreen.Bounds.Height / 2) - (this.Height / 2);
				}
				else
				{
					this.Top = _settings.Speech.TextReaderTop;
				}
				
				// The saved size is applied after positioning, so any centring above used the
				// form's earlier size.
				this.Width = _settings.Speech.TextReaderWidth;
				this.Height = _settings.Speech.TextReaderHeight;
				// tmrRead fires 1500 ms later and fills the page that the property setters loaded.
				tmrRead.Enabled=true;
			}
			catch(Exception ef)
			{
				System.Diagnostics.Trace.WriteLine("Error in method : " + ef.ToString());
			}
		}
		private void PutIconOnForm(Form frmForIcon,  string sIconName)
		{
			try
			{

				// The icon path is StartupPath\iconsets\<icon set>\, with HCBlack\ added only
				// under high contrast with black control colour and an icon set other than
				// Professional or Fun.
				string sIconFile = Application.StartupPath + @"\iconsets\" + _settings.AppBar.ToolbarIconSet + @"\";
				string sFileToReturn = "";

				//translate icon to its high contrast equivalent
				if(System.Windows.Forms.SystemInformation.HighContrast)
				{
					//only for default black high contrast theme which is actually custom theme
					if (SystemColors.Control.ToArgb() == Color.Black.ToArgb() && _settings.AppBar.ToolbarIconSet != "Professional" &&  _settings.AppBar.ToolbarIconSet != "Fun") 
						sIconFile += @"HCBlack\";		
				}
				//get full icon 
				sFileToReturn = sIconFile + sIconName;

				//if it exists set the icon on this form
				if (System.IO.File.Exists(sFileToReturn))
				{
					// If the file does not exist, the form keeps the icon from its resources.
					System.Drawing.Icon myIcon = new System.Drawing.Icon(sFileToReturn);
					frmForIcon.Icon = myIcon;
				}
			}
			catch(Exception ef)
			{
				System.Diagnostics.Trace.WriteLine("Error in method: " + ef.ToString());
            }
		}
		#region _hClass Code2
		// a lot of these are required by the OCX not just by the application itself
		private void _hClass_RemoveHighlightInWindow()
		{
			_hClass.UnhighlightTextreader();
			// Closing is started through tmrClose rather than called directly, so the form closes
			// on a later timer tick after this event handler returns.
			if (_settings.Speech.TextReaderAutoClose && _hClass.IsEndofDocument() )
				tmrClose.Enabled = true;
		}
		#endregion
		private void TextReaderForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Restores the engine's back colour from settings, stops speech, detaches the handler,
			// allows a new Show and saves the window geometry for the next Load.
			_hClass.BackColor=(HighlightingEngine.BackColors) ConvertToEnum(typeof(HighlightingEngine.BackColors),_settings.Speech.HighlightingBackColour);
			_hClass.SpeechOperation(HighlightingEngine.SpeechFunction.NONE);
			_hClass.RemoveHighlightInWindow -= _removeHiglightEvent;
			_alreadyOpen=false;
			_settings.Speech.TextReaderLeft=this.Left;
			_settings.Speech.TextReaderTop=this.Top;
			_settings.Speech.TextReaderWidth=this.Width;
			_settings.Speech.TextReaderHeight=this.Height;
		}

		private void mnuAutoClose_Click(object sender, System.EventArgs e)
		{
			// Toggles the saved setting and keeps the menu check mark in step with it.
			if (_settings.Speech.TextReaderAutoClose)
				_settings.Speech.TextReaderAutoClose=false;
			else
				_settings.Speech.TextReaderAutoClose=true;
			mnuAutoClose.Checked = _settings.Speech.TextReaderAutoClose;
		}

		private void tmrRead_Tick(object sender, System.EventArgs e)
		{
			// This brings the window forward before the document is filled and speech is started
			// (Activate, as user32's SetForegroundWindow is not there under Mono).
			Activate();
			System.Windows.Forms.Application.DoEvents();
			object flags = string.Empty;
			object targetFrame = string.Empty;
			object postData = string.Empty;
			try
			{
				// Any failure here, such as a document that is not ready, lands in the catch,
				// which also disables the timer, so the fill is attempted only once.
				mshtml.HTMLDocument thisDocument = (mshtml.HTMLDocument)axBrowser.Document;
				tmrRead.Enabled = false;
				// The encoded text with its <BR> breaks goes into one paragraph, styled by the CSS
				// in the page head.
				thisDocument.body.innerHTML = "<p>" + _passedText + "</p>";
				if (!_openInTextReader)
				{
					((mshtml.IHTMLBodyElement)thisDocument.body).createTextRange();
					// Speech starts 500 ms later through tmrSpeech.
					tmrSpeech.Enabled = true;
				}
            }
			catch(Exception ef)
			{
				System.Diagnostics.Trace.WriteLine("Error in method : " + ef.ToString());
				tmrRead.Enabled = false;
			}
		}


		private void tmrSpeech_Tick(object sender, System.EventArgs e)
		{
			try
			{
				// The timer is disabled first so that PLAY is requested once per start.
				tmrSpeech.Enabled = false;
				_hClass.SpeechOperation(HighlightingEngine.SpeechFunction.PLAY);
			}
			catch(Exception ef)
			{
				System.Diagnostics.Trace.WriteLine("Error in method : " + ef.ToString());
			}
		}
		#region ConvertToEnum
		/// <summary>
		/// Scans the type's public fields for one whose name equals Value exactly, including case,
		/// and returns that field's value; no match or an exception yields a plain new object.
		/// </summary>
		private static object ConvertToEnum(Type t, string Value)
		{
			try
			{
				FieldInfo[] FieldList = t.GetFields();
				foreach(FieldInfo field in FieldList)
				{
					if(field.Name == Value)
					{
						return field.GetValue(null);
					}
				}
			
				return new object();
			}
			catch(Exception ef)
			{
				System.Diagnostics.Trace.WriteLine("Error in method: " + ef.ToString());
				return new object();
			}
		}
		#endregion


		private void tmrClose_Tick(object sender, System.EventArgs e)
		{
			// Close raises the Closing handler, which saves the geometry and detaches from the
			// engine.
			Close();
		}
	}
}
