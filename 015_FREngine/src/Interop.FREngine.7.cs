using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace FREngine
{
    /// <summary>
    /// <para>Enumerates sets of letters used in text recognition in specific language.</para>
    /// </summary>
    public enum TextLanguageLetterSetEnum
    {
        /// <summary>
        /// These values are passed to the engine as ints, so keep the numbering as it stands.
        /// </summary>
        TLLS_InterwordPunctuators = 0,
        TLLS_ProhibitedLetters = 1,
        TLLS_Prefixes = 2,
        TLLS_Suffixes = 3
    }
    /// <summary>
    /// <para>The <b>TextOrientationClass</b> class implements <b>TextOrientation</b> interface.</para>
    /// </summary>
    [ComImport()]
    [Guid("100020A3-0000-1056-976E-008048D53AE3")]
    [ClassInterface(ClassInterfaceType.None)]
    public class TextOrientationClass : ITextOrientation, TextOrientation
    {
        /// <summary>
        /// <para>Allows you to check if two objects are equal.</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern bool IsEqualTo([In][MarshalAs(UnmanagedType.Interface)] TextOrientation Orientation);
        /// <summary>
        /// <para>Allows you to create a copy of an object.</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void CopyFrom([In][MarshalAs(UnmanagedType.Interface)] TextOrientation From);
    }
    /// <summary>
    /// <para>The <b>TextPictureClass</b> class implements <b>TextPicture</b> interface.</para>
    /// </summary>
    [ComImport()]
    [Guid("100020A1-0000-1056-976E-008048D53AE3")]
    [ClassInterface(ClassInterfaceType.None)]
    public class TextPictureClass : ITextPicture, TextPicture
    {
        /// <summary>
        /// <para>Allows you to remove camera captions from the text picture.</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void DeleteCaptions();
    }
    /// <summary>
    /// <para>Enumerates types of possible roles for a text block </para>
    /// </summary>
    public enum TextRoleEnum
    {
        /// <summary>
        /// The role numbers start at 0 for TR_MainText and are read by the engine as ints. Do not
        /// reorder them.
        /// </summary>
        TR_MainText = 0,
        TR_Footnote = 1,
        TR_Incut = 2,
        TR_RunningTitle = 3,
        TR_PictureCaption = 4,
        TR_TableCaption = 5,
        TR_Other = 6,
        TR_CompoundText = 7,
        TR_AbstractText = 8
    }
    /// <summary>
    /// <para>The <b>TextTableClass</b> class implements <b>TextTable</b> interface.</para>
    /// </summary>
    [ComImport()]
    [Guid("100020A0-0000-1056-976E-008048D53AE3")]
    [ClassInterface(ClassInterfaceType.None)]
    public class TextTableClass : ITextTable, TextTable
    {
        /// <summary>
        /// <para>Create a cell in the table.</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern textTableCell CreateCell([In][MarshalAs(UnmanagedType.Interface)] FRRectangle Position);
        /// <summary>
        /// <para>Allows you to get the index of a table cell by the position of the pixel inside the cell.</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern int GetCellIndexByPos([In] int x, [In] int y);
        /// <summary>
        /// <para>Allows you to get the table cell by the position of the pixel inside the cell.</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern textTableCell GetCellByPos([In] int x, [In] int y);
        /// <summary>
        /// <para>Reserved.</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern void SetVSeparator([In] int column, [In] int row, [In][ComAliasName("FREngine.TextTableSeparatorTypeEnum")] TextTableSeparatorTypeEnum Type, [In] int SeparatorWidth);
        /// <summary>
        /// <para>Reserved.</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern void SetHSeparator([In] int column, [In] int row, [In][ComAliasName("FREngine.TextTableSeparatorTypeEnum")] TextTableSeparatorTypeEnum Type, [In] int SeparatorWidth);
        /// <summary>
        /// The get_ accessors marked SpecialName back indexed COM properties. They are reached by
        /// column and row index rather than by a plain property name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        [return: ComAliasName("FREngine.TextTableSeparatorTypeEnum")]
        [SpecialName]
        public virtual extern TextTableSeparatorTypeEnum get_VSeparatorType([In] int column, [In] int row);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        [SpecialName]
        public virtual extern int get_VSeparatorWidth([In] int column, [In] int row);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        [return: ComAliasName("FREngine.TextTableSeparatorTypeEnum")]
        [SpecialName]
        public virtual extern TextTableSeparatorTypeEnum get_HSeparatorType([In] int column, [In] int row);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        [SpecialName]
        public virtual extern int get_HSeparatorWidth([In] int column, [In] int row);
        /// <summary>
        /// Separator positions are indexed by row for horizontal separators and by column for
        /// vertical ones. The value is a single coordinate, not a cell.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        [SpecialName]
        public virtual extern int get_HSeparatorPos([In] int row);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        [SpecialName]
        public virtual extern int get_VSeparatorPos([In] int column);
        /// <summary>
        /// Set…Pos moves an existing separator, while Insert…Separator adds a new one at pos. Call
        /// the insert form when the index does not yet exist.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        public virtual extern void SetHSeparatorPos([In] int row, [In] int pos);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        public virtual extern void SetVSeparatorPos([In] int column, [In] int pos);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        public virtual extern void InsertHSeparator([In] int row, [In] int pos);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        public virtual extern void InsertVSeparator([In] int column, [In] int pos);
        /// <summary>
        /// The delete methods report through a bool whether a separator was removed. Check the
        /// result instead of assuming the row or column count changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        public virtual extern bool DeleteHSeparator([In] int row);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        public virtual extern bool DeleteVSeparator([In] int row);
        /// <summary>
        /// <para>Allows you to remove camera captions from the table.</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(28)]
        public virtual extern void DeleteCaptions();
    }
    /// <summary>
    /// <para>Enumerates separator types.</para>
    /// </summary>
    public enum TextTableSeparatorTypeEnum
    {
        /// <summary>
        /// The numbers cross the COM boundary as plain ints, so they must match the engine's
        /// values. Renumbering any member here changes what the engine receives.
        /// </summary>
        TTST_CellSeparator = 0,
        TTST_TableInvisibleSeparator = 1,
        TTST_TableVisibleSeparator = 2
    }
    /// <summary>
    /// <para>Enumerates types of text font.</para>
    /// </summary>
    public enum TextTypeEnum
    {
        /// <summary>
        /// Text types from TT_Normal (1) to TT_Gothic (512) are single bits, so a mixed document
        /// can pass several at once. For example, TT_Normal | TT_Typewriter = 3.
        /// </summary>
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
        /// TT_ToBeDetected is 0, not a bit. It cannot be combined with other text types, and a
        /// bitwise test against it is always zero, so compare it with == instead.
        /// </summary>
        TT_ToBeDetected = 0
    }
    /// <summary>
    /// <para>Enumerates the possible modes for combining text frames and illustrations when importing to Microsoft Word.</para>
    /// </summary>
    public enum TextWrappingEnum
    {
        TW_Undefined = 0,
        TW_FromLeft = 1,
        TW_FromRight = 2,
        TW_Around = 3,
        TW_Gap = 4
    }
    /// <summary>
    /// <para>The <b>TrainingImageClass</b> class implements <b>TrainingImage</b> interface.</para>
    /// </summary>
    [ComImport()]
    [Guid("10002090-0000-1056-976E-008048D53AE3")]
    [ClassInterface(ClassInterfaceType.None)]
    public class TrainingImageClass : ITrainingImage, TrainingImage
    {
        /// <summary>
        /// <para>//Reserved</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void SetImageData([In] int RawDataPointer);
    }
    /// <summary>
    /// <para>The <b>TrainingImagesCollectionClass</b> class implements <b>TrainingImagesCollection</b> interface.</para>
    /// </summary>
    [ComImport()]
    [Guid("10002091-0000-1056-976E-008048D53AE3")]
    [ClassInterface(ClassInterfaceType.None)]
    public class TrainingImagesCollectionClass : ITrainingImagesCollection, TrainingImagesCollection
    {
        /// <summary>
        /// <para>//Reserved</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TrainingImage Item([In] int Index);
        /// <summary>
        /// <para>//Reserved</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void Insert([In][MarshalAs(UnmanagedType.Interface)] TrainingImage Value, [In] int Index);
        /// <summary>
        /// <para>//Reserved</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void Add([In][MarshalAs(UnmanagedType.Interface)] TrainingImage Value);
        /// <summary>
        /// <para>//Reserved</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void Remove([In] int Index);
        /// <summary>
        /// <para>//Reserved</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern void RemoveAll();
        /// <summary>
        /// <para>Allows you to create a copy of an object.</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void CopyFrom([In][MarshalAs(UnmanagedType.Interface)] TrainingImagesCollection From);
    }
    /// <summary>
    /// These are int constants rather than an enum, so the values can be OR-ed without casts.
    /// Nothing here keeps out a value outside these bits.
    /// </summary>
    public abstract class UserPatternsTrainingFlags
    {
        /// <summary>
        /// Each flag is a separate bit. For example, UPTF_Bold | UPTF_Italic = 2 | 4 = 6 marks a
        /// bold italic pattern.
        /// </summary>
        public const int UPTF_UnusualScript = 1;
        public const int UPTF_Bold = 2;
        public const int UPTF_Italic = 4;
        public const int UPTF_Subscript = 8;
        public const int UPTF_Superscript = 16;
        public const int UPTF_MatrixPrinter = 32;
    }
    /// <summary>
    /// <para>The <b>VectorPictureBlockClass</b> class implements <b>VectorPictureBlock</b> interface.</para>
    /// </summary>
    [ComImport()]
    [Guid("100020A5-0000-1056-976E-008048D53AE3")]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class VectorPictureBlockClass : IVectorPictureBlock, VectorPictureBlock
    {
        /// <summary>
        /// <para>Allows you to move all the objects of a compound block.</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern void Move([In] int deltaX, [In] int deltaY);
        /// <summary>
        /// <para>Allows you to get a reference to the text block</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TextBlock GetAsTextBlock();
        /// <summary>
        /// <para>Allows you to get a reference to the barcode block</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BarcodeBlock GetAsBarcodeBlock();
        /// <summary>
        /// <para>Allows you to get a reference to the raster picture block</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RasterPictureBlock GetAsRasterPictureBlock();
        /// <summary>
        /// <para>Allows you to get a reference to the table block</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TableBlock GetAsTableBlock();
        /// <summary>
        /// <para>Allows you to get a reference to the checkmark block</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CheckmarkBlock GetAsCheckmarkBlock();
        /// <summary>
        /// <para>Allows you to get a reference to the checkmark groupe block</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CheckmarkGroup GetAsCheckmarkGroup();
        /// <summary>
        /// <para>Allows you to get a reference to the separator block</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SeparatorBlock GetAsSeparatorBlock();
        /// <summary>
        /// <para>Allows you to get a reference to the separator groupe block</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(27)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SeparatorGroup GetAsSeparatorGroup();
        /// <summary>
        /// <para>Allows you to get a reference to the cector block</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(28)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern VectorPictureBlock GetAsVectorPictureBlock();
    }
    /// <summary>
    /// <para>Enumerates the possible rules for updating a specific field</para>
    /// </summary>
    public enum VolumeRefreshingPeriodEnum
    {
        /// <summary>
        /// The periods are ordinal values from 0 to 6 rather than durations. VRP_Infinite (6) is a
        /// distinct mode, not a count of days.
        /// </summary>
        VRP_Day = 0,
        VRP_Week = 1,
        VRP_Month = 2,
        VRP_Quarter = 3,
        VRP_HalfYear = 4,
        VRP_Year = 5,
        VRP_Infinite = 6
    }
    /// <summary>
    /// <para>The <b>WordClass</b> class implements <b>Word</b> interface.</para>
    /// </summary>
    [ComImport()]
    [Guid("1000206B-0000-1056-976E-008048D53AE3")]
    [ClassInterface(ClassInterfaceType.None)]
    public class WordClass : IWord, Word
    {
        /// <summary>
        /// <para>Allows you to get a collection of recognition variants</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern WordRecognitionVariants GetRecognitionVariants();
    }
    /// <summary>
    /// <para>Enumerates possible basic types of words models.</para>
    /// </summary>
    public enum WordModelTypeEnum
    {
        /// <summary>
        /// Word model types are consecutive values from 0 to 15 and are not combinable.
        /// </summary>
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
        /// <summary>
        /// WMT_NoSuitableModel (15) is the last value. Code that walks the range should stop here.
        /// </summary>
        WMT_NoSuitableModel = 15
    }
    /// <summary>
    /// <para>The <b>WordRecognitionVariantClass</b> class implements <b>WordRecognitionVariant</b> interface.</para>
    /// </summary>
    [ComImport()]
    [Guid("1000205A-0000-1056-976E-008048D53AE3")]
    [ClassInterface(ClassInterfaceType.None)]
    public class WordRecognitionVariantClass : IWordRecognitionVariant, WordRecognitionVariant
    {
        /// <summary>
        /// <para>Allows you to get character-level data of a version.</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void GetCharParams([In] int pos, [In][MarshalAs(UnmanagedType.Interface)] CharParams Result);
    }
    /// <summary>
    /// <para>The <b>WordRecognitionVariantsClass</b> class implements <b>WordRecognitionVariants</b> interface.</para>
    /// </summary>
    [ComImport()]
    [Guid("1000205C-0000-1056-976E-008048D53AE3")]
    [ClassInterface(ClassInterfaceType.None)]
    public class WordRecognitionVariantsClass : IWordRecognitionVariants, WordRecognitionVariants
    {
        /// <summary>
        /// <para>Allows you to get a recognition variant by the variant index in the collection.</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern WordRecognitionVariant Item([In] int Index);
    }
    /// <summary>
    /// <para>The <b>WordsClass</b> class implements <b>Words</b> interface.</para>
    /// </summary>
    [ComImport()]
    [Guid("1000206C-0000-1056-976E-008048D53AE3")]
    [ClassInterface(ClassInterfaceType.None)]
    public class WordsClass : IWords, Words
    {
        /// <summary>
        /// <para>Allows you to get the Word object by its index.</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Word Item([In] int Index);
    }
    /// <summary>
    /// <para>Enumerates codes of writing systems</para>
    /// </summary>
    public enum WritingStyleEnum
    {
        /// <summary>
        /// WS_Default is 0, so an unset field reads as the default style. The remaining codes are
        /// consecutive up to 28 and are not flags.
        /// </summary>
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
        WS_Latvian = 28
    }
    /// <summary>
    /// <para>The <b>XLExportParamsClass</b> class implements <b>XLExportParams</b> interface.</para>
    /// </summary>
    [ComImport()]
    [Guid("1000202C-0000-1056-976E-008048D53AE3")]
    [ClassInterface(ClassInterfaceType.None)]
    public class XLExportParamsClass : IXLExportParams, XLExportParams
    {
        /// <summary>
        /// <para>Allows you to create a copy of an object.</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void CopyFrom([In][MarshalAs(UnmanagedType.Interface)] XLExportParams From);
        /// <summary>
        /// <para>Allows you to save settings to a file</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern void SaveToFile([In][MarshalAs(UnmanagedType.BStr)] string Path);
        /// <summary>
        /// <para>Allows you to load settings from a file</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void LoadFromFile([In][MarshalAs(UnmanagedType.BStr)] string Path);
        /// <summary>
        /// <para>Allows you to store the object as a memory block</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern int SaveToMemory();
        /// <summary>
        /// <para>Allows you to load the object from a memory block</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern void LoadFromMemory([In] int HGlobal);
    }
    public enum XLFileFormatEnum
    {
        /// <summary>
        /// The file format numbers are plain choices from 0 to 2, not bits.
        /// </summary>
        XLFF_BIFF8 = 0,
        XLFF_BIFF5 = 1,
        XLFF_DoubleStream = 2
    }
    public enum XLSXPaperSizeEnum
    {
        /// <summary>
        /// XLPS_NotSpecified (0) and XLPS_Autodetect (1) are not paper sizes. Real sizes start at
        /// 2, so a zeroed field means no size was given.
        /// </summary>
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
        XLPS_ISO_B5 = 36
    }
    /// <summary>
    /// <para>Enumerates the available rules for handling accented characters in UTF-8 exports.</para>
    /// </summary>
    public enum XMLCharAttributesEnum
    {
        /// <summary>
        /// The values from 0 to 3 are a single choice, not a combination.
        /// </summary>
        XCA_None = 0,
        XCA_Ascii = 1,
        XCA_Basic = 2,
        XCA_Extended = 3
    }
    /// <summary>
    /// <para>The <b>XMLExportParamsClass</b> class implements <b>XMLExportParams</b> interface.</para>
    /// </summary>
    [ComImport()]
    [Guid("10002044-0000-1056-976E-008048D53AE3")]
    [ClassInterface(ClassInterfaceType.None)]
    public class XMLExportParamsClass : IXMLExportParams, XMLExportParams
    {
        /// <summary>
        /// <para>Allows you to create a copy of an object.</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void CopyFrom([In][MarshalAs(UnmanagedType.Interface)] XMLExportParams From);
        /// <summary>
        /// <para>Allows you to save settings to a file</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void SaveToFile([In][MarshalAs(UnmanagedType.BStr)] string Path);
        /// <summary>
        /// <para>Allows you to load settings from a file</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void LoadFromFile([In][MarshalAs(UnmanagedType.BStr)] string Path);
        /// <summary>
        /// <para>Allows you to store the object as a memory block</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern int SaveToMemory();
        /// <summary>
        /// <para>Allows you to load the object from a memory block</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern void LoadFromMemory([In] int HGlobal);
    }
    /// <summary>
    /// <para>Background color management mode for document saving.</para>
    /// <para>The mode affects only image blocks.</para>
    /// </summary>
    public enum _BackgroundColorModeEnum
    {
        /// <summary>
        /// Modes are plain values from 0 to 3, not bits. As the summary states, they affect only
        /// image blocks.
        /// </summary>
        BCM_DontSave = 0,
        BCM_BlackWhite = 1,
        BCM_ColorForInverted = 2,
        BCM_Color = 3
    }
    /// <summary>
    /// <para>Enumerates barcode orientation.</para>
    /// </summary>
    public enum _BarcodeOrientationEnum
    {
        /// <summary>
        /// Directions are bit flags, so for example BO_Left_To_Right | BO_Right_To_Left = 5 allows
        /// only horizontal readings. BO_Unknown (0) sets no bit.
        /// </summary>
        BO_Unknown = 0,
        BO_Left_To_Right = 1,
        BO_Down_To_Top = 2,
        BO_Right_To_Left = 4,
        BO_Top_To_Down = 8,
        /// <summary>
        /// BO_Autodetect is the OR of the four directions: 1 | 2 | 4 | 8 = 15. A mask with fewer
        /// bits limits the directions to those set.
        /// </summary>
        BO_Autodetect = 15
    }
    public enum _BarcodeSupplementTypeEnum
    {
        BS_Unknown = 0,
        BS_Void = 1,
        BS_2Digits = 2,
        BS_5Digits = 4,
        /// <summary>
        /// BS_Autodetect is BS_Void | BS_2Digits | BS_5Digits = 1 | 2 | 4 = 7. It covers a missing
        /// supplement as well as both lengths.
        /// </summary>
        BS_Autodetect = 7
    }
    /// <summary>
    /// <para>Enumerates barcode types.</para>
    /// </summary>
    public enum _BarcodeTypeEnum
    {
        /// <summary>
        /// The values are single bits so several barcode types can be OR-ed into one mask. For
        /// example, BT_EAN13 | BT_Code128 = 4 | 8 = 12. BT_Unknown is 0, so a mask test against it
        /// is always zero.
        /// </summary>
        BT_Unknown = 0,
        BT_Code39 = 1,
        BT_Interleaved25 = 2,
        BT_EAN13 = 4,
        BT_Code128 = 8,
        BT_EAN8 = 16,
        BT_PDF417 = 32,
        BT_Codabar = 64,
        BT_UPCE = 128,
        BT_Industrial25 = 256,
        BT_IATA25 = 512,
        BT_Matrix25 = 1024,
        BT_Code93 = 2048,
        BT_PostNet = 4096,
        BT_UCC128 = 8192,
        BT_Patch = 16384,
        BT_Aztec = 32768,
        BT_DataMatrix = 65536,
        BT_QRCode = 131072,
        BT_UPCA = 262144,
        /// <summary>
        /// Every barcode flag from BT_Code39 (1) to BT_UPCA (262144) is a distinct power of two, so
        /// BT_Autodetect is their OR: 2^19 - 1 = 524287. Adding a type above 262144 without raising
        /// this value would leave the new type out of autodetection.
        /// </summary>
        BT_Autodetect = 524287
    }
    /// <summary>
    /// <para>Enumerates sets of letters used in text recognition in specific language.</para>
    /// </summary>
    public enum _BaseLanguageLetterSetEnum
    {
        BLLS_Alphabet = 0,
        BLLS_Prefixes = 1,
        BLLS_Suffixes = 2,
        BLLS_IgnorableLetters = 3,
        BLLS_SubscriptAlphabet = 4,
        BLLS_SuperscriptAlphabet = 5
    }
    public enum _BlockLayerTypeEnum
    {
        /// <summary>
        /// BLT_Unknown is 0, so a block whose layer was never set reads as unknown.
        /// </summary>
        BLT_Unknown = 0,
        BLT_Background = 1,
        BLT_Foreground = 2,
        BLT_Hidden = 3
    }
    public enum _BlockRecognitionStatusEnum
    {
        /// <summary>
        /// The status values are ordered from none (0) to complete (2). Partial recognition sits
        /// between them.
        /// </summary>
        BRS_NotRecognized = 0,
        BRS_PartiallyRecognized = 1,
        BRS_Complete = 2
    }
    /// <summary>
    /// <para>Enumerates types of possible roles for a block.</para>
    /// </summary>
    public enum _BlockRoleEnum
    {
        /// <summary>
        /// Block roles run from 0 to 6 and are not flags, so a block carries exactly one role.
        /// </summary>
        BR_Unknown = 0,
        BR_RunningTitle = 1,
        BR_MainText = 2,
        BR_IncutText = 3,
        BR_Caption = 4,
        BR_LineNumbers = 5,
        BR_Artefact = 6
    }
    /// <summary>
    /// <para>Enumerates block types.</para>
    /// </summary>
    public enum _BlockTypeEnum
    {
        /// <summary>
        /// The BT_ prefix is also used by _BarcodeTypeEnum, but these are separate enums with
        /// overlapping numbers. For example, BT_Text and BT_Unknown are both 0, so never cast
        /// between the two.
        /// </summary>
        BT_Text = 0,
        BT_RasterPicture = 1,
        BT_Table = 2,
        BT_Barcode = 3,
        BT_Checkmark = 4,
        BT_CheckmarkGroup = 5,
        BT_VectorPicture = 6,
        BT_Separator = 7,
        BT_SeparatorGroup = 8
    }
    /// <summary>
    /// <para>Enumerates orientations of text lines in CJK documents</para>
    /// </summary>
    public enum _CJKTextDirectionEnum
    {
        CJKTD_Horizontal = 0,
        CJKTD_Vertical = 1,
        CJKTD_Autodetect = 2
    }
    public enum _CaptionPositionEnum
    {
        CP_Top = 0,
        CP_Bottom = 1,
        CP_Left = 2,
        CP_Right = 3,
        CP_Inside = 4
    }
    /// <summary>
    /// <para>Character case recognition mode</para>
    /// </summary>
    public enum _CaseRecognitionModeEnum
    {
        CRM_AutoCase = 0,
        CRM_SmallCase = 1,
        CRM_CapitalCase = 2
    }
    public enum _CheckmarkCheckStateEnum
    {
        /// <summary>
        /// CMCS_Corrected (2) is a separate state from CMCS_Checked (1). A test against
        /// CMCS_Checked alone misses corrected marks.
        /// </summary>
        CMCS_NotChecked = 0,
        CMCS_Checked = 1,
        CMCS_Corrected = 2
    }
    /// <summary>
    /// <para>Enumerates types of checkmarks places on forms</para>
    /// </summary>
    public enum _CheckmarkTypeEnum
    {
        /// <summary>
        /// These are plain values, not flags, so a checkmark has exactly one type.
        /// </summary>
        CMT_Square = 0,
        CMT_Empty = 1,
        CMT_Custom = 2
    }
}
