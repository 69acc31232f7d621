using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using ScreenShotOCRUtils;
using DisplayWindow = HighlightingEngine.DisplayWindow;

namespace RW8
{
	/// <summary>
	/// The screenshot reader: a screenshot's words are recognised with their boxes (036's OCR),
	/// the screenshot is shown in 022's DisplayWindow, the words go to the toolbar to be spoken,
	/// and the word being spoken is highlighted on the screenshot.
	/// </summary>
	public class ScreenShotDriver
	{
		public delegate void ScreenShotClosedDelegate();
		public delegate void TextObtainedDelegate(ArrayList RecognisedWords);

		public event ScreenShotClosedDelegate ScreenShotClosedEvent;
		public event TextObtainedDelegate TextObtainedEvent;
		/// <summary>The words read, when they go to the text reader.</summary>
		public event TextObtainedDelegate TextForReaderEvent;

		private const int BoxWeight = 2;

		private DisplayWindow window;
		private Bitmap screenshot;
		private ArrayList wordBoxes;

		/// <summary>
		/// Takes a screenshot of the screen, lets the user pick the area to read on it in the way
		/// ScreenshotReader.CaptureBy names, and reads that area to where screenshotTo (a
		/// Screenshot.ScreenshotTo constant) names.
		/// </summary>
		public void StartScreenShot(string screenshotTo)
		{
			Rectangle area = Screen.PrimaryScreen.Bounds;
			Bitmap grab = new Bitmap(area.Width, area.Height);
			using (Graphics g = Graphics.FromImage(grab))
			{
				g.CopyFromScreen(area.Location, Point.Empty, area.Size);
			}
			using (CaptureForm form = new CaptureForm(grab, ApplicationSettings.Instance.ScreenshotReader.CaptureBy))
			{
				form.ShowDialog();
				ReadArea(grab, form.Chosen, screenshotTo);
			}
		}

		/// <summary>
		/// Reads the area of the grabbed screen: in the screenshot window, to the text reader, or
		/// into Word (036's OCR to a document); an empty area reads nothing and closes.
		/// </summary>
		public void ReadArea(Bitmap grab, Rectangle area, string screenshotTo)
		{
			area.Intersect(new Rectangle(Point.Empty, grab.Size));
			if (area.Width < 2 || area.Height < 2)
			{
				window_ScreenShotClosedEvent();
				return;
			}
			Bitmap shot = grab.Clone(area, grab.PixelFormat);
			if (screenshotTo == Screenshot.ScreenshotToMSWord)
			{
				new RTFOCR().OCR(shot, ApplicationSettings.Instance.ScreenshotReader.AppendToMsWordDoc);
				window_ScreenShotClosedEvent();
			}
			else if (screenshotTo == Screenshot.ScreenshotToTextReader)
			{
				wordBoxes = new OCR().GetWordCoordinates(shot);
				if (TextForReaderEvent != null)
					TextForReaderEvent(Words());
				window_ScreenShotClosedEvent();
			}
			else
				ReadScreenshot(shot);
		}

		/// <summary>
		/// Recognises the screenshot's words, shows it, and hands the words on through
		/// TextObtainedEvent; the window's speak button hands them on again.
		/// </summary>
		public void ReadScreenshot(Bitmap shot)
		{
			screenshot = shot;
			wordBoxes = new OCR().GetWordCoordinates(shot);
			window = new DisplayWindow();
			window.ScreenShotClosedEvent += window_ScreenShotClosedEvent;
			window.SpeakScreenShotEvent += SendWords;
			window.Show();
			window.ClearAllHighlights(screenshot);
			SendWords();
		}

		/// <summary>
		/// Highlights the word at the index (0-based, in the order TextObtainedEvent gave them).
		/// </summary>
		public void HighLightWord(int index, Color colour)
		{
			if (index >= 0 && index < wordBoxes.Count)
				window.HighLightWord((OCR.WordXY)wordBoxes[index], colour, BoxWeight, 0, 0, screenshot);
		}

		public void ClearAllHighlights()
		{
			window.ClearAllHighlights(screenshot);
		}

		public void ShowSpeakButton()
		{
			window.ShowSpeakButton();
		}

		private void SendWords()
		{
			if (TextObtainedEvent != null)
				TextObtainedEvent(Words());
		}

		private ArrayList Words()
		{
			ArrayList words = new ArrayList();
			foreach (OCR.WordXY word in wordBoxes)
				words.Add(word.Word);
			return words;
		}

		private void window_ScreenShotClosedEvent()
		{
			if (ScreenShotClosedEvent != null)
				ScreenShotClosedEvent();
		}
	}
}
