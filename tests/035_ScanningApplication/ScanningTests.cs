using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using ScanningApplication;
using Tests.OCRUtils;
using Xunit;

namespace Tests.ScanningApplication
{
	[Collection("OCR engine")]
	public class ScanningTests
	{
		class Pdf : CommonControls.IPDFReaderController
		{
			public void OpenPDFReader(string filePath)
			{
			}
		}

		/// <summary>
		/// The OCR object as its constructor leaves it, less the WPF progress window, which does not
		/// load here: it holds the engine.
		/// </summary>
		static OCR Ocr()
		{
			OCR ocr = (OCR)FormatterServices.GetUninitializedObject(typeof(OCR));
			typeof(OCR).GetField("FREngineObj", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(ocr, ABBYYEngineManager.EngineManager_OLD.GetInstance().GetEngineReference());
			return ocr;
		}

		[Fact]
		public void CountsThePagesOfAFile()
		{
			// Three empty pages; the reader finds the pages without the cross-reference table.
			string pdf = Path.Combine(Pages.NewFolder(), "three.pdf");
			File.WriteAllText(pdf, "%PDF-1.4\n1 0 obj<</Type/Catalog/Pages 2 0 R>>endobj\n2 0 obj<</Type/Pages/Kids[3 0 R 4 0 R 5 0 R]/Count 3>>endobj\n" +
				"3 0 obj<</Type/Page/Parent 2 0 R/MediaBox[0 0 200 200]>>endobj\n4 0 obj<</Type/Page/Parent 2 0 R/MediaBox[0 0 200 200]>>endobj\n" +
				"5 0 obj<</Type/Page/Parent 2 0 R/MediaBox[0 0 200 200]>>endobj\ntrailer<</Root 1 0 R>>\n%%EOF\n");

			Assert.Equal(3, Ocr().GetPageCountFromFile(pdf));
		}

		[Theory]
		[InlineData(OutputType.PDF, ".pdf")]
		[InlineData(OutputType.Word, ".rtf")]
		[InlineData(OutputType.Web, ".html")]
		[InlineData(OutputType.ePub, ".epub")]
		public void RecognisesScannedPagesIntoOneFileOfEachFormat(OutputType output, string extension)
		{
			string folder = Pages.NewFolder();
			string[] pages = { Pages.Write(folder, "1.png", "Pack my box with"), Pages.Write(folder, "2.png", "five dozen liquor jugs") };
			string destination = Path.Combine(folder, "Scan" + extension);

			typeof(OCR).GetMethod("ConvertFile", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(Ocr(), new object[] { pages, output, true, true, destination });

			string text;
			switch (output)
			{
				case OutputType.PDF:
					text = Pages.PdfText(destination);
					break;
				case OutputType.ePub:
					using (ZipArchive epub = ZipFile.OpenRead(destination))
					{
						text = string.Concat(epub.Entries.Where(e => e.Name.EndsWith(".xhtml")).Select(e => new StreamReader(e.Open()).ReadToEnd()));
					}
					break;
				default:
					text = File.ReadAllText(destination);
					break;
			}
			Assert.Contains("Pack my box", text);
			Assert.Contains("liquor jugs", text);
			// Scanned pages are temporary files, deleted once converted.
			Assert.False(File.Exists(pages[0]) || File.Exists(pages[1]));
		}

		class Callback : IScanningCallback
		{
			public List<string> Pages = new List<string>();
			public bool Complete;

			public void OnImageScanned(string SourceName, string Path, ref bool Cancel)
			{
				Pages.Add(Path);
			}

			public void OnScanComplete()
			{
				Complete = true;
			}

			public void OnError(string SourceName, string Message)
			{
			}
		}

		[Fact]
		public void ScansEachPageOfTheDeviceIntoTheTemporaryFolder()
		{
			string scanner = Pages.NewFolder();
			Pages.Write(scanner, "a.png", "first");
			Pages.Write(scanner, "b.png", "second");
			string temp = Pages.NewFolder();
			Environment.SetEnvironmentVariable("SCANNER_PAGES", scanner);
			Environment.SetEnvironmentVariable("TEMP", temp);
			ScanningModel model = new ScanningModel(CommonControls.Resources.Instance, new Pdf());
			Callback callback = new Callback();

			ScanningDevice device = Assert.Single(model.ScanningDevices);
			model.ScanPageFromDevice(new ScanParameters { Device = device, Mode = Mode.Single }, callback);

			Assert.True(callback.Complete);
			Assert.Equal(2, callback.Pages.Count);
			Assert.All(callback.Pages, page => Assert.Equal(temp, Path.GetDirectoryName(page)));
			Assert.All(callback.Pages, page => Assert.True(File.Exists(page)));
		}
	}
}
