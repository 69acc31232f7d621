/*
 * Shows a copy of a captured screenshot in a topmost window and highlights one OCR word on it. The
 * word is either colour-inverted as a padded block of pixels or outlined with a rectangle, chosen
 * by ScreenshotReader.UseBlock. Every highlight or clear call re-clones the master grab, so
 * earlier highlights vanish and the window is resized to the image plus 10 pixels. The close and
 * speak buttons raise ScreenShotClosedEvent and SpeakScreenShotEvent directly, so callers
 * subscribe to both before showing the window.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ScreenShotOCRUtils;

namespace HighlightingEngine
{
	public class DisplayWindow : System.Windows.Forms.Form
	{
		public delegate void ScreenShotClosed();
		public event ScreenShotClosed ScreenShotClosedEvent;
		
		public delegate void SpeakScreenShot();
		public event SpeakScreenShot SpeakScreenShotEvent;
		private System.Windows.Forms.PictureBox DisplayBox;
		private System.ComponentModel.Container components;
		private Bitmap MasterDisplay;
		private System.Windows.Forms.Button butXClose;
		private System.Windows.Forms.Button butSpeak;
		/// <summary>
		/// These start at -1 and only HighLightWordRectangle overwrites the two borders with XtraX
		/// and XtraY; block mode leaves them as they were.
		/// </summary>
		private int MasterYBorder = -1;
		private int MasterXBorder = -1;
		private int MasterCaptionHeight = -1;

		public DisplayWindow()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DisplayWindow));
			this.DisplayBox = new System.Windows.Forms.PictureBox();
			this.butXClose = new System.Windows.Forms.Button();
			this.butSpeak = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.DisplayBox)).BeginInit();
			this.SuspendLayout();
			// 
			// DisplayBox
			// 
			this.DisplayBox.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.DisplayBox.BackColor = System.Drawing.Color.Gold;
			this.DisplayBox.Location = new System.Drawing.Point(5, 5);
			this.DisplayBox.Name = "DisplayBox";
			this.DisplayBox.Size = new System.Drawing.Size(432, 163);
			this.DisplayBox.TabIndex = 0;
			this.DisplayBox.TabStop = false;
			this.DisplayBox.MouseLeave += new System.EventHandler(this.DisplayBox_MouseLeave);
			this.DisplayBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DisplayBox_MouseClick);
			this.DisplayBox.Paint += new System.Windows.Forms.PaintEventHandler(this.DisplayBox_Paint);
			this.DisplayBox.MouseEnter += new System.EventHandler(this.DisplayBox_MouseEnter);
			// 
			// butXClose
			// 
			this.butXClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.butXClose.BackColor = System.Drawing.Color.Red;
			this.butXClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.butXClose.ForeColor = System.Drawing.Color.White;
			this.butXClose.Location = new System.Drawing.Point(412, 3);
			this.butXClose.Name = "butXClose";
			this.butXClose.Size = new System.Drawing.Size(25, 23);
			this.butXClose.TabIndex = 1;
			this.butXClose.Text = "X";
			this.butXClose.UseVisualStyleBackColor = false;
			this.butXClose.Visible = false;
			this.butXClose.Click += new System.EventHandler(this.butXClose_Click);
			// 
			// butSpeak
			// 
			this.butSpeak.AccessibleDescription = "";
			this.butSpeak.AccessibleName = "";
			this.butSpeak.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.butSpeak.Image = ((System.Drawing.Image)(resources.GetObject("butSpeak.Image")));
			this.butSpeak.Location = new System.Drawing.Point(397, 136);
			this.butSpeak.Name = "butSpeak";
			this.butSpeak.Size = new System.Drawing.Size(40, 32);
			this.butSpeak.TabIndex = 7;
			this.butSpeak.Visible = false;
			this.butSpeak.Click += new System.EventHandler(this.butSpeak_Click);
			// 
			// DisplayWindow
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Gold;
			this.ClientSize = new System.Drawing.Size(440, 170);
			this.ControlBox = false;
			this.Controls.Add(this.butSpeak);
			this.Controls.Add(this.butXClose);
			this.Controls.Add(this.DisplayBox);
			this.ForeColor = System.Drawing.Color.Red;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Location = new System.Drawing.Point(12, 12);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DisplayWindow";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.TopMost = true;
			this.Load += new System.EventHandler(this.DisplayWindow_Load);
			this.MouseEnter += new System.EventHandler(this.DisplayWindow_MouseEnter);
			this.MouseLeave += new System.EventHandler(this.DisplayWindow_MouseLeave);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DisplayWindow_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.DisplayBox)).EndInit();
			this.ResumeLayout(false);

		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		public void HighLightWord(OCR.WordXY WordInfo, Color BoxColor, int BoxWeight, int XtraX, int XtraY, Bitmap MasterGrab)
		{
			if (ApplicationSettings.Instance.ScreenshotReader.UseBlock)
			{
				this.HighLightWordBlock(WordInfo, BoxColor, BoxWeight, XtraX, XtraY, MasterGrab);
			} 
			else 
			{
				this.HighLightWordRectangle(WordInfo, BoxColor, BoxWeight, XtraX, XtraY, MasterGrab);
			}
			// Each highlight clones the grab twice, so a collection is forced here to reclaim
			// bitmaps left over from earlier calls.
			GC.Collect();
		}

		private void HighLightWordBlock(OCR.WordXY WordInfo, Color BoxColor, int BoxWeight, int XtraX, int XtraY, Bitmap MasterGrab)
		{
			Bitmap MyBMP = null;
			MyBMP = (Bitmap)MasterGrab.Clone();
			this.MasterDisplay = (Bitmap)MasterGrab.Clone();
			if (MasterDisplay != null)
			{
				// The 10 extra pixels give a 5-pixel margin on each side, matching DisplayBox's
				// location of (5,5).
				if (this.Size != new Size(MasterDisplay.Width + 10, MasterDisplay.Height + 10))
					this.Size = new Size(MasterDisplay.Width + 10, MasterDisplay.Height + 10);
				if (this.DisplayBox.Size != new Size(MasterDisplay.Width + 10, MasterDisplay.Height + 10))
					this.DisplayBox.Size = new Size(MasterDisplay.Width + 10, MasterDisplay.Height + 10);
			
				if (!ApplicationSettings.Instance.ScreenshotReader.AutoCloseAfterReading)
				{
					this.butXClose.Visible = true;
				}
			}
			
			// The box pads the word by 5 pixels plus BoxWeight on each side, and both loops are
			// inclusive. For example, LeftBottomX=100, RightTopX=140, RightTopY=20, LeftBottomY=35
			// and BoxWeight=2 give x from 93 to 145 and y from 13 to 40.
			int MinX = WordInfo.LeftBottomX - 5 - BoxWeight;
			int Width = (WordInfo.RightTopX - WordInfo.LeftBottomX + 10 + BoxWeight);
			int MinY = WordInfo.RightTopY - 5 - BoxWeight;
			int Height = (WordInfo.LeftBottomY - WordInfo.RightTopY + 10 + BoxWeight);

			for (int currentY = MinY; currentY <= (MinY + Height); currentY++)
			{
				for (int currentX = MinX; currentX <= (MinX + Width); currentX++)
				{
					// Out of bounds patch
					int workingX = currentX;
					int workingY = currentY;
					// Coordinates are clamped to the bitmap edge because GetPixel and SetPixel
					// throw for points outside the image.
					if (workingX >= MyBMP.Width) workingX = MyBMP.Width -1;
					if (workingX < 0) workingX = 0;
					if (workingX > MyBMP.Width -1) workingX = MyBMP.Width -1;
					if (workingY < 0) workingY = 0;
					if (workingY > MyBMP.Height -1) workingY = MyBMP.Height -1;
					Color NewColor;
					Color OldColor;
					OldColor = MyBMP.GetPixel(workingX, workingY);
					int rbit;
					int gbit;
					int bbit;
					// XOR with the box colour inverts the chosen channels, so applying it twice
					// restores the pixel. For example, white XOR yellow (255,255,0) gives blue
					// (0,0,255), and the result is fully opaque.
					rbit = OldColor.R ^ BoxColor.R;
					gbit = OldColor.G ^ BoxColor.G;
					bbit = OldColor.B ^ BoxColor.B;
					NewColor = Color.FromArgb(rbit, gbit, bbit);
					MyBMP.SetPixel(workingX, workingY, NewColor);
				}
			}
			this.DisplayBox.Image = MyBMP;
			DisplayBox.Refresh();
		}

		private void HighLightWordRectangle(OCR.WordXY WordInfo, Color BoxColor, int BoxWeight, int XtraX, int XtraY, Bitmap MasterGrab)
		{
			MasterXBorder = XtraX;
			MasterYBorder = XtraY;

			Bitmap MyBMP = null;
			MyBMP = (Bitmap)MasterGrab.Clone();
			this.MasterDisplay = (Bitmap)MasterGrab.Clone();
			if (MasterDisplay != null)
			{
				if (this.Size != new Size(MasterDisplay.Width + 10, MasterDisplay.Height + 10))
					this.Size = new Size(MasterDisplay.Width + 10, MasterDisplay.Height + 10);
			
				if (!ApplicationSettings.Instance.ScreenshotReader.AutoCloseAfterReading)
				{
					this.butXClose.Visible = true;
				}
			}
			
			Graphics g = Graphics.FromImage(MyBMP);
			Pen MyPen = new Pen(BoxColor);
			MyPen.Width = BoxWeight;
			// This uses the same padded geometry as the block mode, drawn as an outline with a pen
			// BoxWeight pixels wide.
			g.DrawRectangle(MyPen, WordInfo.LeftBottomX - 5 - BoxWeight, WordInfo.RightTopY - 5 - BoxWeight, WordInfo.RightTopX - WordInfo.LeftBottomX + 10 + BoxWeight, WordInfo.LeftBottomY - WordInfo.RightTopY + 10 + BoxWeight);
			g.Save();
			this.DisplayBox.Image = MyBMP;
		}


		/// <summary>
		/// Shows an unmarked clone of the grab; any exception, such as from a null grab, is written
		/// to Trace instead of being thrown.
		/// </summary>
		public void ClearAllHighlights(Bitmap MasterGrab)
		{
			try
			{
				Bitmap MyBMP = null;

				MyBMP = (Bitmap)MasterGrab.Clone();
				this.MasterDisplay = (Bitmap)MasterGrab.Clone();
				if (MasterDisplay != null)
				{
					if (this.Size != new Size(MasterDisplay.Width + 10, MasterDisplay.Height + 10))
						this.Size = new Size(MasterDisplay.Width + 10, MasterDisplay.Height + 10);
				}
				this.DisplayBox.Image = MyBMP;
			} 
			catch(Exception E) 
			{
				Trace.WriteLine("Error in method: " + E.ToString());
			}
		}
		private void DisplayBox_Paint(object sender, PaintEventArgs e)
		{
			// This keeps the picture box beneath the close and speak buttons that sit over its
			// corners.
			DisplayBox.SendToBack();
		}

		private void DisplayWindow_Load(object sender, EventArgs e)
		{
		}

		private void DisplayWindow_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing through the X button raises this event twice, once from its click handler
			// and once here.
			this.ScreenShotClosedEvent();
		}

		private void DisplayWindow_MouseEnter(object sender, EventArgs e)
		{
		}

		private void DisplayWindow_MouseLeave(object sender, EventArgs e)
		{
			// In auto-close mode the X button is shown only while the pointer is over the picture;
			// otherwise it stays visible once a highlight has shown it.
			if (ApplicationSettings.Instance.ScreenshotReader.AutoCloseAfterReading)
			{
				butXClose.Visible = false;
			}

			this.DisplayBox.Refresh();
		}

		private void DisplayBox_MouseEnter(object sender, EventArgs e)
		{
			this.butXClose.Visible = true;
			DisplayBox.Refresh();
		}

		private void DisplayBox_MouseLeave(object sender, EventArgs e)
		{
		}

		private void DisplayBox_MouseClick(object sender, MouseEventArgs e)
		{
		}

		private void pictureBox1_Click(object sender, EventArgs e)
		{
		
		}
		public new void Close()
		{
			base.Close();
		}

		private void butSpeak_Click(object sender, EventArgs e)
		{
			// The button hides itself so it can't be clicked again until ShowSpeakButton runs.
			this.butSpeak.Visible = false;
			this.SpeakScreenShotEvent();
		}

		private void butXClose_Click(object sender, EventArgs e)
		{
			this.ScreenShotClosedEvent();
			this.Close();
		}

		public void ShowSpeakButton ()
		{
			try
			{
				this.butSpeak.Visible = true;

				// When the window is short enough that the bottom-anchored speak button overlaps
				// the X button, the X button is brought to front and shrunk to 19 by 16. The width
				// check moves it 5 pixels right only once, so repeated calls don't drift it.
				if (this.butSpeak.Top < (this.butXClose.Top + this.butXClose.Height))
				{
					this.butXClose.BringToFront();
					if (this.butXClose.Width != 19)
						this.butXClose.Left += 5;
					this.butXClose.Width = 19;
					this.butXClose.Height = 16;
				} 
			} 
			catch(Exception E) 
			{
				Trace.WriteLine("Error in method: " + E.ToString());
			}
		}
	}
}
