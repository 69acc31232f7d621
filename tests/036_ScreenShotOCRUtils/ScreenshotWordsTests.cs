using System.Drawing;
using System.Linq;
using ScreenShotOCRUtils;
using Tests.OCRUtils;
using Xunit;

namespace Tests.ScreenShotOCRUtils
{
	[Collection("OCR engine")]
	public class ScreenshotWordsTests
	{
		[Fact]
		public void GivesEachWordOfAScreenshotWithItsBox()
		{
			using (Bitmap screenshot = Pages.Draw("Reading aloud helps", "every learner"))
			{
				OCR.WordXY[] words = new OCR().GetWordCoordinates(screenshot).Cast<OCR.WordXY>().ToArray();

				Assert.Equal(new[] { "Reading", "aloud", "helps", "every", "learner" }, words.Select(w => w.Word.Trim()));
				foreach (OCR.WordXY word in words)
				{
					// Left and bottom, right and top, within the line the word was drawn on.
					Assert.True(word.LeftBottomX < word.RightTopX && word.RightTopY < word.LeftBottomY);
					int line = word.Word.StartsWith("every") || word.Word.StartsWith("learner") ? 1 : 0;
					Assert.InRange(word.RightTopY, 30 + 90 * line, 30 + 90 * line + 60);
				}
				Assert.True(words[0].RightTopX < words[1].LeftBottomX && words[1].RightTopX < words[2].LeftBottomX);
			}
			// A one-letter word at the start of a paragraph keeps its place and box.
			using (Bitmap screenshot = Pages.Draw("A good reader"))
			{
				OCR.WordXY[] words = new OCR().GetWordCoordinates(screenshot).Cast<OCR.WordXY>().ToArray();

				Assert.Equal(new[] { "A", "good", "reader" }, words.Select(w => w.Word.Trim()));
				Assert.True(words[0].LeftBottomX <= words[0].RightTopX && words[0].RightTopX < words[1].LeftBottomX);
			}
		}
	}
}
