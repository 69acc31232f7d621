using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ABBYYEngineManager;

namespace ScreenShotOCRUtils
{
	public partial class OCR
	{
		/// <summary>
		/// Recognises the screenshot and gives its words, each with its box on the screenshot
		/// (WordXY), block by block in reading order.
		/// </summary>
		public ArrayList GetWordCoordinates(Bitmap MyBit)
		{
			WordCoordinates = new ArrayList();
			FREngine.IEngine pEngine = EngineManager_OLD.GetInstance().GetEngineReference();
			string screenshotFile = Path.GetTempFileName();
			try
			{
				MyBit.Save(screenshotFile, ImageFormat.Png);
				FREngine.DocumentProcessingParams pDocumentProcessingParams = pEngine.CreateDocumentProcessingParams();
				pDocumentProcessingParams.PageProcessingParams.RecognizerParams.SetPredefinedTextLanguage(GetLanguages());
				FREngine.FRDocument pFRDocument = pEngine.CreateFRDocument();
				pFRDocument.AddImageDocument(pEngine.OpenImage(screenshotFile));
				pFRDocument.Process(pDocumentProcessingParams);

				FREngine.LayoutBlocks blocks = pFRDocument.Pages.Item(0).Layout.Blocks;
				for (int i = 0; i < blocks.Count; i++)
				{
					FREngine.Block block = (FREngine.Block)blocks.Item(i);
					ArrayList words = null;
					switch (block.Type)
					{
						case FREngine.BlockTypeEnum.BT_Text:
							words = IterateTextBlock(ref pEngine, block);
							break;
						case FREngine.BlockTypeEnum.BT_Table:
							words = IterateTableBlock(ref pEngine, block);
							break;
						case FREngine.BlockTypeEnum.BT_Barcode:
							words = IterateBarcodeBlock(ref pEngine, block);
							break;
					}
					if (words != null)
					{
						WordCoordinates.AddRange(words);
					}
				}
				pFRDocument.Close();
			}
			finally
			{
				File.Delete(screenshotFile);
			}
			return WordCoordinates;
		}
	}
}
