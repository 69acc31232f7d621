using System;
using System.IO;
using System.Windows.Forms;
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

		/// <summary>
		/// A WIA scan of several pages; the user works the multi-page dialog, and ends with one of
		/// its closing buttons.
		/// </summary>
		static int ScanPages(string mode, Action<Form> user, out System.Collections.Generic.List<string> boxes)
		{
			var scanning = ApplicationSettings.Instance.Scanning;
			string scanner = scanning.scanner, multipage = scanning.multipage;
			bool wia = scanning.wia;
			scanning.scanner = "Folder scanner";
			scanning.wia = true;
			scanning.multipage = mode;
			try
			{
				int pages = 0;
				boxes = Pages.RunClosingMessageBoxes(() => pages = global::ScannerManager.ScannerManager.Instance().Scan(), window =>
				{
					if (window is global::ScannerManager.MultiscanDialog)
					{
						user(window);
					}
				});
				return pages;
			}
			finally
			{
				scanning.scanner = scanner;
				scanning.multipage = multipage;
				scanning.wia = wia;
			}
		}

		static void Click(Form dialog, string button)
		{
			((Button)dialog.Controls.Find(button, true)[0]).PerformClick();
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

		[Fact]
		public void AWiaScanWithNoDeviceStopsBeforeTheMultiPageDialog()
		{
			Environment.SetEnvironmentVariable("SCANNER_PAGES", Path.Combine(Pages.NewFolder(), "unplugged"));
			int dialogs = 0;

			int pages = ScanPages("MultiPagePrompt", dialog => { dialogs++; Click(dialog, "Cancel"); }, out var boxes);

			Assert.Equal(-1, pages);
			Assert.Equal(new[] { "No WIA Devices detected" }, boxes);
			Assert.Equal(0, dialogs);
		}

		[Fact]
		public void APageTheScannerFailsToGiveIsNotCounted()
		{
			// The scanner is there, but has no page to give.
			Environment.SetEnvironmentVariable("SCANNER_PAGES", Pages.NewFolder());
			Environment.SetEnvironmentVariable("TEMP", Pages.NewFolder());

			int pages = ScanPages("MultiPagePrompt", dialog => { Click(dialog, "PromptScan"); Click(dialog, "PromptFinished"); }, out var boxes);

			Assert.Equal(0, pages);
		}

		[Fact]
		public void LettersInTheCountdownBoxAreRefusedWithAMessageOnResume()
		{
			Environment.SetEnvironmentVariable("SCANNER_PAGES", Pages.NewFolder());
			int countdown = ApplicationSettings.Instance.Scanning.countdown;
			ApplicationSettings.Instance.Scanning.countdown = 30;
			try
			{
				ScanPages("MultiPageCountdown", dialog =>
				{
					try
					{
						Click(dialog, "CountdownPause");
						// Pasted, which the box's key filter does not see.
						dialog.Controls.Find("CountDownBox", true)[0].Text = "ab";
						Click(dialog, "CountdownPause");
					}
					finally
					{
						Click(dialog, "Cancel");
					}
				}, out var boxes);

				Assert.Equal(new[] { "Invalid countdown number" }, boxes);
			}
			finally
			{
				ApplicationSettings.Instance.Scanning.countdown = countdown;
			}
		}
	}
}
