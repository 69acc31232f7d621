/*
 * Declares managed COM interop wrappers for an external engine's paragraph, plain-text, block and
 * parameter objects, along with the integer enums passed to them. Each class is marked ComImport
 * with a fixed Guid, so constructing one with new asks COM to create the object registered under
 * that class id. Its extern methods have no managed body: the runtime forwards each call to the
 * COM object through the interface the class implements, and the DispId attribute selects the
 * member. Strings cross as BSTRs and object arguments as COM interface pointers, so results such
 * as Paragraph or CharParams come back as further wrappers that callers keep walking.
 */
namespace FREngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    ///    Collection of all text lines
    /// </summary>
    [Guid("10002018-0000-1056-976E-008048D53AE3"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class ParagraphLinesClass : IParagraphLines, ParagraphLines
    {
        // Methods
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern ParagraphLine Item([In] int Index);
    }

    [Guid("10002014-0000-1056-976E-008048D53AE3"), ClassInterface(ClassInterfaceType.None), ComImport]
    public partial class ParagraphClass : IParagraph, Paragraph
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)]
        public virtual extern void GetCharParams([In] int Position, [In, MarshalAs(UnmanagedType.Interface)] CharParams Result);
        /// <summary>
        /// Takes a character position and the same pair of mask arguments that SetCharParams takes,
        /// and returns an int; how the masks choose the result is decided entirely inside the COM
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
        public virtual extern int NextGroup([In] int Position, [In] int CharFlagMask, [In] int StyleFlagMask);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        public virtual extern void SetCharParams([In] int Position, [In] int Count, [In, MarshalAs(UnmanagedType.Interface)] CharParams @params, [In] int CharFlagMask, [In] int StyleFlagMask);
        /// <summary>
        /// C# cannot declare named properties that take an argument, so the COM indexed properties
        /// of this class surface as plain get_ methods called with the index or position. DispId
        /// 0x17 is 23.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern Hyperlink get_Hyperlink([In] int Position);
        /// <summary>
        /// Looks a bookmark up by Index and returns its name as a BSTR. That name is the key that
        /// DeleteBookmark and GetBookmarkRange take.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern string get_Bookmark([In] int Index);
        /// <summary>
        /// The text is marshalled as a BSTR and the formatting object as an interface pointer.
        /// Compare InsertText, which takes a Text object instead of a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10)]
        public virtual extern void Insert([In] int Position, [In, MarshalAs(UnmanagedType.BStr)] string @String, [In, MarshalAs(UnmanagedType.Interface)] CharParams @params);
        /// <summary>
        /// Unlike GetCharParams, this returns a new CharParams object rather than filling one
        /// supplied by the caller.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern CharParams GetDropCapCharParams([In] int pos);
        /// <summary>
        /// A caller that leaves out ToPos sends -1 through the DefaultParameterValue attribute. How
        /// the COM side treats that value is not set by this declaration.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(20)]
        public virtual extern void Remove([In] int FromPos, [In, Optional, DefaultParameterValue(-1)] int ToPos);
        /// <summary>
        /// Returns the text between the two positions as a BSTR that the marshaller turns into a
        /// managed string.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x15)]
        public virtual extern string Range([In] int FromPos, [In] int ToPos);
        /// <summary>
        /// Value arrives as an interface pointer, so the COM side receives a reference to the
        /// caller's Hyperlink object.
        /// </summary>
        [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetHyperlink([In] int Position, [In] int Count, [In, MarshalAs(UnmanagedType.Interface)] Hyperlink Value);
        /// <summary>
        /// Both results come back through out parameters as a start and a count. That pair fits
        /// directly into SetHyperlink's Position and Count when a link's range has to be rewritten.
        /// </summary>
        [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetHyperlinkRange([In] int Position, out int StartPos, out int Count);
        /// <summary>
        /// Ties a name to the run of Count characters that starts at Position. GetBookmarkRange
        /// returns that start and count later, and DeleteBookmark removes the name.
        /// </summary>
        [DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetBookmark([In] int Position, [In] int Count, [In, MarshalAs(UnmanagedType.BStr)] string Bookmark);
        /// <summary>
        /// DispId 29 is written in decimal here, while its neighbours 0x1c and 0x1e are hex; the
        /// value is still 29.
        /// </summary>
        [DispId(29), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DeleteBookmark([In, MarshalAs(UnmanagedType.BStr)] string Bookmark);
        /// <summary>
        /// Reports the bookmark's run in the same start-plus-count form that SetBookmark takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1e)]
        public virtual extern void GetBookmarkRange([In, MarshalAs(UnmanagedType.BStr)] string Bookmark, out int StartPos, out int Count);
        /// <summary>
        /// Returns a wrapper object for the word at Position rather than a plain value.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x1f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern WordRecognitionVariants GetWordRecognitionVariants([In] int Position);
        /// <summary>
        /// The parameter is named CharParams, the same as its type, and is passed as an interface
        /// pointer.
        /// </summary>
        [DispId(0x20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void InsertParagraphBreak([In] int Position, [In, MarshalAs(UnmanagedType.Interface)] CharParams CharParams);
        /// <summary>
        /// Inserts a Text object rather than a BSTR, which is how it differs from Insert.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x21)]
        public virtual extern void InsertText([In] int pos, [In, MarshalAs(UnmanagedType.Interface)] Text Text);
        /// <summary>
        /// Maps a character position to an int column number that the COM object computes.
        /// </summary>
        [DispId(0x26), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int get_ColumnNumber([In] int Position);
    }

    /// <summary>
    /// Exposes recognized plain text together with per-character geometry and confidence, read one
    /// index at a time through the get_ methods or all at once through GetCharacterData.
    /// </summary>
    [Guid("1000203E-0000-1056-976E-008048D53AE3"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class PlainTextClass : IPlainText, PlainText
    {
        // Methods
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaveToAsciiXMLFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        /// <summary>
        /// The last parameter carries the same name as its type, CodePageEnum. Both enum arguments
        /// cross as integers, with ComAliasName keeping their COM type names.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaveToTextFile([In, MarshalAs(UnmanagedType.BStr)] string Path, [In, ComAliasName("FREngine.TextEncodingTypeEnum")] TextEncodingTypeEnum EncodingType, [In, ComAliasName("FREngine.CodePageEnum")] CodePageEnum CodePageEnum);
        /// <summary>
        /// Hands back six arrays through out parameters in one call. They arrive as raw
        /// tagSAFEARRAY structures rather than managed arrays, so the caller has to read each one
        /// as a SAFEARRAY to get at its contents.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetCharacterData(out tagSAFEARRAY pageNumbers, out tagSAFEARRAY leftBorders, out tagSAFEARRAY topBorders, out tagSAFEARRAY rightBorders, out tagSAFEARRAY bottomBorders, out tagSAFEARRAY confidences);
        /// <summary>
        /// This and the other per-index getters each cost a separate COM call for every character.
        /// GetCharacterData fetches the same kinds of data in bulk.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int get_Top([In] int Index);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int get_Right([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        public virtual extern int get_Bottom([In] int Index);
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int get_CharConfidence([In] int Index);
        /// <summary>
        /// Returns the page number for the character at Index, matching the pageNumbers array that
        /// GetCharacterData returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        public virtual extern int get_PageNumber([In] int Index);
    }

    [Guid("10002013-0000-1056-976E-008048D53AE3"), ClassInterface(ClassInterfaceType.None), ComImport]
    public partial class ParagraphsClass : IParagraphs, Paragraphs
    {
        // Methods
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern Paragraph Item([In] int Index);
        /// <summary>
        /// Works as the inverse of Item: it takes a Paragraph interface and returns its int index
        /// in this collection.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetIndex([In, MarshalAs(UnmanagedType.Interface)] Paragraph Paragraph);
    }

    /// <summary>
    /// The members carry no explicit values, so they are numbered from 0 in the order they are
    /// declared, and that integer is what crosses to COM. PEM_NormalExtraction is 0 and
    /// PEM_SingleLineParagraphsWithWordSeparationOnly is 3, so reordering or inserting members
    /// would change what the engine receives.
    /// </summary>
    public enum ParagraphExtractionModeEnum
    {
        PEM_NormalExtraction,
        PEM_RoughExtraction,
        PEM_SingleLineParagraphsWithSpaceFormatting,
        PEM_SingleLineParagraphsWithWordSeparationOnly
    }

    /// <summary>
    /// Numbered implicitly from PR_Text = 0 up to PR_Barcode = 12, so a new member belongs only at
    /// the end if the existing values are to stay the same.
    /// </summary>
    public enum ParagraphRoleEnum
    {
        PR_Text,
        PR_TableText,
        PR_Heading,
        PR_TableHeading,
        PR_PictureCaption,
        PR_TableCaption,
        PR_TableOfContents,
        PR_Footnote,
        PR_Endnote,
        PR_RunningTitle,
        PR_Garbage,
        PR_Other,
        PR_Barcode
    }

    /// <summary>
    /// PTA_Left is 0, PTA_Right is 1 and PTA_Center is 2, by declaration order.
    /// </summary>
    public enum ParagraphTabAlignmentEnum
    {
        PTA_Left,
        PTA_Right,
        PTA_Center
    }

    /// <summary>
    /// Follows the settings-object pattern used by several classes here: CopyFrom copies from
    /// another object of the same interface, SaveToFile and LoadFromFile go through a path, and
    /// SaveToMemory and LoadFromMemory go through an int memory handle.
    /// </summary>
    [Guid("10002015-0000-1056-976E-008048D53AE3"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class ParagraphParamsClass : IParagraphParams, ParagraphParams
    {
        // Methods
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] ParagraphParams From);
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        /// <summary>
        /// Returns the memory handle as an int. That is the same type LoadFromMemory takes as its
        /// HGlobal argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x14)]
        public virtual extern int SaveToMemory();
        /// <summary>
        /// Reads settings from the handle given as an int; the declaration says nothing about who
        /// frees that memory afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x15)]
        public virtual extern void LoadFromMemory([In] int HGlobal);
    }

    /// <summary>
    /// Unlike the other settings classes, this style object offers only CopyFrom, with no file or
    /// memory persistence.
    /// </summary>
    [Guid("100020AB-0000-1056-976E-008048D53AE3"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class ParagraphStyleClass : IParagraphStyle, ParagraphStyle
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        public virtual extern void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] ParagraphStyle From);
    }

    /// <summary>
    /// A collection of language objects that can be reached by position through Item or by name
    /// through FindLanguage.
    /// </summary>
    [Guid("10002010-0000-1056-976E-008048D53AE3"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class PredefinedLanguagesClass : IPredefinedLanguages, PredefinedLanguages
    {
        // Methods
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern PredefinedLanguage Item([In] int Index);
        /// <summary>
        /// Searches by the InternalName string, sent as a BSTR, and returns a PredefinedLanguage
        /// interface.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        public virtual extern PredefinedLanguage FindLanguage([In, MarshalAs(UnmanagedType.BStr)] string InternalName);
    }

    /// <summary>
    /// Uses the same CopyFrom, file and memory persistence set as the other settings classes, here
    /// at DispIds 20 to 0x18, which is 20 to 24.
    /// </summary>
    [Guid("10002027-0000-1056-976E-008048D53AE3"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class PrepareImageModeClass : IPrepareImageMode, PrepareImageMode
    {
        // Methods
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] PrepareImageMode From);
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x16)]
        public virtual extern void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int SaveToMemory();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x18)]
        public virtual extern void LoadFromMemory([In] int HGlobal);
    }

    /// <summary>
    ///    This object contains parameters, describing the way the document is
    ///    saved in RTF.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("1000202A-0000-1056-976E-008048D53AE3"), ComImport]
    public partial class RTFExportParamsClass : IRTFExportParams, RTFExportParams
    {
        // Methods
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] RTFExportParams From);
        /// <summary>
        /// Uses a plain path string as a BSTR. LoadFromFile reads the same kind of file back.
        /// </summary>
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        /// <summary>
        /// The int returned here is the handle form that LoadFromMemory below accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12)]
        public virtual extern int SaveToMemory();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x13)]
        public virtual extern void LoadFromMemory([In] int HGlobal);
    }

    /// <summary>
    /// POM_Portrait is 0, POM_Landscape is 1 and POM_Auto is 2, by declaration order.
    /// </summary>
    public enum RTFPageOrientationEnum
    {
        POM_Portrait,
        POM_Landscape,
        POM_Auto
    }

    /// <summary>
    /// Numbered from PSM_Unknown = 0 through PSM_RTFEditableCopy = 5. The first member being the
    /// unknown value means a zeroed field reads as PSM_Unknown.
    /// </summary>
    public enum RTFPageSynthesisModeEnum
    {
        PSM_Unknown,
        PSM_RTFPlainText,
        PSM_RTFFormatParagraphs,
        PSM_RTFColumns,
        PSM_RTFExactCopy,
        PSM_RTFEditableCopy
    }

    /// <summary>
    ///    This object supports access to the properties, proper to the picture blocks.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("10002006-0000-1056-976E-008048D53AE3"), ComImport]
    public class RasterPictureBlockClass : IRasterPictureBlock, RasterPictureBlock
    {
        // Methods
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Move([In] int deltaX, [In] int deltaY);
        /// <summary>
        /// The GetAs methods each return the block as a different block interface. Whether the COM
        /// object returns an object, returns null or raises an error for a type it is not is
        /// decided on the COM side.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern TextBlock GetAsTextBlock();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x15)]
        public virtual extern BarcodeBlock GetAsBarcodeBlock();
        /// <summary>
        /// Returns the block as its own interface type, alongside the conversions to the other
        /// block kinds.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern RasterPictureBlock GetAsRasterPictureBlock();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x17)]
        public virtual extern TableBlock GetAsTableBlock();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern CheckmarkBlock GetAsCheckmarkBlock();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern CheckmarkGroup GetAsCheckmarkGroup();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern SeparatorBlock GetAsSeparatorBlock();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x1b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern SeparatorGroup GetAsSeparatorGroup();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1c)]
        public virtual extern VectorPictureBlock GetAsVectorPictureBlock();
        /// <summary>
        /// DispId 0x36 is 54, which leaves a gap after the GetAs methods ending at 0x1c (28); the
        /// ids must match the COM interface, not run in sequence.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x36)]
        public virtual extern void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] RasterPictureBlock From);
    }

    /// <summary>
    /// TRT_Unknown is 0, so a default-initialized value of this enum reads as unknown, followed by
    /// TRT_LinesBased = 1 and TRT_ColumnsBased = 2.
    /// </summary>
    public enum ReadingTypeEnum
    {
        TRT_Unknown,
        TRT_LinesBased,
        TRT_ColumnsBased
    }

    /// <summary>
    ///    This object contains extended recognition parameters
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("100020C5-0000-1056-976E-008048D53AE3"), ComImport]
    public class RecognizerExtendedParamsClass : IRecognizerExtendedParams, RecognizerExtendedParams
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        public virtual extern void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] RecognizerExtendedParams From);
        /// <summary>
        /// Persistence for the extended settings starts at DispId 3, lower than in the other
        /// settings classes, because each interface numbers its own members.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        public virtual extern int SaveToMemory();
        /// <summary>
        /// Reads from the int handle, the same form that SaveToMemory above produces.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        public virtual extern void LoadFromMemory([In] int HGlobal);
    }

    /// <summary>
    ///    This object contains a set of parameters for recognition with the specified
    ///    language_name.
    /// </summary>
    [Guid("1000201F-0000-1056-976E-008048D53AE3"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class RecognizerParamsClass : IRecognizerParams, RecognizerParams
    {
        // Methods
        [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] RecognizerParams From);
        /// <summary>
        /// Takes a language name as a BSTR. Any check of the name against known languages happens
        /// inside the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(20)]
        public virtual extern void SetPredefinedTextLanguage([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x16)]
        public virtual extern void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int SaveToMemory();
        /// <summary>
        /// DispId 0x18 is 24, the same number LoadFromMemory has in PrepareImageModeClass. That
        /// does not clash, because dispatch ids are looked up per interface.
        /// </summary>
        [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void LoadFromMemory([In] int HGlobal);
    }
}
