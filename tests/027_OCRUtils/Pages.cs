using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Tests.OCRUtils
{
	/// <summary>
	/// The scanning and OCR tests share the engine, the settings and the TEMP and SCANNER_PAGES
	/// variables, and close the message boxes they cause: they run one at a time, with no other
	/// test running beside them.
	/// </summary>
	[Xunit.CollectionDefinition("OCR engine", DisableParallelization = true)]
	public class OcrEngineCollection
	{
	}

	/// <summary>
	/// Pages of text to recognise, and a way to run a job that shows message boxes.
	/// </summary>
	static class Pages
	{
		public static string NewFolder()
		{
			return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
		}

		/// <summary>
		/// Black lines of text on white, as a scanner gives them.
		/// </summary>
		public static Bitmap Draw(params string[] lines)
		{
			Bitmap page = new Bitmap(900, 90 * lines.Length + 60);
			using (Graphics g = Graphics.FromImage(page))
			using (Font font = new Font(FontFamily.GenericSansSerif, 32))
			{
				g.Clear(Color.White);
				for (int i = 0; i < lines.Length; i++)
				{
					g.DrawString(lines[i], font, Brushes.Black, 30, 30 + 90 * i);
				}
			}
			return page;
		}

		public static string Write(string folder, string name, params string[] lines)
		{
			string file = Path.Combine(folder, name);
			using (Bitmap page = Draw(lines))
			{
				page.Save(file, ImageFormat.Png);
			}
			return file;
		}

		/// <summary>
		/// The text of a PDF file (poppler's pdftotext).
		/// </summary>
		public static string PdfText(string pdf)
		{
			ProcessStartInfo start = new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true };
			using (Process process = Process.Start(start))
			{
				string text = process.StandardOutput.ReadToEnd();
				process.WaitForExit();
				return text;
			}
		}

		/// <summary>
		/// Runs the job on a UI thread and closes each message box it shows, as a user would; gives
		/// the boxes' titles.
		/// </summary>
		public static List<string> RunClosingMessageBoxes(Action job)
		{
			List<string> titles = new List<string>();
			Exception failure = null;
			Thread worker = new Thread(() =>
			{
				try { job(); }
				catch (Exception e) { failure = e; }
			});
			worker.SetApartmentState(ApartmentState.STA);
			worker.Start();
			while (!worker.Join(200))
			{
				Form[] forms;
				try { forms = Application.OpenForms.Cast<Form>().ToArray(); }
				catch (InvalidOperationException) { continue; }
				foreach (Form box in forms.Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible))
				{
					titles.Add(box.Text);
					box.Invoke(new Action(box.Close));
				}
			}
			if (failure != null)
			{
				throw new Exception("The job failed.", failure);
			}
			return titles;
		}
	}
}
