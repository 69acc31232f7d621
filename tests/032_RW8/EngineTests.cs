using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Jalnetro.Components.Common.Text;
using RW8;
using ScreenShotOCRUtils;
using Tests.OCRUtils;
using Xunit;

namespace Tests.RW8Engine
{
	// With the OCR tests: they share the settings and the engine, and run alone.
	[Collection("OCR engine")]
	public class EngineTests
	{
		[Fact]
		public void AChangedSettingSurvivesSavingAndLoadingTheUsersOwnFile()
		{
			string mySettings = Path.Combine(Pages.NewFolder(), "Home", "MySettings.xml");
			Storage storage = new Storage();
			ApplicationSettings.Instance.Speech.VoiceSpeed = 73;
			storage.SaveSettings(mySettings);
			ApplicationSettings.Instance.Speech.VoiceSpeed = 20;

			storage.LoadSettings(mySettings);

			Assert.Equal(73, ApplicationSettings.Instance.Speech.VoiceSpeed);
		}

		[Fact]
		public void WithNoSettingsFileTheDefaultsAreLoaded()
		{
			string userPath = Pages.NewFolder();
			ApplicationSettings.Instance.CurrentPath.UserPath = userPath;
			ApplicationSettings.Instance.Speech.VoiceSpeed = 73;

			new Storage().LoadSettings();

			Assert.Equal(new SpeechSettings().VoiceSpeed, ApplicationSettings.Instance.Speech.VoiceSpeed);
			Assert.Equal(userPath, ApplicationSettings.Instance.CurrentPath.UserPath);
		}

		[Fact]
		public void TheSplitterGivesWordsWithTheirPlaceAndKeepsAbbreviationsWhole()
		{
			const string text = "Mr. Smith paid $5% today.";
			TextData data = ((IJalnetroTextSplitter)new JalnetroTextSplitter()).GetTextInfo(text);

			Assert.Equal(new[] { "Mr.", "Smith", "paid", "$5%", "today" }, data.Words.Select(w => w.Text));
			Assert.Equal(Enumerable.Range(1, 5), data.Words.Select(w => w.Id));
			Assert.All(data.Words, w => Assert.Equal(w.Text, text.Substring(w.StartIndex, w.Length)));
		}

		[Theory]
		[InlineData("Dr. Who came. Bye now", new[] { "Dr. Who came.", "Bye now" })]
		[InlineData("He lives in the U.S.A. now.", new[] { "He lives in the U.S.A. now." })]
		public void TheSplitterEndsSentencesAtStopsButNotAfterAbbreviations(string text, string[] expected)
		{
			var sentences = new JalnetroTextSplitter().GetSentenceInfoFromText(text);

			Assert.Equal(expected, sentences.Select(s => s.Text));
		}

		[Fact]
		public void TheScreenshotReaderHighlightsTheRecognisedWordBeingSpoken()
		{
			ApplicationSettings.Instance.ScreenshotReader.UseBlock = true;
			ArrayList words = null;
			Bitmap shown = null;
			OCR.WordXY[] boxes = null;
			using (Bitmap screenshot = Pages.Draw("Reading aloud helps"))
			{
				Thread ui = new Thread(() =>
				{
					ScreenShotDriver driver = new ScreenShotDriver();
					driver.TextObtainedEvent += recognised => words = recognised;
					driver.ReadScreenshot(screenshot);
					driver.HighLightWord(1, Color.Yellow);
					Application.DoEvents();
					Form window = Application.OpenForms.Cast<Form>().Last();
					shown = (Bitmap)window.Controls.OfType<PictureBox>().Single().Image.Clone();
					window.Close();
				});
				ui.SetApartmentState(ApartmentState.STA);
				ui.Start();
				ui.Join();
				boxes = new OCR().GetWordCoordinates(screenshot).Cast<OCR.WordXY>().ToArray();

				Assert.Equal(new[] { "Reading", "aloud", "helps" }, words.Cast<string>().Select(w => w.Trim()));
				// The second word's box is inverted with the colour; the first word's is not.
				Assert.NotEqual(screenshot.GetPixel(Middle(boxes[1]).X, Middle(boxes[1]).Y), shown.GetPixel(Middle(boxes[1]).X, Middle(boxes[1]).Y));
				Assert.Equal(screenshot.GetPixel(Middle(boxes[0]).X, Middle(boxes[0]).Y), shown.GetPixel(Middle(boxes[0]).X, Middle(boxes[0]).Y));
			}
		}

		[Fact]
		public void AChosenRectangleReadsOnlyTheWordsInsideIt()
		{
			ArrayList words = null;
			using (Bitmap screen = Pages.Draw("Read these words", "Leave other text"))
			{
				Thread ui = new Thread(() =>
				{
					ScreenShotDriver driver = new ScreenShotDriver();
					driver.TextObtainedEvent += recognised => words = recognised;
					driver.ReadArea(screen, new Rectangle(10, 10, 600, 95), Screenshot.ScreenshotToWindow);
					Application.OpenForms.Cast<Form>().Last().Close();
				});
				ui.SetApartmentState(ApartmentState.STA);
				ui.Start();
				ui.Join();
			}

			Assert.Equal(new[] { "Read", "these", "words" }, words.Cast<string>().Select(w => w.Trim()));
		}

		[Fact]
		public void AnEmptyAreaReadsNothingAndCloses()
		{
			bool read = false, closed = false;
			ScreenShotDriver driver = new ScreenShotDriver();
			driver.TextObtainedEvent += recognised => read = true;
			driver.ScreenShotClosedEvent += () => closed = true;
			using (Bitmap screen = Pages.Draw("Read these words"))
			{
				driver.ReadArea(screen, new Rectangle(40, 40, 0, 0), Screenshot.ScreenshotToWindow);
			}

			Assert.False(read);
			Assert.True(closed);
		}

		static Point Middle(OCR.WordXY box)
		{
			return new Point((box.LeftBottomX + box.RightTopX) / 2, (box.LeftBottomY + box.RightTopY) / 2);
		}
	}
}
