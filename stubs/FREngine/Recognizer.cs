// Stand-in for the OCR engine's recognition: Debian's tesseract command reads a page image and
// gives its words with their boxes (TSV output), grouped here into blocks, paragraphs and lines.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;

namespace FREngine.StandIn
{
	public class RecognizedWord
	{
		public string Text;
		public Rectangle Box;
	}

	public class RecognizedParagraph
	{
		public List<List<RecognizedWord>> Lines = new List<List<RecognizedWord>>();

		/// <summary>
		/// Words are joined by a space, lines by the line separator (U+2028).
		/// </summary>
		public string Text
		{
			get
			{
				List<string> lines = new List<string>();
				foreach (List<RecognizedWord> line in Lines)
				{
					lines.Add(string.Join(" ", line.ConvertAll(w => w.Text)));
				}
				return string.Join("\u2028", lines);
			}
		}
	}

	public class RecognizedPage
	{
		public string ImagePath;
		public List<List<RecognizedParagraph>> Blocks = new List<List<RecognizedParagraph>>();

		public IEnumerable<RecognizedParagraph> Paragraphs
		{
			get
			{
				foreach (List<RecognizedParagraph> block in Blocks)
				{
					foreach (RecognizedParagraph paragraph in block)
					{
						yield return paragraph;
					}
				}
			}
		}
	}

	public static class Recognizer
	{
		/// <summary>
		/// The engine's language names and tesseract's codes for them.
		/// </summary>
		private static readonly Dictionary<string, string> languages = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
		{
			{ "English", "eng" }, { "French", "fra" }, { "German", "deu" }, { "Spanish", "spa" },
			{ "Italian", "ita" }, { "Dutch", "nld" }, { "Portuguese", "por" }, { "Swedish", "swe" },
			{ "Danish", "dan" }, { "Norwegian", "nor" }, { "Finnish", "fin" }, { "Polish", "pol" },
		};

		/// <summary>
		/// "English,French" gives "eng+fra"; English is used when nothing is named. A name such as
		/// "EnglishUnitedStates" is taken by its leading language.
		/// </summary>
		public static string LanguageCodes(string engineLanguages)
		{
			List<string> codes = new List<string>();
			foreach (string name in (engineLanguages ?? string.Empty).Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
			{
				foreach (KeyValuePair<string, string> language in languages)
				{
					if (name.Trim().StartsWith(language.Key, StringComparison.OrdinalIgnoreCase) && !codes.Contains(language.Value))
					{
						codes.Add(language.Value);
					}
				}
			}
			return codes.Count == 0 ? "eng" : string.Join("+", codes);
		}

		public static RecognizedPage Recognize(string imagePath, string engineLanguages)
		{
			RecognizedPage page = new RecognizedPage { ImagePath = imagePath };
			string tsv = Tesseract("\"" + imagePath + "\" stdout -l " + LanguageCodes(engineLanguages) + " tsv");
			Dictionary<string, RecognizedParagraph> paragraphs = new Dictionary<string, RecognizedParagraph>();
			Dictionary<string, List<RecognizedWord>> lines = new Dictionary<string, List<RecognizedWord>>();
			Dictionary<string, List<RecognizedParagraph>> blocks = new Dictionary<string, List<RecognizedParagraph>>();
			foreach (string row in tsv.Split('\n'))
			{
				string[] f = row.TrimEnd('\r').Split('\t');
				if (f.Length < 12 || f[0] != "5" || f[11].Trim().Length == 0)
				{
					continue;
				}
				string blockKey = f[2], paragraphKey = f[2] + "." + f[3], lineKey = paragraphKey + "." + f[4];
				if (!blocks.ContainsKey(blockKey))
				{
					blocks[blockKey] = new List<RecognizedParagraph>();
					page.Blocks.Add(blocks[blockKey]);
				}
				if (!paragraphs.ContainsKey(paragraphKey))
				{
					paragraphs[paragraphKey] = new RecognizedParagraph();
					blocks[blockKey].Add(paragraphs[paragraphKey]);
				}
				if (!lines.ContainsKey(lineKey))
				{
					lines[lineKey] = new List<RecognizedWord>();
					paragraphs[paragraphKey].Lines.Add(lines[lineKey]);
				}
				int left = int.Parse(f[6], CultureInfo.InvariantCulture), top = int.Parse(f[7], CultureInfo.InvariantCulture);
				int width = int.Parse(f[8], CultureInfo.InvariantCulture), height = int.Parse(f[9], CultureInfo.InvariantCulture);
				lines[lineKey].Add(new RecognizedWord { Text = f[11].Trim(), Box = new Rectangle(left, top, width, height) });
			}
			return page;
		}

		/// <summary>
		/// Writes a PDF of the page images with their text: under each image, or the text alone.
		/// </summary>
		public static void WritePdf(IList<string> imagePaths, string pdfPath, string engineLanguages, bool textOnly)
		{
			string list = Path.GetTempFileName();
			File.WriteAllLines(list, imagePaths);
			try
			{
				string outputBase = pdfPath.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase) ? pdfPath.Substring(0, pdfPath.Length - 4) : pdfPath;
				Tesseract("\"" + list + "\" \"" + outputBase + "\" -l " + LanguageCodes(engineLanguages) + (textOnly ? " -c textonly_pdf=1" : "") + " pdf");
				if (outputBase + ".pdf" != pdfPath)
				{
					File.Copy(outputBase + ".pdf", pdfPath, true);
					File.Delete(outputBase + ".pdf");
				}
			}
			finally
			{
				File.Delete(list);
			}
		}

		private static string Tesseract(string arguments)
		{
			ProcessStartInfo start = new ProcessStartInfo("tesseract", arguments)
			{
				UseShellExecute = false,
				RedirectStandardOutput = true,
				RedirectStandardError = true,
				StandardOutputEncoding = Encoding.UTF8,
			};
			using (Process process = Process.Start(start))
			{
				string errors = null;
				process.ErrorDataReceived += (s, e) => errors += e.Data + "\n";
				process.BeginErrorReadLine();
				string output = process.StandardOutput.ReadToEnd();
				process.WaitForExit();
				if (process.ExitCode != 0)
				{
					throw new IOException("tesseract failed: " + errors);
				}
				return output;
			}
		}
	}
}
