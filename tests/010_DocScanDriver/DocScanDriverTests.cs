using System;
using System.IO;
using DocScanDriver;
using Tests.OCRUtils;
using Xunit;

namespace Tests.DocScanDriverTests
{
	[Collection("OCR engine")]
	public class DocScanDriverTests
	{
		[Fact]
		public void TheLastUsedSettingsScanFromTheSavedScannerIntoTheSavedFolderAndFormat()
		{
			string scanner = Pages.NewFolder();
			Pages.Write(scanner, "page.png", "Scanned");
			Environment.SetEnvironmentVariable("SCANNER_PAGES", scanner);
			Environment.SetEnvironmentVariable("TEMP", Pages.NewFolder());
			string output = Pages.NewFolder();
			ApplicationSettings.Instance.CurrentPath.UserPath = Pages.NewFolder();
			var driver = new Driver();
			driver.LoadSettings();
			ApplicationSettings.Instance.Scanning.scanner = "Folder scanner";
			ApplicationSettings.Instance.Scanning.ScanDestination = "pdf";
			ApplicationSettings.Instance.Scanning.outputfolder = output;
			driver.SaveSettings();
			ApplicationSettings.Instance.Scanning = new ScanningSettings();

			var scan = new Driver();
			scan.LoadSettings();
			Pages.RunClosingMessageBoxes(() => scan.RunDocscan("lastUsedSettings"));

			Assert.Contains("Scanned", Pages.PdfText(Path.Combine(output, "Scan.pdf")));
		}
	}
}
