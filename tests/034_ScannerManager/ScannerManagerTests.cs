using System;
using System.IO;
using Tests.OCRUtils;
using Xunit;

namespace Tests.ScannerManager
{
	[Collection("OCR engine")]
	public class ScannerManagerTests
	{
		static int Scan(string scannerName, out System.Collections.Generic.List<string> boxes, bool wia = false)
		{
			ApplicationSettings.Instance.Scanning.scanner = scannerName;
			ApplicationSettings.Instance.Scanning.wia = wia;
			ApplicationSettings.Instance.Scanning.multipage = "Single";
			int pages = 0;
			boxes = Pages.RunClosingMessageBoxes(() => pages = global::ScannerManager.ScannerManager.Instance().Scan());
			return pages;
		}

		[Fact]
		public void ScansAPageFromTheChosenScannerIntoTheTemporaryFolder()
		{
			string scanner = Pages.NewFolder();
			string page = Pages.Write(scanner, "page.png", "scanned");
			Environment.SetEnvironmentVariable("SCANNER_PAGES", scanner);
			Environment.SetEnvironmentVariable("TEMP", Pages.NewFolder());

			Assert.Equal(1, Scan("Folder scanner", out var boxes));

			Assert.Empty(boxes);
			string scanned = global::ScannerManager.ScannerManager.Instance().GetFileName(0);
			Assert.Equal(File.ReadAllBytes(page), File.ReadAllBytes(scanned));
		}

		[Fact]
		public void AWiaScanWritesThePageAsABitmapInTheTemporaryFolder()
		{
			string scanner = Pages.NewFolder();
			Pages.Write(scanner, "page.png", "scanned");
			Environment.SetEnvironmentVariable("SCANNER_PAGES", scanner);
			string temp = Pages.NewFolder();
			Environment.SetEnvironmentVariable("TEMP", temp);

			Assert.Equal(1, Scan("Folder scanner", out var boxes, wia: true));

			Assert.Empty(boxes);
			Assert.True(File.Exists(Path.Combine(temp, "TestScan0.bmp")));
		}

		[Fact]
		public void AScanFromAScannerThatIsNotConnectedFailsWithAMessage()
		{
			Environment.SetEnvironmentVariable("SCANNER_PAGES", Path.Combine(Pages.NewFolder(), "unplugged"));

			Assert.Equal(-1, Scan("Folder scanner", out var boxes));

			Assert.Single(boxes);
		}
	}
}
