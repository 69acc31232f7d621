// The members, enums and interfaces of the engine version that the scanning and OCR parts were
// written against (the engine's type library version 11) and that these files lack, in the shapes
// the parts' own copies of them give.
namespace FREngine
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	public enum FontFormattingModeEnum
	{
		FAM_Plain = 0,
		FAM_Restricted = 1,
		FAM_Full = 2,
	}

	public enum PaperSizeModeEnum
	{
		PSM_ImageSize = 0,
		PSM_SynthesisSize = 1,
		PSM_UserDefined = 2,
		PSM_AutoFlexible = 3,
		PSM_AutoFixed = 4,
	}

	public enum ThreeStatePropertyValueEnum
	{
		TSPV_Yes = 0,
		TSPV_No,
		TSPV_Auto
	}

	public enum ScanColorModeEnum
	{
		SCM_BlackAndWhite = 1 << 0,
		SCM_Grayscale = 1 << 1,
		SCM_Color = 1 << 2
	}

	public enum ScanPaperFeedModeEnum
	{
		SPFM_Flatbed = 1 << 0,
		SPFM_AutoFeeder = 1 << 1
	}

	public enum ScanPauseModeEnum
	{
		SPM_None = 0,
		SPM_PresetDelay = 1 << 0,
		SPM_PromptForProceeding = 1 << 1
	}

	public enum ScanSourceApiTypeEnum
	{
		SSAT_Twain = 0 << 0,
		SSAT_Wia = 1 << 0,
		SSAT_All = 1 << 1
	}

	public enum ScanSourceUITypeEnum
	{
		SSUIT_None = 0,
		SSUIT_Fine = 1 << 0,
		SSUIT_Scanner = 1 << 1,
		SSUIT_All = 1 << 2
	}

	[ComImport, Guid("1000F040-0000-1056-976E-008048D53AE3"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IFRDocument
	{
		[DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Process([In, Optional, MarshalAs(UnmanagedType.Interface)] DocumentProcessingParams DocumentProcessingParams);
		/// <summary>
		/// ExportParams is any of the engine's export parameter objects, or null for the defaults.
		/// </summary>
		[DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Export([In, MarshalAs(UnmanagedType.BStr)] string ExportFileName, [In] FileExportFormatEnum Format, [In, MarshalAs(UnmanagedType.IUnknown)] object ExportParams);
		[DispId(17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void AddImageDocument([In, MarshalAs(UnmanagedType.Interface)] ImageDocument ImageDocument);
		[DispId(20)]
		FRPages Pages
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
		[DispId(27), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Close();
	}

	[ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface DIFRDocumentEvents_Event
	{
		event DIFRDocumentEvents_OnProgressEventHandler OnProgress;
	}

	[ComImport, Guid("1000F041-0000-1056-976E-008048D53AE3")]
	public interface IFRPage
	{
		Layout Layout
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
	}

	[ComImport, Guid("1000F042-0000-1056-976E-008048D53AE3")]
	public interface IDocumentProcessingParams
	{
		PageProcessingParams PageProcessingParams
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
	}

	[ComImport, Guid("1000F042-0000-1056-976E-008048D53AE3")]
	public interface DocumentProcessingParams : IDocumentProcessingParams
	{
	}

	[ComImport, Guid("1000F043-0000-1056-976E-008048D53AE3")]
	public interface IEBookExportParams
	{
		FontFormattingModeEnum FontFormattingMode
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
		bool TreatFirstPageAsCover
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
	}

	[ComImport, Guid("1000F043-0000-1056-976E-008048D53AE3")]
	public interface EBookExportParams : IEBookExportParams
	{
	}

	[ComImport, Guid("1000F044-0000-1056-976E-008048D53AE3")]
	public interface IPaperSizeParams
	{
		PaperSizeModeEnum PaperSizeMode
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
		/// <summary>
		/// In twips, when PaperSizeMode is PSM_UserDefined.
		/// </summary>
		int PaperWidth
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
		int PaperHeight
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
	}

	[ComImport, Guid("1000F044-0000-1056-976E-008048D53AE3")]
	public interface PaperSizeParams : IPaperSizeParams
	{
	}

	[ComImport, Guid("1000F045-0000-1056-976E-008048D53AE3")]
	public interface IPictureExportParams
	{
		int Resolution
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
		int JpegQuality
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
	}

	[ComImport, Guid("1000F045-0000-1056-976E-008048D53AE3")]
	public interface PictureExportParams : IPictureExportParams
	{
	}

	/// <summary>
	/// The engine's own enumerator, which foreach uses over its collections.
	/// </summary>
	[ComImport, Guid("110010FF-0000-1056-976E-008048D53AE3")]
	public interface IEnumerator
	{
		[DispId(1)]
		object Current
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
		[DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool MoveNext();
	}

	[ComImport, Guid("1000F046-0000-1056-976E-008048D53AE3")]
	public interface IScanSources
	{
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		ScanSource Item([In] int Index);
		[DispId(-4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		IEnumerator GetEnumerator();
	}

	[ComImport, Guid("1000F046-0000-1056-976E-008048D53AE3")]
	public interface ScanSources : IScanSources
	{
	}

	[ComImport, Guid("1000F047-0000-1056-976E-008048D53AE3")]
	public interface IScanSource
	{
		string Name
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
		ScanSourceCapabilities Capabilities
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
		ScanSettings ScanSettings
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
		/// <summary>
		/// Scans into the folder; each page, the end and any error go to the callback.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Scan([In] ScanSourceUITypeEnum UIType, [In, MarshalAs(UnmanagedType.BStr)] string Folder, [In, MarshalAs(UnmanagedType.Interface)] IScanCallback Callback);
	}

	[ComImport, Guid("1000F047-0000-1056-976E-008048D53AE3")]
	public interface ScanSource : IScanSource
	{
	}

	[ComImport, Guid("1000F048-0000-1056-976E-008048D53AE3")]
	public interface IScanSourceCapabilities
	{
		bool HasDuplexMode
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
	}

	[ComImport, Guid("1000F048-0000-1056-976E-008048D53AE3")]
	public interface ScanSourceCapabilities : IScanSourceCapabilities
	{
	}

	[ComImport, Guid("1000F049-0000-1056-976E-008048D53AE3")]
	public interface IScanSettings
	{
		ScanColorModeEnum ColorMode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }
		bool MultipleImagesEnabled { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }
		ScanPauseModeEnum PauseBetweenPagesMode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }
		int Delay { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }
		ScanPaperFeedModeEnum PaperFeedMode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }
		bool DuplexMode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }
		int Resolution { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] set; }
	}

	[ComImport, Guid("1000F049-0000-1056-976E-008048D53AE3")]
	public interface ScanSettings : IScanSettings
	{
	}

	/// <summary>
	/// Implemented by the caller of a scan.
	/// </summary>
	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("11001119-0000-1056-976E-008048D53AE3")]
	public interface IScanCallback
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnImageScanned([In, MarshalAs(UnmanagedType.BStr)] string SourceName, [In, MarshalAs(UnmanagedType.BStr)] string Path, [In, Out] ref bool Cancel);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnScanComplete();
		[MethodImpl(MethodImplOptions.InternalCall)]
		void OnError([In, MarshalAs(UnmanagedType.BStr)] string SourceName, [In, MarshalAs(UnmanagedType.BStr)] string Message);
	}

	public partial interface IEngine
	{
		long ParentWindow
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
		string ApplicationTitle
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		DocumentProcessingParams CreateDocumentProcessingParams();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		EBookExportParams CreateEBookExportParams();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		ScanManager CreateScanManager([In] bool WriteScanLog);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		StringsCollection PrepareImageFile([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In, MarshalAs(UnmanagedType.BStr)] string DestinationFolderName, [In, MarshalAs(UnmanagedType.Interface)] PrepareImageMode PrepareMode, [In] int PageNumber, [In, MarshalAs(UnmanagedType.Interface)] IImagePasswordCallback PasswordCallback, [In, MarshalAs(UnmanagedType.Interface)] DocumentInfo DocumentInfo);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		ImageDocument OpenBitmap([In] long BitmapHandle, [In] int XResolution, [In] int YResolution, [In, Optional, MarshalAs(UnmanagedType.Interface)] PrepareImageMode PrepareMode);
	}
	public partial interface IFRPages
	{
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
	}
	public partial interface ILayout
	{
		LayoutBlocks Blocks
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
	}
	public partial interface ILayoutBlocks
	{
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
	}
	public partial interface IBlock
	{
		BlockTypeEnum Type
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
	}
	public partial interface ITextBlock
	{
		BlockTypeEnum Type
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
		Text Text
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
	}
	public partial interface ITableBlock
	{
		BlockTypeEnum Type
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
		TableCells Cells
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
	}
	public partial interface ITableCells
	{
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
	}
	public partial interface ITableCell
	{
		Block Block
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
	}
	public partial interface IText
	{
		Paragraphs Paragraphs
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
	}
	public partial interface IParagraphs
	{
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
	}
	public partial interface IParagraph
	{
		int Length
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
		string Text
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
	}
	public partial interface ICharParams
	{
		int Left
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
		int Top
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
		int Right
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
		int Bottom
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
		bool IsWordStart
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
	}
	public partial interface IStringsCollection
	{
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
	}
	public partial interface IPageProcessingParams
	{
		RecognizerParams RecognizerParams
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
	}
	public partial interface IRTFExportParams
	{
		RTFPageSynthesisModeEnum PageSynthesisMode
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
		ThreeStatePropertyValueEnum KeepPageBreaks
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
		bool WritePictures
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
		bool KeepTextColor
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
		BackgroundColorModeEnum BackgroundColorMode
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
		PaperSizeParams PaperSizeParams
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
		PictureExportParams PictureExportParams
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
	}
	public partial interface IPDFExportParams
	{
		PDFMRCModeEnum MRCMode
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
		int Resolution
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
		PDFExportModeEnum TextExportMode
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
		PDFExportScenarioEnum Scenario
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
	}
	public partial interface IHTMLExportParams
	{
		HTMLDocumentSplittingModeEnum SplitDocumentToFiles
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
		bool KeepLines
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
		TextEncodingTypeEnum EncodingType
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
		bool WritePictures
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
		bool KeepTextAndBackgroundColor
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
		PictureExportParams PictureExportParams
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
		HTMLSynthesisModeEnum HTMLSynthesisMode
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
	}
	public partial interface IRecognizerParams
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void SetPredefinedTextLanguage([In, MarshalAs(UnmanagedType.BStr)] string LanguageName);
	}
	public partial interface IScanManager
	{
		Engine Application
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void FindScanSources([In] ScanSourceUITypeEnum UIType, [In] ScanSourceApiTypeEnum ApiType);
		ScanSources ScanSources
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void PumpMessages();
	}
	public partial class EngineClass
	{
		public virtual extern long ParentWindow
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
		public virtual extern string ApplicationTitle
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern DocumentProcessingParams CreateDocumentProcessingParams();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern EBookExportParams CreateEBookExportParams();
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern ScanManager CreateScanManager([In] bool WriteScanLog);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern StringsCollection PrepareImageFile([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In, MarshalAs(UnmanagedType.BStr)] string DestinationFolderName, [In, MarshalAs(UnmanagedType.Interface)] PrepareImageMode PrepareMode, [In] int PageNumber, [In, MarshalAs(UnmanagedType.Interface)] IImagePasswordCallback PasswordCallback, [In, MarshalAs(UnmanagedType.Interface)] DocumentInfo DocumentInfo);
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern ImageDocument OpenBitmap([In] long BitmapHandle, [In] int XResolution, [In] int YResolution, [In, Optional, MarshalAs(UnmanagedType.Interface)] PrepareImageMode PrepareMode);
	}
	public partial class LayoutClass
	{
		public virtual extern LayoutBlocks Blocks
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
	}
	public partial class LayoutBlocksClass
	{
		public virtual extern int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
	}
	public partial class TextBlockClass
	{
		public virtual extern BlockTypeEnum Type
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
		public virtual extern Text Text
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
	}
	public partial class BlockClass
	{
		public virtual extern BlockTypeEnum Type
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
	}
	public partial class TableBlockClass
	{
		public virtual extern BlockTypeEnum Type
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
		public virtual extern TableCells Cells
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
	}
	public partial class TableCellsClass
	{
		public virtual extern int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
	}
	public partial class TableCellClass
	{
		public virtual extern Block Block
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
	}
	public partial class TextClass
	{
		public virtual extern Paragraphs Paragraphs
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
	}
	public partial class ParagraphsClass
	{
		public virtual extern int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
	}
	public partial class ParagraphClass
	{
		public virtual extern int Length
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
		public virtual extern string Text
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
	}
	public partial class CharParamsClass
	{
		public virtual extern int Left
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
		public virtual extern int Top
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
		public virtual extern int Right
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
		public virtual extern int Bottom
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
		public virtual extern bool IsWordStart
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
	}
	public partial class StringsCollectionClass
	{
		public virtual extern int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
	}
	public partial class PageProcessingParamsClass
	{
		public virtual extern RecognizerParams RecognizerParams
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
	}
	public partial class RTFExportParamsClass
	{
		public virtual extern RTFPageSynthesisModeEnum PageSynthesisMode
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
		public virtual extern ThreeStatePropertyValueEnum KeepPageBreaks
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
		public virtual extern bool WritePictures
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
		public virtual extern bool KeepTextColor
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
		public virtual extern BackgroundColorModeEnum BackgroundColorMode
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
		public virtual extern PaperSizeParams PaperSizeParams
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
		public virtual extern PictureExportParams PictureExportParams
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
	}
	public partial class PDFExportParamsClass
	{
		public virtual extern PDFMRCModeEnum MRCMode
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
		public virtual extern int Resolution
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
		public virtual extern PDFExportModeEnum TextExportMode
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
		public virtual extern PDFExportScenarioEnum Scenario
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
	}
	public partial class HTMLExportParamsClass
	{
		public virtual extern HTMLDocumentSplittingModeEnum SplitDocumentToFiles
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
		public virtual extern bool KeepLines
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
		public virtual extern TextEncodingTypeEnum EncodingType
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
		public virtual extern bool WritePictures
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
		public virtual extern bool KeepTextAndBackgroundColor
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
		public virtual extern PictureExportParams PictureExportParams
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
		public virtual extern HTMLSynthesisModeEnum HTMLSynthesisMode
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			set;
		}
	}
	public partial class ScanManagerClass
	{
		public virtual extern Engine Application
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void FindScanSources([In] ScanSourceUITypeEnum UIType, [In] ScanSourceApiTypeEnum ApiType);
		public virtual extern ScanSources ScanSources
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void PumpMessages();
	}
	public partial class CheckmarkBlockClass
	{
		public virtual extern BlockTypeEnum Type
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
	}
	public partial class CheckmarkGroupClass
	{
		public virtual extern BlockTypeEnum Type
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
	}
	public partial class SeparatorGroupClass
	{
		public virtual extern BlockTypeEnum Type
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
	}
	public partial class VectorPictureBlockClass
	{
		public virtual extern BlockTypeEnum Type
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
	}
	public partial class BarcodeBlockClass
	{
		public virtual extern BlockTypeEnum Type
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}
	}
}
