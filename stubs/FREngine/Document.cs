// Stand-in for the OCR engine's document: the images added to it are its pages; Process
// recognizes them and Export writes them out. Pages give their layout, whose blocks, paragraphs
// and characters (with their boxes) come from the recognized words.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace FREngine.StandIn
{
	public class FRDocumentObject : ComObject
	{
		private readonly List<string> images = new List<string>();
		private readonly List<RecognizedPage> pages = new List<RecognizedPage>();
		private string languages = "English";

		public FRDocumentObject() : base(typeof(FRDocument))
		{
		}

		public void AddImageDocument(ImageDocument ImageDocument)
		{
			images.Add(((ImageDocumentObject)Of(ImageDocument)).ImagePath);
		}

		private static ComObject Of(object comObject)
		{
			return EngineObject.Of(comObject);
		}

		/// <summary>
		/// Recognizes each page, in the language of the recognizer parameters; a handler of OnProgress
		/// that sets Cancel stops it.
		/// </summary>
		public void Process(DocumentProcessingParams DocumentProcessingParams)
		{
			if (DocumentProcessingParams != null)
			{
				ComObject recognizer = Of(Of(Of(DocumentProcessingParams).Get<object>("PageProcessingParams")).Get<object>("RecognizerParams"));
				languages = recognizer.Get<string>("TextLanguage") ?? languages;
			}
			pages.Clear();
			foreach (string image in images)
			{
				object[] progress = new object[] { As<FRDocument>(), pages.Count * 100 / images.Count, false };
				Raise("OnProgress", progress);
				if ((bool)progress[2])
				{
					throw new OperationCanceledException("The processing was cancelled.");
				}
				pages.Add(Recognizer.Recognize(image, languages));
			}
		}

		public void Export(string ExportFileName, FileExportFormatEnum Format, object ExportParams)
		{
			Exporter.Export(pages, ExportFileName, Format, ExportParams, languages);
		}

		public FRPages Pages
		{
			get { return new FRPagesObject(pages).As<FRPages>(); }
		}

		public void Close()
		{
			images.Clear();
			pages.Clear();
		}
	}

	public class FRPagesObject : ComObject
	{
		private readonly List<RecognizedPage> pages;

		public FRPagesObject(List<RecognizedPage> pages) : base(typeof(FRPages))
		{
			this.pages = pages;
		}

		public int Count
		{
			get { return pages.Count; }
		}

		public FRPage Item(int Index)
		{
			ComObject page = new ComObject(typeof(FRPage));
			page.Set("Layout", new LayoutObject(pages[Index]).As<Layout>());
			return page.As<FRPage>();
		}
	}

	public class LayoutObject : ComObject
	{
		public LayoutObject(RecognizedPage page) : base(typeof(Layout))
		{
			Set("Blocks", new LayoutBlocksObject(page.Blocks.ConvertAll(b => new BlockObject(b).As<Block>())).As<LayoutBlocks>());
		}
	}

	public class LayoutBlocksObject : ComObject
	{
		private readonly List<Block> blocks;

		public LayoutBlocksObject(List<Block> blocks) : base(typeof(LayoutBlocks))
		{
			this.blocks = blocks;
		}

		public int Count
		{
			get { return blocks.Count; }
		}

		public Block Item(int Index)
		{
			return blocks[Index];
		}
	}

	/// <summary>
	/// A block of text; the recognizer finds no tables or barcodes.
	/// </summary>
	public class BlockObject : ComObject
	{
		private readonly List<RecognizedParagraph> paragraphs;

		public BlockObject(List<RecognizedParagraph> paragraphs) : base(typeof(Block))
		{
			this.paragraphs = paragraphs;
			Set("Type", BlockTypeEnum.BT_Text);
		}

		public TextBlock GetAsTextBlock()
		{
			ComObject text = new ComObject(typeof(Text));
			text.Set("Paragraphs", new ParagraphsObject(paragraphs.ConvertAll(p => new ParagraphObject(p).As<Paragraph>())).As<Paragraphs>());
			ComObject textBlock = new ComObject(typeof(TextBlock));
			textBlock.Set("Text", text.As<Text>());
			return textBlock.As<TextBlock>();
		}
	}

	public class ParagraphsObject : ComObject
	{
		private readonly List<Paragraph> paragraphs;

		public ParagraphsObject(List<Paragraph> paragraphs) : base(typeof(Paragraphs))
		{
			this.paragraphs = paragraphs;
		}

		public int Count
		{
			get { return paragraphs.Count; }
		}

		public Paragraph Item(int Index)
		{
			return paragraphs[Index];
		}
	}

	/// <summary>
	/// A paragraph's characters: a word's box is shared out evenly among its letters, and a space or
	/// line break gets the gap before the next word.
	/// </summary>
	public class ParagraphObject : ComObject
	{
		private readonly string text;
		private readonly List<Rectangle> boxes = new List<Rectangle>();
		private readonly List<bool> wordStarts = new List<bool>();

		public ParagraphObject(RecognizedParagraph paragraph) : base(typeof(Paragraph))
		{
			text = paragraph.Text;
			for (int l = 0; l < paragraph.Lines.Count; l++)
			{
				List<RecognizedWord> line = paragraph.Lines[l];
				for (int w = 0; w < line.Count; w++)
				{
					Rectangle box = line[w].Box;
					int length = line[w].Text.Length;
					for (int c = 0; c < length; c++)
					{
						int left = box.Left + box.Width * c / length;
						int right = box.Left + box.Width * (c + 1) / length;
						boxes.Add(Rectangle.FromLTRB(left, box.Top, right, box.Bottom));
						wordStarts.Add(c == 0);
					}
					bool lastOfLine = w == line.Count - 1;
					if (!lastOfLine || l < paragraph.Lines.Count - 1)
					{
						int next = lastOfLine ? box.Right : line[w + 1].Box.Left;
						boxes.Add(Rectangle.FromLTRB(box.Right, box.Top, Math.Max(box.Right, next), box.Bottom));
						wordStarts.Add(false);
					}
				}
			}
		}

		public int Length
		{
			get { return text.Length; }
		}

		public string Text
		{
			get { return text; }
		}

		public void GetCharParams(int Position, CharParams CharParams)
		{
			ComObject charParams = EngineObject.Of(CharParams);
			Rectangle box = boxes[Position];
			charParams.Set("Left", box.Left);
			charParams.Set("Top", box.Top);
			charParams.Set("Right", box.Right);
			charParams.Set("Bottom", box.Bottom);
			charParams.Set("IsWordStart", wordStarts[Position]);
		}
	}
}
