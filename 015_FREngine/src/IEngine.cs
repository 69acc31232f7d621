/*
 * Declares the managed view of a COM interface that the runtime binds by its GUID, so every call
 * on an object cast to IEngine is forwarded to native code rather than to a managed body. The
 * methods fall into factories that return new parameter, collection and document objects, loaders
 * that turn files, bitmaps, DIBs and raw memory into ImageDocument objects, calls that analyze,
 * recognize and synthesize pages, and calls that export results to files. Going by the signatures,
 * a caller creates parameter objects and a Layout, opens an image, passes both to the analysis and
 * recognition calls, and then hands the same Layout to ExportPage. With no InterfaceType attribute
 * the interface is dual, so declaration order fixes each method's vtable slot.
 */
namespace FREngine
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;
	using System.Security;
	
	
	[Guid("10001000-0000-1056-976E-008048D53AE3")]
	[ComImport]
	[TypeLibType(4288)]
	public partial interface IEngine
	{
		/// <summary>
		/// InternalCall with MethodCodeType.Runtime leaves the method without a managed body, and
		/// the runtime dispatches it through the matching COM vtable slot. PreserveSig is absent,
		/// so a failing HRESULT becomes a .NET exception and the native out-retval value becomes
		/// the return value. MarshalAs Interface wraps the returned pointer in a runtime callable
		/// wrapper that holds a COM reference until Marshal.ReleaseComObject is called or the
		/// wrapper is collected. The same pattern holds for every factory below.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(10)]
		BaseLanguage CreateBaseLanguage();
		
		/// <summary>
		/// The DispId is the dispatch identifier used by late-bound callers such as dynamic or
		/// IDispatch clients. It is separate from the vtable position, so renumbering a DispId does
		/// not move a slot, and moving a member changes early-bound calls even when its DispId
		/// stays the same.
		/// </summary>
		[DispId(11)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		TextLanguage CreateTextLanguage();
		
		[DispId(12)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		LanguageDatabase CreateLanguageDatabase();
		
		/// <summary>
		/// Page analysis parameters produced here are later consumed through PageProcessingParams
		/// by AnalyzePage, AnalyzeAndRecognizePage and the multi-page variants.
		/// </summary>
		[DispId(13)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		PageAnalysisParams CreatePageAnalysisParams();
		
		[DispId(14)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		TableAnalysisParams CreateTableAnalysisParams();
		
		[DispId(15)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RecognizerParams CreateRecognizerParams();
		
		[DispId(16)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		BarcodeParams CreateBarcodeParams();
		
		[DispId(17)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ImageProcessingParams CreateImageProcessingParams();
		
		[DispId(18)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		PageProcessingParams CreatePageProcessingParams();
		
		/// <summary>
		/// SynthesisParamsForPage objects feed RecognizePage, AnalyzeAndRecognizePage,
		/// RecognizeImageFile and the plain-text calls. SynthesisParamsForDocument objects from the
		/// next method feed SynthesizePages, SynthesizePagesEx and RecognizeImageFile.
		/// </summary>
		[DispId(19)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		SynthesisParamsForPage CreateSynthesisParamsForPage();
		
		[DispId(20)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		SynthesisParamsForDocument CreateSynthesisParamsForDocument();
		
		[DispId(21)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Region CreateRegion();
		
		/// <summary>
		/// A PrepareImageMode object is the optional PrepareMode argument taken by
		/// CreateFRDocumentFromImage and by every Prepare and PrepareAndOpen method below.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(22)]
		[return: MarshalAs(UnmanagedType.Interface)]
		PrepareImageMode CreatePrepareImageMode();
		
		[DispId(23)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		ImageModification CreateImageModification();
		
		[DispId(24)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		FRRectangle CreateRectangle();
		
		[DispId(26)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CharParams CreateCharParams();
		
		[DispId(27)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ParagraphParams CreateParagraphParams();
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(28)]
		[return: MarshalAs(UnmanagedType.Interface)]
		PDFEncryptionInfo CreatePDFEncryptionInfo();
		
		/// <summary>
		/// A Layout from this factory is the one parameter that AnalyzePage, RecognizePage,
		/// AnalyzeAndRecognizePage and ExportPage all require. Creating it here lets a single
		/// instance pass through that whole sequence.
		/// </summary>
		[DispId(29)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Layout CreateLayout();
		
		/// <summary>
		/// StringsCollection is also the return type of PrepareImage and the source-file list for
		/// MergePatterns, so a collection built here can be filled and passed to MergePatterns.
		/// </summary>
		[DispId(31)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		StringsCollection CreateStringsCollection();
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(32)]
		LongsCollection CreateLongsCollection();
		
		/// <summary>
		/// This collection, paired with a LayoutsCollection from the next method, is the input
		/// shape for AnalyzePages, RecognizePages, AnalyzeAndRecognizePages, SynthesizePages and
		/// ExportPages.
		/// </summary>
		[DispId(33)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ImageDocumentsCollection CreateImageDocumentsCollection();
		
		[DispId(34)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		LayoutsCollection CreateLayoutsCollection();
		
		/// <summary>
		/// The only factory that needs an argument. ParentLayout is marshalled In as an interface
		/// pointer, so a Layout must already exist, for example from CreateLayout, before this is
		/// called.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(35)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		LayoutBlocks CreateLayoutBlocks([MarshalAs(UnmanagedType.Interface), In] Layout ParentLayout);
		
		/// <summary>
		/// Each export-parameter factory from here through CreatePPTExportParams, and
		/// CreatePDFExportParams at the end, yields an object for the untyped ExportParams argument
		/// of RecognizeImageFile, ExportPage and ExportPages.
		/// </summary>
		[DispId(36)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		RTFExportParams CreateRTFExportParams();
		
		[DispId(37)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		TextExportParams CreateTextExportParams();
		
		[DispId(38)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		XLExportParams CreateXLExportParams();
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(39)]
		HTMLExportParams CreateHTMLExportParams();
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(40)]
		[return: MarshalAs(UnmanagedType.Interface)]
		PDFExportParamsOld CreatePDFExportParamsOld();
		
		[DispId(41)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		PDFAExportParamsOld CreatePDFAExportParamsOld();
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(42)]
		XMLExportParams CreateXMLExportParams();
		
		[DispId(43)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		PPTExportParams CreatePPTExportParams();
		
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(44)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		DocumentAnalyzer CreateDocumentAnalyzer();
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(45)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Exporter CreateExporter();
		
		[DispId(46)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ScanManager CreateScanManager();
		
		[DispId(47)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		JpegExtendedParams CreateJpegExtendedParams();
		
		[DispId(48)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		Hyperlink CreateHyperlink();
		
		[DispId(49)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		FRDocument CreateFRDocument();
		
		/// <summary>
		/// ImageFileName is marshalled as a BSTR that the marshaller allocates for the call.
		/// PrepareMode is Optional, so a C# caller may leave it out and pass only the file name.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(50)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		FRDocument CreateFRDocumentFromImage([MarshalAs(UnmanagedType.BStr), In] string ImageFileName, [MarshalAs(UnmanagedType.Interface), In, Optional] PrepareImageMode PrepareMode);
		
		[DispId(51)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		DocumentInformationDictionary CreateDocumentInformationDictionary();
		
		[DispId(52)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		DocumentInfo CreateDocumentInfo();
		
		/// <summary>
		/// TrainingImage objects go into a TrainingImagesCollection from the next method, which
		/// TrainUserPattern takes as its training set.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(53)]
		TrainingImage CreateTrainingImage();
		
		[DispId(54)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		TrainingImagesCollection CreateTrainingImagesCollection();
		
		[DispId(55)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ObjectsExtractionParams CreateObjectsExtractionParams();
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(56)]
		[return: MarshalAs(UnmanagedType.Interface)]
		OrientationDetectionParams CreateOrientationDetectionParams();
		
		[DispId(57)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		PdfExtendedParams CreatePdfExtendedParams();
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(58)]
		[return: MarshalAs(UnmanagedType.Interface)]
		TextOrientation CreateTextOrientation();
		
		/// <summary>
		/// Opens a file by name with no preparation mode, password callback or DocumentInfo.
		/// PrepareAndOpenImage is the variant that accepts those.
		/// </summary>
		[DispId(60)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ImageDocument OpenImage([MarshalAs(UnmanagedType.BStr), In] string FileName);
		
		/// <summary>
		/// Only FileName and DestinationFolder are required. Omitting PageNumber passes -1 through
		/// DefaultParameterValue, while the other optional interface arguments may be left out. A
		/// managed class that implements IImagePasswordCallback can be passed, and the runtime
		/// exposes it to native code through a COM callable wrapper. The result is returned as a
		/// StringsCollection rather than a managed array.
		/// </summary>
		[DispId(61)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		StringsCollection PrepareImage([MarshalAs(UnmanagedType.BStr), In] string FileName, [MarshalAs(UnmanagedType.BStr), In] string DestinationFolder, [MarshalAs(UnmanagedType.Interface), In, Optional] PrepareImageMode PrepareMode, [In, Optional, DefaultParameterValue(-1)] int PageNumber, [In, Optional, MarshalAs(UnmanagedType.Interface)] IImagePasswordCallback PasswordCallback, [MarshalAs(UnmanagedType.Interface), In, Optional] DocumentInfo DocumentInfo);
		
		/// <summary>
		/// Takes the same optional arguments as PrepareImage, minus DestinationFolder and
		/// PageNumber, and returns an opened ImageDocument rather than a collection of strings.
		/// </summary>
		[DispId(62)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ImageDocument PrepareAndOpenImage([MarshalAs(UnmanagedType.BStr), In] string FileName, [MarshalAs(UnmanagedType.Interface), In, Optional] PrepareImageMode PrepareMode, [In, MarshalAs(UnmanagedType.Interface), Optional] IImagePasswordCallback PasswordCallback, [In, Optional, MarshalAs(UnmanagedType.Interface)] DocumentInfo DocumentInfo);
		
		/// <summary>
		/// BitmapHandle is declared as a 32-bit int, so a handle held as IntPtr must be converted
		/// before the call. This open variant takes one Resolution, while PrepareBitmap and
		/// PrepareAndOpenBitmap take separate X and Y resolutions.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(63)]
		ImageDocument OpenBitmapImage([In] int BitmapHandle, [In] int Resolution);
		
		/// <summary>
		/// Returns nothing and writes to DestinationFileName instead, so an ImageDocument is
		/// obtained afterward by opening that file or by calling PrepareAndOpenBitmap.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(64)]
		void PrepareBitmap([In] int BitmapHandle, [MarshalAs(UnmanagedType.BStr), In] string DestinationFileName, [In] int XResolution, [In] int YResolution, [In, Optional, MarshalAs(UnmanagedType.Interface)] PrepareImageMode PrepareMode);
		
		[DispId(65)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ImageDocument PrepareAndOpenBitmap([In] int BitmapHandle, [In] int XResolution, [In] int YResolution, [In, Optional, MarshalAs(UnmanagedType.Interface)] PrepareImageMode PrepareMode);
		
		/// <summary>
		/// Width, Height and ByteWidth describe the buffer at RawDataPtr in the layout Format
		/// selects. The pointer travels as a 32-bit int, like the bitmap and DIB handles.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(66)]
		ImageDocument OpenMemoryImage([ComAliasName("FREngine.MemoryImageFormatEnum"), In] MemoryImageFormatEnum Format, [In] int Width, [In] int Height, [In] int ByteWidth, [In] int Resolution, [In] int RawDataPtr);
		
		/// <summary>
		/// Takes the same buffer description as OpenMemoryImage but with split X and Y resolutions.
		/// It writes DestinationFileName and returns nothing.
		/// </summary>
		[DispId(67)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void PrepareMemoryImage([In, ComAliasName("FREngine.MemoryImageFormatEnum")] MemoryImageFormatEnum Format, [In] int Width, [In] int Height, [In] int ByteWidth, [In] int XResolution, [In] int YResolution, [In] int RawDataPtr, [MarshalAs(UnmanagedType.BStr), In] string DestinationFileName, [In, Optional, MarshalAs(UnmanagedType.Interface)] PrepareImageMode PrepareMode);
		
		[DispId(68)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ImageDocument PrepareAndOpenMemoryImage([ComAliasName("FREngine.MemoryImageFormatEnum"), In] MemoryImageFormatEnum Format, [In] int Width, [In] int Height, [In] int ByteWidth, [In] int XResolution, [In] int YResolution, [In] int RawDataPtr, [MarshalAs(UnmanagedType.Interface), In, Optional] PrepareImageMode PrepareMode);
		
		/// <summary>
		/// The file name and format are fixed at creation. Pages are then added through the
		/// returned MultipageImageWriter.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(69)]
		MultipageImageWriter CreateMultipageImageWriter([MarshalAs(UnmanagedType.BStr), In] string FileName, [ComAliasName("FREngine.ImageFileFormatEnum"), In] ImageFileFormatEnum fileFormat);
		
		/// <summary>
		/// DibHglobal is an HGLOBAL passed as an int. The three DIB methods mirror the three bitmap
		/// methods: open with one resolution, prepare to a file, or prepare and open.
		/// </summary>
		[DispId(70)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ImageDocument OpenDib([In] int DibHglobal, [In] int Resolution);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(71)]
		void PrepareDib([In] int DibHglobal, [MarshalAs(UnmanagedType.BStr), In] string DestinationFileName, [In] int XResolution, [In] int YResolution, [In, Optional, MarshalAs(UnmanagedType.Interface)] PrepareImageMode PrepareMode);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(72)]
		ImageDocument PrepareAndOpenDib([In] int DibHglobal, [In] int XResolution, [In] int YResolution, [In, Optional, MarshalAs(UnmanagedType.Interface)] PrepareImageMode PrepareMode);
		
		/// <summary>
		/// Fills the supplied Layout rather than returning a result, so the caller keeps ownership
		/// of that Layout and can pass it on to RecognizePage or ExportPage. Only DocumentInfo is
		/// optional.
		/// </summary>
		[DispId(73)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void AnalyzePage([In, MarshalAs(UnmanagedType.Interface)] ImageDocument ImageDocument, [In, MarshalAs(UnmanagedType.Interface)] PageProcessingParams ProcessingParams, [In, MarshalAs(UnmanagedType.Interface)] Layout Layout, [In, Optional, MarshalAs(UnmanagedType.Interface)] DocumentInfo DocumentInfo);
		
		/// <summary>
		/// ExtractionParams is required here but optional in RecognizePages.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(74)]
		void RecognizePage([MarshalAs(UnmanagedType.Interface), In] ImageDocument ImageDocument, [In, MarshalAs(UnmanagedType.Interface)] SynthesisParamsForPage SynthesisParams, [In, MarshalAs(UnmanagedType.Interface)] ObjectsExtractionParams ExtractionParams, [MarshalAs(UnmanagedType.Interface), In] Layout Layout, [In, Optional, MarshalAs(UnmanagedType.Interface)] DocumentInfo DocumentInfo);
		
		/// <summary>
		/// Takes the analysis parameters of AnalyzePage and the synthesis parameters of
		/// RecognizePage in a single call. It drops ObjectsExtractionParams, which only
		/// RecognizePage accepts.
		/// </summary>
		[DispId(75)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void AnalyzeAndRecognizePage([In, MarshalAs(UnmanagedType.Interface)] ImageDocument ImageDocument, [In, MarshalAs(UnmanagedType.Interface)] PageProcessingParams ProcessingParams, [In, MarshalAs(UnmanagedType.Interface)] SynthesisParamsForPage SynthesisParams, [MarshalAs(UnmanagedType.Interface), In] Layout Layout, [In, Optional, MarshalAs(UnmanagedType.Interface)] DocumentInfo DocumentInfo);
		
		/// <summary>
		/// None of the eight arguments is optional, so every one must be supplied. ExportParams is
		/// declared as object and marshalled as IUnknown, which lets a single parameter carry
		/// whichever export-parameter object the caller created.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(76)]
		void RecognizeImageFile([MarshalAs(UnmanagedType.BStr), In] string ImageFileName, [MarshalAs(UnmanagedType.Interface), In] PageProcessingParams ProcessingParams, [In, MarshalAs(UnmanagedType.Interface)] SynthesisParamsForPage SynthesisParams, [MarshalAs(UnmanagedType.Interface), In] SynthesisParamsForDocument DocumentSynthesisParams, [ComAliasName("FREngine.FileExportFormatEnum"), In] FileExportFormatEnum ExportFormat, [MarshalAs(UnmanagedType.IUnknown), In] object ExportParams, [MarshalAs(UnmanagedType.Interface), In] IImagePasswordCallback PasswordCallback, [MarshalAs(UnmanagedType.BStr), In] string OutputFileName);
		
		/// <summary>
		/// Every argument except ImageFileName is optional. The recognized text comes back as a
		/// PlainText object instead of being written to a file.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(77)]
		PlainText RecognizeImageAsPlainText([MarshalAs(UnmanagedType.BStr), In] string ImageFileName, [In, Optional, MarshalAs(UnmanagedType.Interface)] PageProcessingParams ProcessingParams, [In, Optional, MarshalAs(UnmanagedType.Interface)] SynthesisParamsForPage SynthesisParams, [MarshalAs(UnmanagedType.Interface), In, Optional] IImagePasswordCallback PasswordCallback);
		
		/// <summary>
		/// Works from an ImageDocument that is already open rather than from a file name, so no
		/// password callback is taken here.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(78)]
		PlainText RecognizeImageDocumentAsPlainText([MarshalAs(UnmanagedType.Interface), In] ImageDocument Image, [In, Optional, MarshalAs(UnmanagedType.Interface)] PageProcessingParams PageProcessingParams, [MarshalAs(UnmanagedType.Interface), In, Optional] SynthesisParamsForPage SynthesisParams, [Optional, MarshalAs(UnmanagedType.Interface), In] DocumentInfo DocumentInfo);
		
		/// <summary>
		/// Returns the count directly as an int. A protected file may require the optional
		/// PasswordCallback.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(79)]
		int GetNumberOfPagesInImageFile([MarshalAs(UnmanagedType.BStr), In] string ImageFilePath, [MarshalAs(UnmanagedType.Interface), In, Optional] IImagePasswordCallback PasswordCallback);
		
		/// <summary>
		/// ExportParams is Optional and carries IUnknownConstant, so omitting it sends a null
		/// IUnknown pointer to native code instead of a Missing value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(80)]
		void ExportPage([In, ComAliasName("FREngine.FileExportFormatEnum")] FileExportFormatEnum Format, [MarshalAs(UnmanagedType.BStr), In] string FileName, [In, MarshalAs(UnmanagedType.Interface)] ImageDocument ImageDocument, [In, MarshalAs(UnmanagedType.Interface)] Layout Layout, [Optional, In, MarshalAs(UnmanagedType.IUnknown), IUnknownConstant] object ExportParams, [MarshalAs(UnmanagedType.Interface), In, Optional] DocumentInfo DocumentInfo);
		
		/// <summary>
		/// Unlike ExportPage, neither ExportParams nor DocumentInfo is optional, so a multi-page
		/// export must always supply both.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(81)]
		void ExportPages([In, ComAliasName("FREngine.FileExportFormatEnum")] FileExportFormatEnum Format, [MarshalAs(UnmanagedType.BStr), In] string FileName, [In, MarshalAs(UnmanagedType.Interface)] ImageDocumentsCollection imageDocuments, [In, MarshalAs(UnmanagedType.Interface)] LayoutsCollection layouts, [In, MarshalAs(UnmanagedType.IUnknown)] object ExportParams, [MarshalAs(UnmanagedType.Interface), In] DocumentInfo DocumentInfo);
		
		/// <summary>
		/// Maps a LanguageIdEnum to a Win32 locale identifier. The next method maps in the other
		/// direction.
		/// </summary>
		[DispId(83)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int ConvertLanguageIdToLCID([ComAliasName("FREngine.LanguageIdEnum"), In] LanguageIdEnum LanguageId);
		
		[DispId(84)]
		[return: ComAliasName("FREngine.LanguageIdEnum")]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		LanguageIdEnum ConvertLCIDToLanguageId([In] int Win32Locale);
		
		/// <summary>
		/// Creates a dictionary at FileName for one LanguageId. OpenExistingDictionary further down
		/// loads one by file name alone.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(85)]
		Dictionary CreateNewDictionary([MarshalAs(UnmanagedType.BStr), In] string FileName, [In, ComAliasName("FREngine.LanguageIdEnum")] LanguageIdEnum LanguageId);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(86)]
		[return: MarshalAs(UnmanagedType.Interface)]
		StandardDictionaryDescription CreateStandardDictionaryDesc();
		
		[DispId(87)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		UserDictionaryDescription CreateUserDictionaryDesc();
		
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(88)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		RegExpDictionaryDescription CreateRegExpDictionaryDesc();
		
		[DispId(89)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		ExternalDictionaryDescription CreateExternalDictionaryDesc();
		
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(90)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		Dictionary OpenExistingDictionary([MarshalAs(UnmanagedType.BStr), In] string FileName);
		
		/// <summary>
		/// Four methods work on a user pattern file: this creates it, EditUserPattern edits it,
		/// TrainUserPattern trains it, and MergePatterns combines several into one.
		/// </summary>
		[DispId(91)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void CreateEmptyUserPattern([MarshalAs(UnmanagedType.BStr), In] string FileName);
		
		[DispId(92)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void EditUserPattern([MarshalAs(UnmanagedType.BStr), In] string FileName);
		
		/// <summary>
		/// Flags is a raw int with no enum alias, unlike TextType, so the marshaller checks no
		/// value range for it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(93)]
		void TrainUserPattern([MarshalAs(UnmanagedType.BStr), In] string FileName, [MarshalAs(UnmanagedType.Interface), In] TrainingImagesCollection TrainingImages, [MarshalAs(UnmanagedType.BStr), In] string CharacterOrLigature, [In] int Flags, [ComAliasName("FREngine.TextTypeEnum"), In] TextTypeEnum TextType);
		
		/// <summary>
		/// SourceFilesNames is a StringsCollection, so callers fill one from
		/// CreateStringsCollection rather than passing a managed array.
		/// </summary>
		[DispId(94)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void MergePatterns([MarshalAs(UnmanagedType.Interface), In] StringsCollection SourceFilesNames, [In, MarshalAs(UnmanagedType.BStr)] string DestinationFileName);
		
		/// <summary>
		/// WriteMethodCalls carries a C# default of true, so calling with just a log file name
		/// passes true. StopLogging is its counterpart.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(97)]
		void StartLogging([In, MarshalAs(UnmanagedType.BStr)] string LogFileName, [In] bool WriteMethodCalls = true);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(98)]
		void StopLogging();
		
		/// <summary>
		/// LoadFlags is typed through the FREngineModuleEnum alias.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(99)]
		void LoadModule([In, ComAliasName("FREngine.FREngineModuleEnum")] FREngineModuleEnum LoadFlags);
		
		/// <summary>
		/// Passes both an ILicense object and a serial-number BSTR. Both arguments are required.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(102)]
		void SetCurrentLicense([In, MarshalAs(UnmanagedType.Interface)] ILicense TargetLicense, [In, MarshalAs(UnmanagedType.BStr)] string SerialNumber);
		
		/// <summary>
		/// LoadProfile takes a file path, while LoadPredefinedProfile takes a profile name. Both
		/// are BSTR arguments.
		/// </summary>
		[DispId(103)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void LoadProfile([In, MarshalAs(UnmanagedType.BStr)] string FileName);
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(104)]
		void LoadPredefinedProfile([In, MarshalAs(UnmanagedType.BStr)] string ProfileName);
		
		/// <summary>
		/// This and the next three methods are the collection forms of the single-page calls. Each
		/// takes ImageDocumentsCollection and LayoutsCollection objects in place of one
		/// ImageDocument and one Layout, and here the processing parameters become optional.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(105)]
		void AnalyzePages([MarshalAs(UnmanagedType.Interface), In] ImageDocumentsCollection imageDocuments, [In, MarshalAs(UnmanagedType.Interface)] LayoutsCollection layouts, [MarshalAs(UnmanagedType.Interface), In, Optional] PageProcessingParams ProcessingParams, [Optional, In, MarshalAs(UnmanagedType.Interface)] DocumentInfo DocumentInfo);
		
		[DispId(106)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void RecognizePages([In, MarshalAs(UnmanagedType.Interface)] ImageDocumentsCollection imageDocuments, [MarshalAs(UnmanagedType.Interface), In] LayoutsCollection layouts, [In, Optional, MarshalAs(UnmanagedType.Interface)] SynthesisParamsForPage SynthesisParams, [Optional, MarshalAs(UnmanagedType.Interface), In] ObjectsExtractionParams ExtractionParams, [Optional, In, MarshalAs(UnmanagedType.Interface)] DocumentInfo DocumentInfo);
		
		/// <summary>
		/// Its parameters are named ImageDocument and Layout although they are typed as
		/// collections, matching the collection types of AnalyzePages and RecognizePages.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(107)]
		void AnalyzeAndRecognizePages([In, MarshalAs(UnmanagedType.Interface)] ImageDocumentsCollection ImageDocument, [MarshalAs(UnmanagedType.Interface), In] LayoutsCollection Layout, [MarshalAs(UnmanagedType.Interface), In, Optional] PageProcessingParams ProcessingParams, [Optional, In, MarshalAs(UnmanagedType.Interface)] SynthesisParamsForPage SynthesisParams, [Optional, MarshalAs(UnmanagedType.Interface), In] DocumentInfo DocumentInfo);
		
		/// <summary>
		/// All four arguments are required, including DocumentInfo, which is optional in the
		/// analysis and recognition page calls above.
		/// </summary>
		[DispId(108)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void SynthesizePages([MarshalAs(UnmanagedType.Interface), In] ImageDocumentsCollection imageDocuments, [MarshalAs(UnmanagedType.Interface), In] LayoutsCollection layouts, [MarshalAs(UnmanagedType.Interface), In] SynthesisParamsForDocument SynthesisParamsForDocument, [MarshalAs(UnmanagedType.Interface), In] DocumentInfo DocumentInfo);
		
		/// <summary>
		/// Takes one IRecognizedPages object in place of the pair of image and layout collections
		/// that SynthesizePages needs.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(109)]
		void SynthesizePagesEx([In, MarshalAs(UnmanagedType.Interface)] IRecognizedPages RecognizedPages, [MarshalAs(UnmanagedType.Interface), In] SynthesisParamsForDocument SynthesisParamsForDocument, [MarshalAs(UnmanagedType.Interface), In] DocumentInfo DocumentInfo);
		
		/// <summary>
		/// The memory block is passed as an HGLOBAL in a 32-bit int. LoadImageDocFromFile is the
		/// file-based counterpart.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(110)]
		ImageDocument LoadImageDocFromMemory([In] int HGlobal);
		
		[DispId(111)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		ImageDocument LoadImageDocFromFile([MarshalAs(UnmanagedType.BStr), In] string FileName);
		
		/// <summary>
		/// The last member, and so the last vtable slot. A new member must be added after it,
		/// because inserting one earlier shifts every later slot and breaks early-bound calls.
		/// </summary>
		[DispId(112)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		PDFExportParams CreatePDFExportParams();
	}
}
