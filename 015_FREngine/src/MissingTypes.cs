// The types the interop's files use and do not declare: the coclass interfaces (X : IX, with the
// CoClass the runtime creates), the interfaces and event interfaces named by the classes, the
// document event sink's delegates and FREngineModuleEnum. A Guid in the 1000Fxxx range is
// assigned here, where the files name no interface id for the type.
namespace FREngine
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	public enum FREngineModuleEnum
	{
		FREM_ImageSupport,
		FREM_Export,
		FREM_DocumentAnalyzer,
		FREM_Recognizer,
		FREM_RecognizerHP,
		FREM_PDF,
		FREM_FREngineProcessor,
		FREM_ChineseTraditionalPatterns,
		FREM_ChineseSimplifiedPatterns,
		FREM_JapanesePatterns,
		FREM_KoreanPatterns,
		FREM_EuropeanPatterns,
	}

	[ComVisible(false)]
	public delegate void IFRDocumentEvents_OnProgressEventHandler([In, MarshalAs(UnmanagedType.Interface)] FRDocument Document, [In] int PageIndex, [In, Out] ref bool Cancel);
	[ComVisible(false)]
	public delegate void IFRDocumentEvents_OnRecognizerTipEventHandler([In, MarshalAs(UnmanagedType.Interface)] FRDocument Document, [In, MarshalAs(UnmanagedType.BStr)] string Message, [In, Out] ref bool Cancel);
	[ComVisible(false)]
	public delegate void IFRDocumentEvents_OnPageProcessedEventHandler([In, MarshalAs(UnmanagedType.Interface)] FRDocument Document, [In] int PageIndex, [In] PageProcessingStageEnum ProcessingStage);

	[ComImport, Guid("10001088-0000-1056-976E-008048D53AE3"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IFRDocumentEvents
	{
		void OnProgress([In, MarshalAs(UnmanagedType.Interface)] FRDocument Document, [In] int PageIndex, [In, Out] ref bool Cancel);
		void OnRecognizerTip([In, MarshalAs(UnmanagedType.Interface)] FRDocument Document, [In, MarshalAs(UnmanagedType.BStr)] string Message, [In, Out] ref bool Cancel);
		void OnPageProcessed([In, MarshalAs(UnmanagedType.Interface)] FRDocument Document, [In] int PageIndex, [In] PageProcessingStageEnum ProcessingStage);
	}

	[ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IFRDocumentEvents_Event
	{
		event IFRDocumentEvents_OnProgressEventHandler OnProgress;
		event IFRDocumentEvents_OnRecognizerTipEventHandler OnRecognizerTip;
		event IFRDocumentEvents_OnPageProcessedEventHandler OnPageProcessed;
	}

	[ComImport, Guid("1000F014-0000-1056-976E-008048D53AE3")]
	public interface Artefact
	{
	}

	[ComImport, Guid("1000F015-0000-1056-976E-008048D53AE3")]
	public interface BackgroundLayer
	{
	}

	[ComImport, Guid("10001005-0000-1056-976E-008048D53AE3"), CoClass(typeof(BarcodeBlockClass))]
	public interface BarcodeBlock : IBarcodeBlock
	{
	}

	[ComImport, Guid("1000101F-0000-1056-976E-008048D53AE3"), CoClass(typeof(BarcodeParamsClass))]
	public interface BarcodeParams : IBarcodeParams
	{
	}

	[ComImport, Guid("1000100F-0000-1056-976E-008048D53AE3"), CoClass(typeof(BaseLanguageClass))]
	public interface BaseLanguage : IBaseLanguage
	{
	}

	[ComImport, Guid("1000100E-0000-1056-976E-008048D53AE3"), CoClass(typeof(BaseLanguagesClass))]
	public interface BaseLanguages : IBaseLanguages
	{
	}

	[ComImport, Guid("1000F016-0000-1056-976E-008048D53AE3")]
	public interface BlackSeparator
	{
	}

	[ComImport, Guid("10001003-0000-1056-976E-008048D53AE3"), CoClass(typeof(BlockClass))]
	public interface Block : IBlock
	{
	}

	[ComImport, Guid("1000F017-0000-1056-976E-008048D53AE3")]
	public interface Caption
	{
	}

	[ComImport, Guid("100010CD-0000-1056-976E-008048D53AE3"), CoClass(typeof(CaptionsClass))]
	public interface Captions : ICaptions
	{
	}

	[ComImport, Guid("1000F018-0000-1056-976E-008048D53AE3")]
	public interface CharacterRecognitionVariant
	{
	}

	[ComImport, Guid("1000106B-0000-1056-976E-008048D53AE3"), CoClass(typeof(CharacterRecognitionVariantsClass))]
	public interface CharacterRecognitionVariants : ICharacterRecognitionVariants
	{
	}

	[ComImport, Guid("10001016-0000-1056-976E-008048D53AE3"), CoClass(typeof(CharParamsClass))]
	public interface CharParams : ICharParams
	{
	}

	[ComImport, Guid("10001056-0000-1056-976E-008048D53AE3"), CoClass(typeof(CheckmarkBlockClass))]
	public interface CheckmarkBlock : ICheckmarkBlock
	{
	}

	[ComImport, Guid("10001057-0000-1056-976E-008048D53AE3"), CoClass(typeof(CheckmarkGroupClass))]
	public interface CheckmarkGroup : ICheckmarkGroup
	{
	}

	[ComImport, Guid("1000102F-0000-1056-976E-008048D53AE3")]
	public interface Dictionary : IDictionary
	{
	}

	[ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface DIImageDocumentEvents_Event
	{
	}

	[ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface DIScanManagerEvents_Event
	{
	}

	[ComImport, Guid("1000F019-0000-1056-976E-008048D53AE3")]
	public interface DocumentAnalyzer
	{
	}

	[ComImport, Guid("1000F01A-0000-1056-976E-008048D53AE3")]
	public interface DocumentElement
	{
	}

	[ComImport, Guid("1000F01B-0000-1056-976E-008048D53AE3")]
	public interface DocumentInfo
	{
	}

	[ComImport, Guid("1000F01C-0000-1056-976E-008048D53AE3")]
	public interface DocumentInformationDictionary
	{
	}

	[ComImport, Guid("1000F002-0000-1056-976E-008048D53AE3"), CoClass(typeof(DocumentSectionClass))]
	public interface DocumentSection : IDocumentSection
	{
	}

	[ComImport, Guid("1000F003-0000-1056-976E-008048D53AE3"), CoClass(typeof(DocumentStreamClass))]
	public interface DocumentStream : IDocumentStream
	{
	}

	[ComImport, Guid("1000F004-0000-1056-976E-008048D53AE3"), CoClass(typeof(DocumentStructureClass))]
	public interface DocumentStructure : IDocumentStructure
	{
	}

	[ComImport, Guid("1000F005-0000-1056-976E-008048D53AE3"), CoClass(typeof(DocumentStructureDetectionParamsClass))]
	public interface DocumentStructureDetectionParams : IDocumentStructureDetectionParams
	{
	}

	[ComImport, Guid("10001000-0000-1056-976E-008048D53AE3"), CoClass(typeof(EngineClass))]
	public interface Engine : IEngine
	{
	}

	[ComImport, Guid("1000F01D-0000-1056-976E-008048D53AE3")]
	public interface EnumDictionaryWords
	{
	}

	[ComImport, Guid("1000F01E-0000-1056-976E-008048D53AE3")]
	public interface Exporter
	{
	}

	[ComImport, Guid("1000F01F-0000-1056-976E-008048D53AE3")]
	public interface ExternalDictionaryDescription
	{
	}

	[ComImport, Guid("100010D5-0000-1056-976E-008048D53AE3"), CoClass(typeof(FontFormattingDetectionParamsClass))]
	public interface FontFormattingDetectionParams : IFontFormattingDetectionParams
	{
	}

	[ComImport, Guid("100010DE-0000-1056-976E-008048D53AE3"), CoClass(typeof(FontFormattingDetectionParamsForPageClass))]
	public interface FontFormattingDetectionParamsForPage : IFontFormattingDetectionParamsForPage
	{
	}

	[ComImport, Guid("100010BF-0000-1056-976E-008048D53AE3"), CoClass(typeof(FontStyleClass))]
	public interface FontStyle : IFontStyle
	{
	}

	[ComImport, Guid("1000F020-0000-1056-976E-008048D53AE3")]
	public interface Footnote
	{
	}

	[ComImport, Guid("100010C8-0000-1056-976E-008048D53AE3"), CoClass(typeof(FootnoteSeriesClass))]
	public interface FootnoteSeries : IFootnoteSeries
	{
	}

	[ComImport, Guid("100010C7-0000-1056-976E-008048D53AE3"), CoClass(typeof(FootnoteSeriesArrayClass))]
	public interface FootnoteSeriesArray : IFootnoteSeriesArray
	{
	}

	[ComImport, Guid("1000F021-0000-1056-976E-008048D53AE3")]
	public interface FRDocument : IFRDocument, DIFRDocumentEvents_Event
	{
	}

	[ComImport, Guid("1000F022-0000-1056-976E-008048D53AE3")]
	public interface FRPage : IFRPage
	{
	}

	[ComImport, Guid("10001082-0000-1056-976E-008048D53AE3")]
	public interface FRPages : IFRPages
	{
	}

	[ComImport, Guid("10001085-0000-1056-976E-008048D53AE3")]
	public interface FRRectangle : IFRRectangle
	{
	}

	[ComImport, Guid("1000F023-0000-1056-976E-008048D53AE3")]
	public interface FuzzyString
	{
	}

	[ComImport, Guid("10001074-0000-1056-976E-008048D53AE3"), CoClass(typeof(FuzzyStringsCollectionClass))]
	public interface FuzzyStringsCollection : IFuzzyStringsCollection
	{
	}

	[ComImport, Guid("100010BB-0000-1056-976E-008048D53AE3"), CoClass(typeof(GlobalStyleStorageClass))]
	public interface GlobalStyleStorage : IGlobalStyleStorage
	{
	}

	[ComImport, Guid("1000102D-0000-1056-976E-008048D53AE3"), CoClass(typeof(HTMLExportParamsClass))]
	public interface HTMLExportParams : IHTMLExportParams
	{
	}

	[ComImport, Guid("10001067-0000-1056-976E-008048D53AE3"), CoClass(typeof(HyperlinkClass))]
	public interface Hyperlink : IHyperlink
	{
	}

	[ComImport, Guid("1000F001-0000-1056-976E-008048D53AE3"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IDictionaryDescription
	{
	}

	[ComImport, Guid("1000F002-0000-1056-976E-008048D53AE3"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IDocumentSection
	{
	}

	[ComImport, Guid("1000F003-0000-1056-976E-008048D53AE3"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IDocumentStream
	{
	}

	[ComImport, Guid("1000F004-0000-1056-976E-008048D53AE3"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IDocumentStructure
	{
	}

	[ComImport, Guid("1000F005-0000-1056-976E-008048D53AE3"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IDocumentStructureDetectionParams
	{
	}

	[ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IImageDocumentEvents_Event
	{
	}

	[ComImport, Guid("10001024-0000-1056-976E-008048D53AE3"), CoClass(typeof(ImageClass))]
	public interface Image : IImage
	{
	}

	[ComImport, Guid("10001023-0000-1056-976E-008048D53AE3"), CoClass(typeof(ImageDocumentClass))]
	public interface ImageDocument : IImageDocument, DIImageDocumentEvents_Event, IImageDocumentEvents_Event
	{
	}

	[ComImport, Guid("10001038-0000-1056-976E-008048D53AE3"), CoClass(typeof(ImageDocumentsCollectionClass))]
	public interface ImageDocumentsCollection : IImageDocumentsCollection
	{
	}

	[ComImport, Guid("10001025-0000-1056-976E-008048D53AE3"), CoClass(typeof(ImageModificationClass))]
	public interface ImageModification : IImageModification
	{
	}

	[ComImport, Guid("10001020-0000-1056-976E-008048D53AE3"), CoClass(typeof(ImageProcessingParamsClass))]
	public interface ImageProcessingParams : IImageProcessingParams
	{
	}

	[ComImport, Guid("100010AA-0000-1056-976E-008048D53AE3"), CoClass(typeof(IncutClass))]
	public interface Incut : IIncut
	{
	}

	[ComImport, Guid("1000F009-0000-1056-976E-008048D53AE3"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IRasterPictureBlock
	{
	}

	[ComImport, Guid("1000F00A-0000-1056-976E-008048D53AE3"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IRecognizedPages
	{
	}

	[ComImport, Guid("1000F00B-0000-1056-976E-008048D53AE3"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IRecognizerExtendedParams
	{
	}

	[ComImport, Guid("1000F00C-0000-1056-976E-008048D53AE3"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public partial interface IRecognizerParams
	{
	}

	[ComImport, Guid("1000F00D-0000-1056-976E-008048D53AE3"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IRegExpDictionaryDescription
	{
	}

	[ComImport, Guid("1000F00E-0000-1056-976E-008048D53AE3"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IRegion
	{
	}

	[ComImport, Guid("1000F00F-0000-1056-976E-008048D53AE3"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IRunningTitleSeries
	{
	}

	[ComImport, Guid("1000F010-0000-1056-976E-008048D53AE3"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IRunningTitleSeriesArray
	{
	}

	[ComImport, Guid("1000F011-0000-1056-976E-008048D53AE3"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public partial interface IScanManager
	{
	}

	[ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface IScanManagerEvents_Event
	{
	}

	[ComImport, Guid("1000F013-0000-1056-976E-008048D53AE3"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface ISeparatorBlock
	{
	}

	[ComImport, Guid("10001027-0000-1056-976E-008048D53AE3"), CoClass(typeof(JpegExtendedParamsClass))]
	public interface JpegExtendedParams : IJpegExtendedParams
	{
	}

	[ComImport, Guid("1000103C-0000-1056-976E-008048D53AE3"), CoClass(typeof(LanguageDatabaseClass))]
	public interface LanguageDatabase : ILanguageDatabase
	{
	}

	[ComImport, Guid("10001001-0000-1056-976E-008048D53AE3"), CoClass(typeof(LayoutClass))]
	public interface Layout : ILayout
	{
	}

	[ComImport, Guid("10001002-0000-1056-976E-008048D53AE3"), CoClass(typeof(LayoutBlocksClass))]
	public interface LayoutBlocks : ILayoutBlocks
	{
	}

	[ComImport, Guid("10001039-0000-1056-976E-008048D53AE3"), CoClass(typeof(LayoutsCollectionClass))]
	public interface LayoutsCollection : ILayoutsCollection
	{
	}

	[ComImport, Guid("100010C0-0000-1056-976E-008048D53AE3"), CoClass(typeof(ListClass))]
	public interface List : IList
	{
	}

	[ComImport, Guid("1000F024-0000-1056-976E-008048D53AE3")]
	public interface ListLevel
	{
	}

	[ComImport, Guid("100010CF-0000-1056-976E-008048D53AE3"), CoClass(typeof(listParamsClass))]
	public interface listParams : IListParams
	{
	}

	[ComImport, Guid("10001037-0000-1056-976E-008048D53AE3"), CoClass(typeof(LongsCollectionClass))]
	public interface LongsCollection : ILongsCollection
	{
	}

	[ComImport, Guid("100010AC-0000-1056-976E-008048D53AE3"), CoClass(typeof(MainTextClass))]
	public interface MainText : IMainText
	{
	}

	[ComImport, Guid("10001028-0000-1056-976E-008048D53AE3"), CoClass(typeof(MultipageImageWriterClass))]
	public interface MultipageImageWriter : IMultipageImageWriter
	{
	}

	[ComImport, Guid("100010A3-0000-1056-976E-008048D53AE3"), CoClass(typeof(ObjectsExtractionParamsClass))]
	public interface ObjectsExtractionParams : IObjectsExtractionParams
	{
	}

	[ComImport, Guid("100010D7-0000-1056-976E-008048D53AE3"), CoClass(typeof(OrientationDetectionParamsClass))]
	public interface OrientationDetectionParams : IOrientationDetectionParams
	{
	}

	[ComImport, Guid("1000101C-0000-1056-976E-008048D53AE3"), CoClass(typeof(PageAnalysisParamsClass))]
	public interface PageAnalysisParams : IPageAnalysisParams
	{
	}

	[ComImport, Guid("1000109F-0000-1056-976E-008048D53AE3"), CoClass(typeof(PageElementClass))]
	public interface PageElement : IPageElement
	{
	}

	[ComImport, Guid("10001021-0000-1056-976E-008048D53AE3"), CoClass(typeof(PageProcessingParamsClass))]
	public interface PageProcessingParams : IPageProcessingParams
	{
	}

	[ComImport, Guid("100010A7-0000-1056-976E-008048D53AE3"), CoClass(typeof(PageSectionClass))]
	public interface PageSection : IPageSection
	{
	}

	[ComImport, Guid("100010A2-0000-1056-976E-008048D53AE3"), CoClass(typeof(PageSectionsClass))]
	public interface PageSections : IPageSections
	{
	}

	[ComImport, Guid("100010A6-0000-1056-976E-008048D53AE3"), CoClass(typeof(PageStreamClass))]
	public interface PageStream : IPageStream
	{
	}

	[ComImport, Guid("100010A4-0000-1056-976E-008048D53AE3"), CoClass(typeof(PageStructureClass))]
	public interface PageStructure : IPageStructure
	{
	}

	[ComImport, Guid("10001014-0000-1056-976E-008048D53AE3"), CoClass(typeof(ParagraphClass))]
	public interface Paragraph : IParagraph
	{
	}

	[ComImport, Guid("1000F025-0000-1056-976E-008048D53AE3")]
	public interface ParagraphLine
	{
	}

	[ComImport, Guid("10001018-0000-1056-976E-008048D53AE3"), CoClass(typeof(ParagraphLinesClass))]
	public interface ParagraphLines : IParagraphLines
	{
	}

	[ComImport, Guid("10001015-0000-1056-976E-008048D53AE3"), CoClass(typeof(ParagraphParamsClass))]
	public interface ParagraphParams : IParagraphParams
	{
	}

	[ComImport, Guid("10001013-0000-1056-976E-008048D53AE3"), CoClass(typeof(ParagraphsClass))]
	public interface Paragraphs : IParagraphs
	{
	}

	[ComImport, Guid("100010BE-0000-1056-976E-008048D53AE3"), CoClass(typeof(ParagraphStyleClass))]
	public interface ParagraphStyle : IParagraphStyle
	{
	}

	[ComImport, Guid("10001076-0000-1056-976E-008048D53AE3"), CoClass(typeof(PDFAExportParamsOldClass))]
	public interface PDFAExportParamsOld : IPDFAExportParamsOld
	{
	}

	[ComImport, Guid("10001064-0000-1056-976E-008048D53AE3"), CoClass(typeof(PDFEncryptionInfoClass))]
	public interface PDFEncryptionInfo : IPDFEncryptionInfo
	{
	}

	[ComImport, Guid("100010D9-0000-1056-976E-008048D53AE3"), CoClass(typeof(PDFExportParamsClass))]
	public interface PDFExportParams : IPDFExportParams
	{
	}

	[ComImport, Guid("1000102E-0000-1056-976E-008048D53AE3"), CoClass(typeof(PDFExportParamsOldClass))]
	public interface PDFExportParamsOld : IPDFExportParamsOld
	{
	}

	[ComImport, Guid("1000F026-0000-1056-976E-008048D53AE3")]
	public interface PdfExtendedParams
	{
	}

	[ComImport, Guid("10001047-0000-1056-976E-008048D53AE3"), CoClass(typeof(PlainTextClass))]
	public interface PlainText : IPlainText
	{
	}

	[ComImport, Guid("10001051-0000-1056-976E-008048D53AE3"), CoClass(typeof(PPTExportParamsClass))]
	public interface PPTExportParams : IPPTExportParams
	{
	}

	[ComImport, Guid("1000F027-0000-1056-976E-008048D53AE3")]
	public interface PredefinedLanguage
	{
	}

	[ComImport, Guid("10001010-0000-1056-976E-008048D53AE3"), CoClass(typeof(PredefinedLanguagesClass))]
	public interface PredefinedLanguages : IPredefinedLanguages
	{
	}

	[ComImport, Guid("10001026-0000-1056-976E-008048D53AE3"), CoClass(typeof(PrepareImageModeClass))]
	public interface PrepareImageMode : IPrepareImageMode
	{
	}

	[ComImport, Guid("1000F009-0000-1056-976E-008048D53AE3"), CoClass(typeof(RasterPictureBlockClass))]
	public interface RasterPictureBlock : IRasterPictureBlock
	{
	}

	[ComImport, Guid("1000F00B-0000-1056-976E-008048D53AE3"), CoClass(typeof(RecognizerExtendedParamsClass))]
	public interface RecognizerExtendedParams : IRecognizerExtendedParams
	{
	}

	[ComImport, Guid("1000F00C-0000-1056-976E-008048D53AE3"), CoClass(typeof(RecognizerParamsClass))]
	public interface RecognizerParams : IRecognizerParams
	{
	}

	[ComImport, Guid("1000F00D-0000-1056-976E-008048D53AE3"), CoClass(typeof(RegExpDictionaryDescriptionClass))]
	public interface RegExpDictionaryDescription : IRegExpDictionaryDescription
	{
	}

	[ComImport, Guid("1000F00E-0000-1056-976E-008048D53AE3"), CoClass(typeof(RegionClass))]
	public interface Region : IRegion
	{
	}

	[ComImport, Guid("10001029-0000-1056-976E-008048D53AE3"), CoClass(typeof(RTFExportParamsClass))]
	public interface RTFExportParams : IRTFExportParams
	{
	}

	[ComImport, Guid("1000F028-0000-1056-976E-008048D53AE3")]
	public interface RunningTitle
	{
	}

	[ComImport, Guid("1000F00F-0000-1056-976E-008048D53AE3"), CoClass(typeof(RunningTitleSeriesClass))]
	public interface RunningTitleSeries : IRunningTitleSeries
	{
	}

	[ComImport, Guid("1000F010-0000-1056-976E-008048D53AE3"), CoClass(typeof(RunningTitleSeriesArrayClass))]
	public interface RunningTitleSeriesArray : IRunningTitleSeriesArray
	{
	}

	[ComImport, Guid("1000F029-0000-1056-976E-008048D53AE3")]
	public interface RunningTitleSeriesText
	{
	}

	[ComImport, Guid("1000F011-0000-1056-976E-008048D53AE3"), CoClass(typeof(ScanManagerClass))]
	public interface ScanManager : IScanManager, DIScanManagerEvents_Event, IScanManagerEvents_Event
	{
	}

	[ComImport, Guid("1000F013-0000-1056-976E-008048D53AE3"), CoClass(typeof(SeparatorBlockClass))]
	public interface SeparatorBlock : ISeparatorBlock
	{
	}

	[ComImport, Guid("1000101A-0000-1056-976E-008048D53AE3"), CoClass(typeof(SeparatorGroupClass))]
	public interface SeparatorGroup : ISeparatorGroup
	{
	}

	[ComImport, Guid("1000F02A-0000-1056-976E-008048D53AE3")]
	public interface StandardDictionaryDescription
	{
	}

	[ComImport, Guid("10001036-0000-1056-976E-008048D53AE3"), CoClass(typeof(StringsCollectionClass))]
	public interface StringsCollection : IStringsCollection
	{
	}

	[ComImport, Guid("1000108C-0000-1056-976E-008048D53AE3"), CoClass(typeof(SynthesisParamsForDocumentClass))]
	public interface SynthesisParamsForDocument : ISynthesisParamsForDocument
	{
	}

	[ComImport, Guid("1000108B-0000-1056-976E-008048D53AE3"), CoClass(typeof(SynthesisParamsForPageClass))]
	public interface SynthesisParamsForPage : ISynthesisParamsForPage
	{
	}

	[ComImport, Guid("1000101D-0000-1056-976E-008048D53AE3"), CoClass(typeof(TableAnalysisParamsClass))]
	public interface TableAnalysisParams : ITableAnalysisParams
	{
	}

	[ComImport, Guid("10001008-0000-1056-976E-008048D53AE3"), CoClass(typeof(TableBlockClass))]
	public interface TableBlock : ITableBlock
	{
	}

	[ComImport, Guid("1000100C-0000-1056-976E-008048D53AE3"), CoClass(typeof(TableCellClass))]
	public interface TableCell : ITableCell
	{
	}

	[ComImport, Guid("1000100B-0000-1056-976E-008048D53AE3"), CoClass(typeof(TableCellsClass))]
	public interface TableCells : ITableCells
	{
	}

	[ComImport, Guid("1000100A-0000-1056-976E-008048D53AE3"), CoClass(typeof(TableSeparatorClass))]
	public interface TableSeparator : ITableSeparator
	{
	}

	[ComImport, Guid("10001009-0000-1056-976E-008048D53AE3"), CoClass(typeof(TableSeparatorsClass))]
	public interface TableSeparators : ITableSeparators
	{
	}

	[ComImport, Guid("10001035-0000-1056-976E-008048D53AE3"), CoClass(typeof(TabPositionClass))]
	public interface TabPosition : ITabPosition
	{
	}

	[ComImport, Guid("10001062-0000-1056-976E-008048D53AE3"), CoClass(typeof(TabPositionsClass))]
	public interface TabPositions : ITabPositions
	{
	}

	[ComImport, Guid("10001012-0000-1056-976E-008048D53AE3"), CoClass(typeof(TextClass))]
	public interface Text : IText
	{
	}

	[ComImport, Guid("1000F02B-0000-1056-976E-008048D53AE3")]
	public interface TextBarcode
	{
	}

	[ComImport, Guid("10001004-0000-1056-976E-008048D53AE3"), CoClass(typeof(TextBlockClass))]
	public interface TextBlock : ITextBlock
	{
	}

	[ComImport, Guid("1000102A-0000-1056-976E-008048D53AE3"), CoClass(typeof(TextExportParamsClass))]
	public interface TextExportParams : ITextExportParams
	{
	}

	[ComImport, Guid("1000100D-0000-1056-976E-008048D53AE3"), CoClass(typeof(TextLanguageClass))]
	public interface TextLanguage : ITextLanguage
	{
	}

	[ComImport, Guid("100010B6-0000-1056-976E-008048D53AE3"), CoClass(typeof(TextOrientationClass))]
	public interface TextOrientation : ITextOrientation
	{
	}

	[ComImport, Guid("100010B1-0000-1056-976E-008048D53AE3"), CoClass(typeof(TextPictureClass))]
	public interface TextPicture : ITextPicture
	{
	}

	[ComImport, Guid("100010B0-0000-1056-976E-008048D53AE3"), CoClass(typeof(TextTableClass))]
	public interface TextTable : ITextTable
	{
	}

	[ComImport, Guid("1000F02C-0000-1056-976E-008048D53AE3")]
	public interface textTableCell
	{
	}

	[ComImport, Guid("100010A0-0000-1056-976E-008048D53AE3"), CoClass(typeof(TrainingImageClass))]
	public interface TrainingImage : ITrainingImage
	{
	}

	[ComImport, Guid("100010A1-0000-1056-976E-008048D53AE3"), CoClass(typeof(TrainingImagesCollectionClass))]
	public interface TrainingImagesCollection : ITrainingImagesCollection
	{
	}

	[ComImport, Guid("1000F02D-0000-1056-976E-008048D53AE3")]
	public interface UserDictionaryDescription
	{
	}

	[ComImport, Guid("100010B8-0000-1056-976E-008048D53AE3"), CoClass(typeof(VectorPictureBlockClass))]
	public interface VectorPictureBlock : IVectorPictureBlock
	{
	}

	[ComImport, Guid("1000107C-0000-1056-976E-008048D53AE3"), CoClass(typeof(WordClass))]
	public interface Word : IWord
	{
	}

	[ComImport, Guid("10001069-0000-1056-976E-008048D53AE3"), CoClass(typeof(WordRecognitionVariantClass))]
	public interface WordRecognitionVariant : IWordRecognitionVariant
	{
	}

	[ComImport, Guid("1000106A-0000-1056-976E-008048D53AE3"), CoClass(typeof(WordRecognitionVariantsClass))]
	public interface WordRecognitionVariants : IWordRecognitionVariants
	{
	}

	[ComImport, Guid("1000107D-0000-1056-976E-008048D53AE3"), CoClass(typeof(WordsClass))]
	public interface Words : IWords
	{
	}

	[ComImport, Guid("1000102B-0000-1056-976E-008048D53AE3"), CoClass(typeof(XLExportParamsClass))]
	public interface XLExportParams : IXLExportParams
	{
	}

	[ComImport, Guid("10001050-0000-1056-976E-008048D53AE3"), CoClass(typeof(XMLExportParamsClass))]
	public interface XMLExportParams : IXMLExportParams
	{
	}
}
