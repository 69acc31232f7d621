/*
 * Declares COM interop types for a native OCR engine. Most of them are int-backed enums, whose
 * numbers, not names, cross to and from the native side, so existing values must not be
 * renumbered. There is also a COM-imported class whose extern methods the runtime forwards to the
 * native object. Two sequential structs mirror the native SAFEARRAY header and its per-dimension
 * bound record.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FREngine {
 public enum _ScanPictureModeEnum : int {
  SPM_BlackAndWhite = 0,
  SPM_Grayscale = 1,
  SPM_Color = 2,
 }
 /// <summary>
 /// ST_Unknown and ST_Solid live in this enum's own scope, so they do not clash with ST_MainText in
 /// _StreamTypeEnum even though the prefix repeats.
 /// </summary>
 public enum _SeparatorTypeEnum : int {
  ST_Unknown = 0,
  ST_Solid = 1,
  ST_Dotted = 2,
 }
 public enum _SkewCorrectionModeEnum : int {
  SCM_Unknown = 0,
  SCM_AccordingToPage = 1,
  SCM_Always = 2,
  SCM_Never = 3,
 }
 public enum _StreamElementAlignmentEnum : int {
  SEA_None = 0,
  SEA_Left = 1,
  SEA_Center = 2,
  SEA_Right = 3,
  SEA_Justify = 4,
 }
 public enum _StreamTypeEnum : int {
  ST_MainText = 0,
  ST_Incut = 1,
  ST_Footnote = 2,
  ST_Artefact = 3,
 }
 /// <summary>
 /// Each value is a distinct power of two, so values can be ORed into one mask, e.g. SF_Bold |
 /// SF_Italic = 3 and SF_FontSize | SF_Color = 65536 + 1048576 = 1114112. Without a Flags
 /// attribute, ToString on such a combination yields the bare number.
 /// </summary>
 public enum _StyleParamsEnum : int {
  SF_Bold = 1,
  SF_Italic = 2,
  SF_Underlined = 4,
  SF_Strikeout = 8,
  SF_SmallCaps = 16,
  SF_FontSize = 65536,
  SF_FontName = 131072,
  SF_Scaling = 262144,
  SF_Spacing = 524288,
  SF_Color = 1048576,
  SF_BackgroundColor = 2097152,
  SF_BaseLineRise = 4194304,
 }
 public enum _TXTExportFormatEnum : int {
  TEF_TXT = 0,
  TEF_CSVFullLayout = 1,
  TEF_CSVTablesOnly = 2,
 }
 public enum _TabLeaderTypeEnum : int {
  TLT_None = 0,
  TLT_Dots = 1,
  TLT_MiddleDots = 2,
  TLT_Hyphens = 3,
  TLT_Underline = 4,
 }
 public enum _TableCellVertAlignmentEnum : int {
  TCVA_Top = 0,
  TCVA_Center = 1,
  TCVA_Bottom = 2,
 }
 public enum _TableSeparatorTypeEnum : int {
  TST_Absent = 0,
  TST_Unknown = 1,
  TST_Invisible = 2,
  TST_Explicit = 3,
  TST_Multiple = 4,
 }
 public enum _TextCategoryEnum : int {
  TC_Unknown = 0,
  TC_NaturalText = 1,
  TC_TableCells = 2,
  TC_FormFields = 3,
  TC_Listing = 4,
 }
 public enum _TextEncodingTypeEnum : int {
  TET_Simple = 0,
  TET_UTF8 = 1,
  TET_UTF16 = 2,
  TET_Auto = 3,
 }
 public enum _TextLanguageLetterSetEnum : int {
  TLLS_InterwordPunctuators = 0,
  TLLS_ProhibitedLetters = 1,
  TLLS_Prefixes = 2,
  TLLS_Suffixes = 3,
 }
 public enum _TextRoleEnum : int {
  TR_MainText = 0,
  TR_Footnote = 1,
  TR_Incut = 2,
  TR_RunningTitle = 3,
  TR_PictureCaption = 4,
  TR_TableCaption = 5,
  TR_Other = 6,
  TR_CompoundText = 7,
  TR_AbstractText = 8,
 }
 public enum _TextTableSeparatorTypeEnum : int {
  TTST_CellSeparator = 0,
  TTST_TableInvisibleSeparator = 1,
  TTST_TableVisibleSeparator = 2,
 }
 /// <summary>
 /// Apart from TT_ToBeDetected, the values are powers of two and can be combined, e.g. TT_Normal |
 /// TT_Typewriter = 3. Because TT_ToBeDetected is 0, a bitwise test against it is always zero, so
 /// it must be checked with equality.
 /// </summary>
 public enum _TextTypeEnum : int {
  TT_Normal = 1,
  TT_Typewriter = 2,
  TT_Matrix = 4,
  TT_Index = 8,
  TT_Handprinted = 16,
  TT_OCR_A = 32,
  TT_OCR_B = 64,
  TT_MICR_E13B = 128,
  TT_MICR_CMC7 = 256,
  TT_Gothic = 512,
  /// <summary>
  /// Declared last but numbered 0, so default(_TextTypeEnum) and an uninitialised field both read
  /// as TT_ToBeDetected.
  /// </summary>
  TT_ToBeDetected = 0,
 }
 public enum _TextWrappingEnum : int {
  TW_Undefined = 0,
  TW_FromLeft = 1,
  TW_FromRight = 2,
  TW_Around = 3,
  TW_Gap = 4,
 }
 public enum _VolumeRefreshingPeriodEnum : int {
  VRP_Day = 0,
  VRP_Week = 1,
  VRP_Month = 2,
  VRP_Quarter = 3,
  VRP_HalfYear = 4,
  VRP_Year = 5,
  VRP_Infinite = 6,
 }
 public enum _WordModelTypeEnum : int {
  WMT_MonolingualWord = 0,
  WMT_RegExpWord = 1,
  WMT_BilingualComposite = 2,
  WMT_Acronym = 3,
  WMT_Number = 4,
  WMT_NumberWithQualifier = 5,
  WMT_WordNumberComposite = 6,
  WMT_BilingualWordNumberComposite = 7,
  WMT_RomanNumber = 8,
  WMT_MonolingualWordWithExtras = 9,
  WMT_MixedFormDictionaryWord = 10,
  WMT_PhoneNumber = 11,
  WMT_Punctuation = 12,
  WMT_FileName = 13,
  WMT_UrlOrEmail = 14,
  WMT_NoSuitableModel = 15,
 }
 public enum _WritingStyleEnum : int {
  WS_Default = 0,
  WS_American = 1,
  WS_German = 2,
  WS_Russian = 3,
  WS_Polish = 4,
  WS_Thai = 5,
  WS_Japanese = 6,
  WS_Arabic = 7,
  WS_Baltic = 8,
  WS_British = 9,
  WS_Bulgarian = 10,
  WS_Canadian = 11,
  WS_Czech = 12,
  WS_Croatian = 13,
  WS_French = 14,
  WS_Greek = 15,
  WS_Hungarian = 16,
  WS_Italian = 17,
  WS_Romanian = 18,
  WS_Slovak = 19,
  WS_Spanish = 20,
  WS_Turkish = 21,
  WS_Ukrainian = 22,
  WS_Common = 23,
  WS_Chinese = 24,
  WS_Azerbaijan = 25,
  WS_Kazakh = 26,
  WS_Kirgiz = 27,
  WS_Latvian = 28,
 }
 public enum _XLFileFormatEnum : int {
  XLFF_BIFF8 = 0,
  XLFF_BIFF5 = 1,
  XLFF_DoubleStream = 2,
 }
 public enum _XLSXPaperSizeEnum : int {
  XLPS_NotSpecified = 0,
  XLPS_Autodetect = 1,
  XLPS_Letter = 2,
  XLPS_Legal = 3,
  XLPS_Statement = 4,
  XLPS_Executive = 5,
  XLPS_A2 = 6,
  XLPS_A3 = 7,
  XLPS_A4 = 8,
  XLPS_A5 = 9,
  XLPS_B4 = 10,
  XLPS_B5 = 11,
  XLPS_Folio = 12,
  XLPS_11x17 = 13,
  XLPS_Envelope10 = 14,
  XLPS_EnvelopeDL = 15,
  XLPS_EnvelopeC5 = 16,
  XLPS_EnvelopeB5 = 17,
  XLPS_EnvelopeMonarch = 18,
  XLPS_JapanesePostcard = 19,
  XLPS_Quarto = 20,
  XLPS_10x14 = 21,
  XLPS_C = 22,
  XLPS_D = 23,
  XLPS_E = 24,
  XLPS_9x11 = 25,
  XLPS_10x11 = 26,
  XLPS_Letter_Extra = 27,
  XLPS_Legal_Extra = 28,
  XLPS_Tabloid_Extra = 29,
  XLPS_A4_Extra = 30,
  XLPS_SuperA = 31,
  XLPS_SuperB = 32,
  XLPS_A4_Plus = 33,
  XLPS_A3_Extra = 34,
  XLPS_A5_Extra = 35,
  XLPS_ISO_B5 = 36,
 }
 public enum _XMLCharAttributesEnum : int {
  XCA_None = 0,
  XCA_Ascii = 1,
  XCA_Basic = 2,
  XCA_Extended = 3,
 }
 /// <summary>
 /// Because the class carries ComImport and a Guid, new listParamsClass() activates the COM class
 /// registered under this CLSID. ClassInterfaceType.None generates no class interface, so callers
 /// reach members through the implemented interfaces.
 /// </summary>
 [ComImport, ClassInterface(ClassInterfaceType.None), Guid("100020B9-0000-1056-976E-008048D53AE3")]
 public class listParamsClass : IListParams, listParams {
  /// <summary>
  /// The extern method has no managed body; InternalCall with MethodCodeType.Runtime makes the
  /// runtime forward the call to the COM object under DispId 2. The argument is passed as an
  /// interface pointer.
  /// </summary>
  [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] public virtual extern void AddToList([In, MarshalAs(UnmanagedType.Interface)] listParams listParams);
  [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] public virtual extern void RemoveFromList();
 }
 /// <summary>
 /// Pack=4 and the declared field order must match the native SAFEARRAY header byte for byte.
 /// Reordering or retyping a field would shift every later offset when the struct is read from
 /// native memory.
 /// </summary>
 [ComConversionLoss, StructLayout(LayoutKind.Sequential, Pack=4)]
 public struct tagSAFEARRAY {
  public ushort cDims;
  public ushort fFeatures;
  public uint cbElements;
  public uint cLocks;
  public IntPtr pvData;
  /// <summary>
  /// ComConversionLoss marks that this pointer's native type could not be expressed, so it stays a
  /// raw IntPtr.
  /// </summary>
  [ComConversionLoss]
  public IntPtr rgsabound;
 }
 /// <summary>
 /// One record describes one dimension. For example, cElements = 5 with lLbound = 1 gives valid
 /// indices 1 through 5.
 /// </summary>
 [StructLayout(LayoutKind.Sequential, Pack=4)]
 public struct tagSAFEARRAYBOUND {
  public uint cElements;
  public int lLbound;
 }
}
