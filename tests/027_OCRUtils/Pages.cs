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
	public class OcrEngineCollection : Xunit.ICollectionFixture<TemporaryFolders>
	{
	}

	/// <summary>
	/// Once the collection has run, deletes the folders Pages.NewFolder made and gives TEMP and
	/// SCANNER_PAGES back the values they had before.
	/// </summary>
	public class TemporaryFolders : IDisposable
	{
		private readonly string temp = Environment.GetEnvironmentVariable("TEMP");
		private readonly string scannerPages = Environment.GetEnvironmentVariable("SCANNER_PAGES");

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("TEMP", temp);
			Environment.SetEnvironmentVariable("SCANNER_PAGES", scannerPages);
			Pages.DeleteFolders();
		}
	}

	/// <summary>
	/// Pages of text to recognise, and a way to run a job that shows message boxes.
	/// </summary>
	static class Pages
	{
		private static readonly List<string> folders = new List<string>();

		public static string NewFolder()
		{
			string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
			lock (folders)
			{
				folders.Add(folder);
			}
			return folder;
		}

		public static void DeleteFolders()
		{
			lock (folders)
			{
				foreach (string folder in folders)
				{
					try { Directory.Delete(folder, true); }
					catch (IOException) { }
					catch (UnauthorizedAccessException) { }
				}
				folders.Clear();
			}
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
		/// A PDF file of one page a line of text, as a multi-page document comes.
		/// </summary>
		public static string WritePdf(string folder, string name, params string[] pages)
		{
			List<string> objects = new List<string> { "<< /Type /Catalog /Pages 2 0 R >>", null, "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>" };
			List<string> kids = new List<string>();
			foreach (string text in pages)
			{
				string content = "BT /F1 36 Tf 40 700 Td (" + text + ") Tj ET";
				objects.Add("<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream");
				objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Resources << /Font << /F1 3 0 R >> >> /Contents " + objects.Count + " 0 R >>");
				kids.Add(objects.Count + " 0 R");
			}
			objects[1] = "<< /Type /Pages /Kids [" + string.Join(" ", kids) + "] /Count " + pages.Length + " >>";
			System.Text.StringBuilder pdf = new System.Text.StringBuilder("%PDF-1.4\n");
			List<int> offsets = new List<int>();
			for (int i = 0; i < objects.Count; i++)
			{
				offsets.Add(pdf.Length);
				pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
			}
			int xref = pdf.Length;
			pdf.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
			foreach (int offset in offsets)
			{
				pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
			}
			pdf.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
			string file = Path.Combine(folder, name);
			File.WriteAllText(file, pdf.ToString(), System.Text.Encoding.ASCII);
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
		/// the boxes' titles. Each other window the job shows is handed to the user once, on its own
		/// thread; what the user's clicks throw fails the run as the job's own failures do.
		/// </summary>
		public static List<string> RunClosingMessageBoxes(Action job, Action<Form> user = null)
		{
			List<string> titles = new List<string>();
			HashSet<Form> seen = new HashSet<Form>();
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
				foreach (Form window in forms.Where(f => user != null && f.GetType().Name != "MessageBoxForm" && f.Visible && seen.Add(f)))
				{
					// Not waited for: the clicks may show message boxes, which this loop closes.
					window.BeginInvoke(new Action(() =>
					{
						try { user(window); }
						catch (Exception e) { failure = failure ?? e; }
					}));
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
