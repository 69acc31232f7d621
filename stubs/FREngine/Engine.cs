// Stand-in for the OCR engine (FREngine.dll): a plain engine behind the interop's interfaces,
// with the members its callers use. GetEngineObject hands it out, as the engine's export does.
using System;
using System.Runtime.Remoting;

namespace FREngine.StandIn
{
	public static class EngineLibrary
	{
		/// <summary>
		/// Gives the engine; 0 means success, as for the engine's own export.
		/// </summary>
		public static uint GetEngineObject(string devSN, string reserved1, string reserved2, ref IEngine engine)
		{
			engine = new EngineObject().As<IEngine>();
			return 0;
		}

		public static uint DeinitializeEngine()
		{
			return 0;
		}
	}

	public class EngineObject : ComObject
	{
		public EngineObject() : base(typeof(Engine))
		{
		}

		public static ComObject Of(object comObject)
		{
			return comObject == null ? null : (ComObject)RemotingServices.GetRealProxy(comObject);
		}

		public FRDocument CreateFRDocument()
		{
			return new FRDocumentObject().As<FRDocument>();
		}

		public StringsCollection CreateStringsCollection()
		{
			return new StringsCollectionObject().As<StringsCollection>();
		}

		public RecognizerParams CreateRecognizerParams()
		{
			return new RecognizerParamsObject().As<RecognizerParams>();
		}

		public DocumentProcessingParams CreateDocumentProcessingParams()
		{
			ComObject parameters = new ComObject(typeof(DocumentProcessingParams));
			parameters.Set("PageProcessingParams", CreatePageProcessingParams());
			return parameters.As<DocumentProcessingParams>();
		}

		public PageProcessingParams CreatePageProcessingParams()
		{
			ComObject parameters = new ComObject(typeof(PageProcessingParams));
			parameters.Set("RecognizerParams", CreateRecognizerParams());
			return parameters.As<PageProcessingParams>();
		}

		public SynthesisParamsForPage CreateSynthesisParamsForPage()
		{
			return new ComObject(typeof(SynthesisParamsForPage)).As<SynthesisParamsForPage>();
		}

		public CharParams CreateCharParams()
		{
			return new ComObject(typeof(CharParams)).As<CharParams>();
		}

		public Layout CreateLayout()
		{
			return new LayoutObject(new RecognizedPage()).As<Layout>();
		}

		public RTFExportParams CreateRTFExportParams()
		{
			return new ComObject(typeof(RTFExportParams)).As<RTFExportParams>();
		}

		public PDFExportParams CreatePDFExportParams()
		{
			return new ComObject(typeof(PDFExportParams)).As<PDFExportParams>();
		}

		public HTMLExportParams CreateHTMLExportParams()
		{
			return new ComObject(typeof(HTMLExportParams)).As<HTMLExportParams>();
		}

		public EBookExportParams CreateEBookExportParams()
		{
			return new ComObject(typeof(EBookExportParams)).As<EBookExportParams>();
		}

		public ScanManager CreateScanManager(bool WriteScanLog)
		{
			return new ScanManagerObject().As<ScanManager>();
		}

		public int GetNumberOfPagesInImageFile(string ImageFilePath, IImagePasswordCallback PasswordCallback)
		{
			return Images.PageCount(ImageFilePath);
		}

		/// <summary>
		/// Writes page PageNumber (from 0) of the file into the folder and lists the image written.
		/// </summary>
		public StringsCollection PrepareImageFile(string FileName, string DestinationFolderName, PrepareImageMode PrepareMode, int PageNumber, IImagePasswordCallback PasswordCallback, DocumentInfo DocumentInfo)
		{
			StringsCollection written = CreateStringsCollection();
			written.Add(Images.PreparePage(FileName, DestinationFolderName, PageNumber));
			return written;
		}

		public ImageDocument OpenImage(string FileName)
		{
			return new ImageDocumentObject(Images.LocalPath(FileName)).As<ImageDocument>();
		}

		public ImageDocument OpenBitmap(long BitmapHandle, int XResolution, int YResolution, PrepareImageMode PrepareMode)
		{
			return new ImageDocumentObject(Images.SaveBitmap(new IntPtr(BitmapHandle))).As<ImageDocument>();
		}
	}

	public class ImageDocumentObject : ComObject
	{
		public readonly string ImagePath;

		public ImageDocumentObject(string imagePath) : base(typeof(ImageDocument))
		{
			ImagePath = imagePath;
		}
	}

	public class RecognizerParamsObject : ComObject
	{
		public RecognizerParamsObject() : base(typeof(RecognizerParams))
		{
		}

		/// <summary>
		/// The language names, such as "English" or "English,French".
		/// </summary>
		public void SetPredefinedTextLanguage(string Language)
		{
			Set("TextLanguage", Language);
		}
	}

	public class StringsCollectionObject : ComObject
	{
		private readonly System.Collections.Generic.List<string> items = new System.Collections.Generic.List<string>();

		public StringsCollectionObject() : base(typeof(StringsCollection))
		{
		}

		public int Count
		{
			get { return items.Count; }
		}

		public string Item(int Index)
		{
			return items[Index];
		}

		public void Add(string Value)
		{
			items.Add(Value);
		}
	}
}
