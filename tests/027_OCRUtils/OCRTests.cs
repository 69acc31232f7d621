using System;
using System.Collections;
using System.IO;
using Microsoft.Win32;
using OCRUtils;
using Xunit;

namespace Tests.OCRUtils
{
	[Collection("OCR engine")]
	public class OCRTests
	{
		public OCRTests()
		{
			Environment.SetEnvironmentVariable("TEMP", Pages.NewFolder());
		}

		static void Convert(ArrayList files, OCR.outputTypes output, string destination)
		{
			Pages.RunClosingMessageBoxes(() =>
			{
				OCR ocr = new OCR();
				Assert.True(ocr.init());
				ocr.convertFilesFromImages(OCR.inputTypes.file, output, files, destination);
			}, window =>
			{
				// A multi-page file asks which pages to take: the user takes them all.
				if (window.GetType().Name == "PageChooser")
				{
					window.AcceptButton.PerformClick();
				}
			});
		}

		[Theory]
		[InlineData(OCR.outputTypes.html)]
		[InlineData(OCR.outputTypes.word)]
		[InlineData(OCR.outputTypes.pdf)]
		public void ConvertsImageFilesIntoOneFileOfTheChosenFormat(OCR.outputTypes output)
		{
			string folder = Pages.NewFolder();
			string first = Pages.Write(folder, "first.png", "The quick brown fox");
			string second = Pages.Write(folder, "second.png", "jumps over the lazy dog");
			string destination = Path.Combine(folder, "Scan" + new OCR().getFileExtension(output));

			Convert(new ArrayList { first, second }, output, destination);

			string text;
			switch (output)
			{
				case OCR.outputTypes.html:
					// One file a page, beside the destination, with its stylesheet.
					text = File.ReadAllText(Path.Combine(folder, "Scan-0.html")) + File.ReadAllText(Path.Combine(folder, "Scan-1.html"));
					Assert.True(File.Exists(Path.Combine(folder, "Scan-0.css")));
					// Each page links that stylesheet, and only the pages there are.
					Assert.Contains("href=\"Scan-0.css\"", text);
					Assert.False(File.Exists(Path.Combine(folder, "Scan-2.html")));
					// Reformatting a page made puts the new header, with its stylesheet link, in it.
					new HTMLUtils.HTMLUtils().FormatHTMLFiles("Scan-0.html", folder + Path.DirectorySeparatorChar, 2, true);
					Assert.Contains("<head><META http-equiv", File.ReadAllText(Path.Combine(folder, "Scan-0.html")));
					break;
				case OCR.outputTypes.pdf:
					text = Pages.PdfText(destination);
					break;
				default:
					Assert.EndsWith(".rtf", destination);
					text = File.ReadAllText(destination);
					break;
			}
			Assert.Contains("quick brown fox", text);
			Assert.Contains("lazy dog", text);
			// The user's own images are kept.
			Assert.True(File.Exists(first) && File.Exists(second));
		}

		[Fact]
		public void EachPageOfSeveralMultiPageFilesIsConvertedOnce()
		{
			string folder = Pages.NewFolder();
			string first = Pages.WritePdf(folder, "first.pdf", "Alpha one", "Alpha two");
			string second = Pages.WritePdf(folder, "second.pdf", "Bravo one", "Bravo two");
			string destination = Path.Combine(folder, "Scan.pdf");

			Convert(new ArrayList { first, second }, OCR.outputTypes.pdf, destination);

			// pdftotext ends each page with a form feed.
			Assert.Equal(4, Pages.PdfText(destination).Split('\f').Length - 1);
		}

		[Fact]
		public void WritesWordDocumentsWhereWordIsInstalled()
		{
			string folder = Pages.NewFolder();
			string page = Pages.Write(folder, "page.png", "Hello from the scanner");
			using (Registry.ClassesRoot.CreateSubKey("Word.Application"))
			{
			}
			try
			{
				string destination = Path.Combine(folder, "Scan" + new OCR().getFileExtension(OCR.outputTypes.word));
				Assert.EndsWith(".docx", destination);

				Convert(new ArrayList { page }, OCR.outputTypes.word, destination);

				using (var document = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Open(destination, false))
				{
					Assert.Contains("Hello from the scanner", document.MainDocumentPart.Document.Body.InnerText);
				}
			}
			finally
			{
				Registry.ClassesRoot.DeleteSubKey("Word.Application");
			}
		}

		[Fact]
		public void AnEmptyFileListWritesNothing()
		{
			string destination = Path.Combine(Pages.NewFolder(), "Scan.pdf");

			var boxes = Pages.RunClosingMessageBoxes(() =>
			{
				OCR ocr = new OCR();
				Assert.True(ocr.init());
				ocr.convertFilesFromImages(OCR.inputTypes.file, OCR.outputTypes.pdf, new ArrayList(), destination);
			});

			Assert.False(File.Exists(destination));
			Assert.Empty(boxes);
		}
	}
}
