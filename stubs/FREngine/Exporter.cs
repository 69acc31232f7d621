// Stand-in for the OCR engine's export: writes the recognized pages in the format asked for.
// RTF, HTML and text are written here, DOCX with DocumentFormat.OpenXml, EPUB as a zip of XHTML,
// and PDF by tesseract from the page images.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Runtime.Remoting;
using System.Text;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace FREngine.StandIn
{
	public static class Exporter
	{
		public static void Export(IList<RecognizedPage> pages, string path, FileExportFormatEnum format, object exportParams, string languages)
		{
			ComObject options = exportParams == null ? new ComObject(typeof(RTFExportParams)) : (ComObject)RemotingServices.GetRealProxy(exportParams);
			path = Images.LocalPath(path);
			switch (format)
			{
				case FileExportFormatEnum.FEF_RTF:
					WriteRtf(pages, path, options);
					break;
				case FileExportFormatEnum.FEF_DOCX:
					WriteDocx(pages, path, options);
					break;
				case FileExportFormatEnum.FEF_HTML:
					File.WriteAllText(path, Html(pages), new UTF8Encoding(false));
					break;
				case FileExportFormatEnum.FEF_Text:
					File.WriteAllText(path, PlainText(pages), Encoding.UTF8);
					break;
				case FileExportFormatEnum.FEF_PDF:
					Recognizer.WritePdf(pages.ConvertAll(p => p.ImagePath), path, languages,
						options.Get<PDFExportModeEnum>("TextExportMode") == PDFExportModeEnum.PEM_TextOnly);
					break;
				case FileExportFormatEnum.FEF_EPUB:
					WriteEpub(pages, path);
					break;
				default:
					throw new NotSupportedException(format + " is not written by the stand-in engine.");
			}
		}

		private static List<T> ConvertAll<T>(this IList<RecognizedPage> pages, Converter<RecognizedPage, T> converter)
		{
			return new List<RecognizedPage>(pages).ConvertAll(converter);
		}

		private static bool KeepPageBreaks(ComObject options)
		{
			return options.Get<ThreeStatePropertyValueEnum>("KeepPageBreaks") != ThreeStatePropertyValueEnum.TSPV_No;
		}

		private static string[] Lines(RecognizedParagraph paragraph)
		{
			return paragraph.Text.Split('\u2028');
		}

		private static string PlainText(IList<RecognizedPage> pages)
		{
			StringBuilder text = new StringBuilder();
			foreach (RecognizedPage page in pages)
			{
				foreach (RecognizedParagraph paragraph in page.Paragraphs)
				{
					text.AppendLine(string.Join(Environment.NewLine, Lines(paragraph))).AppendLine();
				}
			}
			return text.ToString();
		}

		private static string HtmlBody(RecognizedPage page)
		{
			StringBuilder body = new StringBuilder();
			foreach (RecognizedParagraph paragraph in page.Paragraphs)
			{
				body.Append("<p>").Append(string.Join("<br>\r\n", Array.ConvertAll(Lines(paragraph), WebUtility.HtmlEncode))).Append("</p>\r\n");
			}
			return body.ToString();
		}

		private static string Html(IList<RecognizedPage> pages)
		{
			StringBuilder html = new StringBuilder("<html>\r\n<head>\r\n<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n<title></title>\r\n</head>\r\n<body>\r\n");
			for (int i = 0; i < pages.Count; i++)
			{
				if (i > 0)
				{
					html.Append("<hr>\r\n");
				}
				html.Append(HtmlBody(pages[i]));
			}
			return html.Append("</body>\r\n</html>\r\n").ToString();
		}

		private static string RtfText(string text)
		{
			StringBuilder rtf = new StringBuilder();
			foreach (char c in text)
			{
				if (c == '\\' || c == '{' || c == '}')
				{
					rtf.Append('\\').Append(c);
				}
				else if (c > 127)
				{
					rtf.Append("\\u").Append((int)(short)c).Append('?');
				}
				else
				{
					rtf.Append(c);
				}
			}
			return rtf.ToString();
		}

		private static void WriteRtf(IList<RecognizedPage> pages, string path, ComObject options)
		{
			StringBuilder rtf = new StringBuilder("{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Times New Roman;}}\r\n");
			ComObject paper = (ComObject)RemotingServices.GetRealProxy(options.Get<object>("PaperSizeParams") ?? new ComObject(typeof(PaperSizeParams)).GetTransparentProxy());
			if (paper.Get<PaperSizeModeEnum>("PaperSizeMode") == PaperSizeModeEnum.PSM_UserDefined && paper.Get<int>("PaperWidth") > 0)
			{
				rtf.Append("\\paperw").Append(paper.Get<int>("PaperWidth")).Append("\\paperh").Append(paper.Get<int>("PaperHeight")).Append("\r\n");
			}
			for (int i = 0; i < pages.Count; i++)
			{
				if (i > 0 && KeepPageBreaks(options))
				{
					rtf.Append("\\page\r\n");
				}
				foreach (RecognizedParagraph paragraph in pages[i].Paragraphs)
				{
					rtf.Append("{\\pard ").Append(string.Join("\\line ", Array.ConvertAll(Lines(paragraph), RtfText))).Append("\\par}\r\n");
				}
			}
			File.WriteAllText(path, rtf.Append("}\r\n").ToString(), Encoding.ASCII);
		}

		private static void WriteDocx(IList<RecognizedPage> pages, string path, ComObject options)
		{
			using (WordprocessingDocument document = WordprocessingDocument.Create(path, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
			{
				W.Body body = new W.Body();
				for (int i = 0; i < pages.Count; i++)
				{
					if (i > 0 && KeepPageBreaks(options))
					{
						body.AppendChild(new W.Paragraph(new W.Run(new W.Break { Type = W.BreakValues.Page })));
					}
					foreach (RecognizedParagraph paragraph in pages[i].Paragraphs)
					{
						W.Run run = new W.Run();
						string[] lines = Lines(paragraph);
						for (int l = 0; l < lines.Length; l++)
						{
							if (l > 0)
							{
								run.AppendChild(new W.Break());
							}
							run.AppendChild(new W.Text(lines[l]) { Space = DocumentFormat.OpenXml.SpaceProcessingModeValues.Preserve });
						}
						body.AppendChild(new W.Paragraph(run));
					}
				}
				document.AddMainDocumentPart().Document = new W.Document(body);
			}
		}

		private static void WriteEpub(IList<RecognizedPage> pages, string path)
		{
			File.Delete(path);
			using (ZipArchive epub = ZipFile.Open(path, ZipArchiveMode.Create))
			{
				// The mimetype entry comes first and is stored uncompressed.
				Add(epub, "mimetype", "application/epub+zip", CompressionLevel.NoCompression);
				Add(epub, "META-INF/container.xml", "<?xml version=\"1.0\"?><container version=\"1.0\" xmlns=\"urn:oasis:names:tc:opendocument:xmlns:container\"><rootfiles><rootfile full-path=\"content.opf\" media-type=\"application/oebps-package+xml\"/></rootfiles></container>", CompressionLevel.Optimal);
				StringBuilder manifest = new StringBuilder(), spine = new StringBuilder();
				for (int i = 0; i < pages.Count; i++)
				{
					Add(epub, "page" + i + ".xhtml", "<?xml version=\"1.0\" encoding=\"utf-8\"?><html xmlns=\"http://www.w3.org/1999/xhtml\"><head><title>" + (i + 1) + "</title></head><body>" + HtmlBody(pages[i]).Replace("<br>", "<br/>") + "</body></html>", CompressionLevel.Optimal);
					manifest.Append("<item id=\"p" + i + "\" href=\"page" + i + ".xhtml\" media-type=\"application/xhtml+xml\"/>");
					spine.Append("<itemref idref=\"p" + i + "\"/>");
				}
				Add(epub, "content.opf", "<?xml version=\"1.0\"?><package xmlns=\"http://www.idpf.org/2007/opf\" version=\"2.0\" unique-identifier=\"id\"><metadata xmlns:dc=\"http://purl.org/dc/elements/1.1/\"><dc:title>" + WebUtility.HtmlEncode(Path.GetFileNameWithoutExtension(path)) + "</dc:title><dc:identifier id=\"id\">" + Guid.NewGuid() + "</dc:identifier><dc:language>en</dc:language></metadata><manifest>" + manifest + "</manifest><spine>" + spine + "</spine></package>", CompressionLevel.Optimal);
			}
		}

		private static void Add(ZipArchive zip, string name, string content, CompressionLevel level)
		{
			using (StreamWriter writer = new StreamWriter(zip.CreateEntry(name, level).Open(), new UTF8Encoding(false)))
			{
				writer.Write(content);
			}
		}
	}
}
