using System;
using System.IO;
using System.Windows.Forms;
using OCRUtils;
using Xunit;

namespace Tests.OCRUtils
{
	[Collection("OCR engine")]
	public class ScanDialogTests
	{
		public ScanDialogTests()
		{
			Environment.SetEnvironmentVariable("TEMP", Pages.NewFolder());
		}

		/// <summary>
		/// Shows the scan dialog as the program does, lets the user work it, and closes it.
		/// </summary>
		static void Show(Action<Form> user)
		{
			Pages.RunClosingMessageBoxes(() =>
			{
				using (ScanDialog dialog = new ScanDialog())
				{
					dialog.ShowDialog();
				}
			}, window =>
			{
				if (window is ScanDialog)
				{
					try { user(window); }
					finally { window.Close(); }
				}
			});
		}

		static T Find<T>(Form dialog, string name) where T : Control
		{
			return (T)dialog.Controls.Find(name, true)[0];
		}

		[Fact]
		public void ASourceFileTypedIntoTheBoxIsConverted()
		{
			string folder = Pages.NewFolder();
			string page = Pages.Write(folder, "page.png", "Typed by hand");
			string destination = Path.Combine(folder, "Typed.pdf");

			Show(dialog =>
			{
				Find<RadioButton>(dialog, "rbFile").PerformClick();
				Find<RadioButton>(dialog, "rbPDF").PerformClick();
				Find<TextBox>(dialog, "txtSource").Text = page;
				Find<TextBox>(dialog, "txtDestination").Text = destination;
				Find<Button>(dialog, "btnScan").PerformClick();
			});

			Assert.Contains("hand", Pages.PdfText(destination));
		}

		[Fact]
		public void BookArchivingStaysChosenAfterLookingAtTheFileSource()
		{
			var scanning = ApplicationSettings.Instance.Scanning;
			bool toFile = scanning.ScanToFile, toBook = scanning.ScanToBook, toCamera = scanning.ScanToCamera;
			try
			{
				Show(dialog =>
				{
					Find<RadioButton>(dialog, "rbScanner").PerformClick();
					Find<CheckBox>(dialog, "chkBookArchiving").Checked = true;
					Find<RadioButton>(dialog, "rbFile").PerformClick();
					Find<RadioButton>(dialog, "rbScanner").PerformClick();
					// Cancel keeps the source chosen for the next scan.
					Find<Button>(dialog, "btnCancel").PerformClick();
				});

				Assert.True(scanning.ScanToBook);
			}
			finally
			{
				scanning.ScanToFile = toFile;
				scanning.ScanToBook = toBook;
				scanning.ScanToCamera = toCamera;
			}
		}
	}
}
