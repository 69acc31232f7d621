// Its namespace, HighlightingEngine, would hide the toolbar's RW8.HighlightingEngine class from the other tests.
extern alias HighlightingEngine022;
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using HighlightingEngine022::HighlightingEngine;
using ScreenShotOCRUtils;
using Xunit;

namespace Tests.Highlighting
{
	[Collection("OCR engine")]
	public class DisplayWindowTests
	{
		static readonly OCR.WordXY word = new OCR.WordXY { Word = "word", LeftBottomX = 40, LeftBottomY = 60, RightTopX = 100, RightTopY = 30 };

		/// <summary>
		/// Shows a white screenshot, highlights the word in yellow, and gives what the window shows.
		/// </summary>
		static Bitmap Highlight(bool useBlock)
		{
			ApplicationSettings.Instance.ScreenshotReader.UseBlock = useBlock;
			Bitmap shown = null;
			Thread ui = new Thread(() =>
			{
				using (Bitmap screenshot = new Bitmap(200, 100))
				using (DisplayWindow window = new DisplayWindow())
				{
					using (Graphics g = Graphics.FromImage(screenshot))
					{
						g.Clear(Color.White);
					}
					window.ScreenShotClosedEvent += () => { };
					window.Show();
					window.HighLightWord(word, Color.Yellow, 2, 0, 0, screenshot);
					Application.DoEvents();
					shown = (Bitmap)((PictureBox)window.Controls.Cast<Control>().Single(c => c is PictureBox)).Image.Clone();
					Assert.Equal(Color.White.ToArgb(), screenshot.GetPixel(70, 45).ToArgb());
					window.Close();
				}
			});
			ui.SetApartmentState(ApartmentState.STA);
			ui.Start();
			ui.Join();
			return shown;
		}

		[Fact]
		public void BlockHighlightingInvertsTheWordAndItsMarginWithTheColour()
		{
			using (Bitmap shown = Highlight(true))
			{
				// White XOR yellow is blue, over the word and 5 pixels plus the weight around it.
				Assert.Equal(Color.Blue.ToArgb(), shown.GetPixel(70, 45).ToArgb());
				Assert.Equal(Color.Blue.ToArgb(), shown.GetPixel(34, 24).ToArgb());
				Assert.Equal(Color.White.ToArgb(), shown.GetPixel(31, 45).ToArgb());
			}
		}

		[Fact]
		public void RectangleHighlightingDrawsABoxAroundTheWord()
		{
			using (Bitmap shown = Highlight(false))
			{
				// The box's top edge runs 5 pixels plus the weight above the word.
				Assert.Contains(Color.Yellow.ToArgb(), Enumerable.Range(20, 6).Select(y => shown.GetPixel(70, y).ToArgb()));
				Assert.Equal(Color.White.ToArgb(), shown.GetPixel(70, 45).ToArgb());
			}
		}
	}
}
