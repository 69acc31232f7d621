#pragma warning disable 1591

namespace FREngine
{
    using System;
    
    
    /// <summary>
    /// Enum values cross the COM boundary as their underlying int, so every number here is fixed by
    /// the native side, and renumbering a member changes which format the engine receives.
    /// </summary>
    public enum FileExportFormatEnum
    {
        
        FEF_RTF = 0,
        
        FEF_HTML = 1,
        
        FEF_XLS = 2,
        
        FEF_PDF = 3,
        
        FEF_Text = 4,
        
        FEF_XML = 5,
        
        FEF_PDFA = 6,
        
        FEF_DOCX = 7,
        
        FEF_XLSX = 8,

        FEF_PPTX = 9,
        /// <summary>
        /// This alias has the same value as FEF_HTML (1), so a switch cannot use both as case
        /// labels, and Enum.ToString on 1 may return either name; compare values, and don't rely on
        /// the printed name.
        /// </summary>
        FEF_HTMLUnicodeDefaults = FEF_HTML,
        /// <summary>
        /// The same holds here: this alias equals FEF_Text (4), so a test against FEF_Text also
        /// matches it, and parsing either name yields 4.
        /// </summary>
        FEF_TextUnicodeDefaults = FEF_Text,
        /// <summary>
        /// It is declared after the two aliases but takes 10, one past FEF_PPTX = 9; a new format
        /// needs the next unused number, not the next position in the list.
        /// </summary>
        FEF_EPUB = 10,
    }
    
    /// <summary>
    /// Calling new FontFormattingDetectionParamsClass() makes the runtime create the COM class with
    /// the GUID below, and ClassInterfaceType.None means no class interface is exposed, so the
    /// object is used through IFontFormattingDetectionParams or FontFormattingDetectionParams.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("100020BF-0000-1056-976E-008048D53AE3")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class FontFormattingDetectionParamsClass : IFontFormattingDetectionParams, FREngine.FontFormattingDetectionParams
    {
        /// <summary>
        /// An extern method marked InternalCall in a ComImport class has no managed body; the
        /// runtime routes the call to the native object, and From is marshaled as a COM interface
        /// pointer, so it must be another FontFormattingDetectionParams object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(((int)(2)))]
        public virtual extern void CopyFrom([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] FREngine.FontFormattingDetectionParams From);
        
        /// <summary>
        /// Path is converted from a .NET string to a BSTR; the In attribute marks it as input only,
        /// so nothing the callee does to it flows back to the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(((int)(3)))]
        public virtual extern void SaveToFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(((int)(4)))]
        public virtual extern void LoadFromFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);
        
        /// <summary>
        /// The int result has the same type as LoadFromMemory's HGlobal parameter, so a value
        /// returned here can be handed straight to LoadFromMemory on an object of this kind.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(((int)(5)))]
        public virtual extern int SaveToMemory();
        
        /// <summary>
        /// HGlobal travels as a plain int passed by value; there is no out or ref, so the handle is
        /// not replaced or cleared on return.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(((int)(6)))]
        public virtual extern void LoadFromMemory([System.Runtime.InteropServices.InAttribute()] int HGlobal);
    }
    
    /// <summary>
    /// It has the same five members as FontFormattingDetectionParamsClass under its own GUID, but
    /// CopyFrom accepts only FontFormattingDetectionParamsForPage, so settings of one kind cannot
    /// be copied into the other through these methods.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("100020C4-0000-1056-976E-008048D53AE3")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class FontFormattingDetectionParamsForPageClass : IFontFormattingDetectionParamsForPage, FREngine.FontFormattingDetectionParamsForPage
    {
        /// <summary>
        /// DispIds 2 to 6 repeat those of FontFormattingDetectionParamsClass; dispatch ids only
        /// need to be unique within one interface, so the overlap does not mix up the two types.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(((int)(2)))]
        public virtual extern void CopyFrom([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] FREngine.FontFormattingDetectionParamsForPage From);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(((int)(3)))]
        public virtual extern void SaveToFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(((int)(4)))]
        public virtual extern void LoadFromFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(((int)(5)))]
        public virtual extern int SaveToMemory();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(((int)(6)))]
        public virtual extern void LoadFromMemory([System.Runtime.InteropServices.InAttribute()] int HGlobal);
    }
    
    /// <summary>
    /// The field and parameter types that use this enum are not shown, but as elsewhere the value
    /// goes to native code as its int, 0 or 1.
    /// </summary>
    public enum FontModeEnum
    {
        
        FM_UseStandardFonts = 0,
        
        FM_UseFontsFromIText = 1,
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("100020AC-0000-1056-976E-008048D53AE3")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class FontStyleClass : IFontStyle, FREngine.FontStyle
    {
        /// <summary>
        /// FontName goes as a BSTR, and FontType is marshaled as its int, so FT_MonoSpace arrives
        /// as 2; ComAliasName only records the type-library name of the enum for tools and does not
        /// change how the value is passed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(((int)(20)))]
        public virtual extern void SetFont([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FontName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("FREngine.FontTypeEnum")] FREngine.FontTypeEnum FontType);
    }
    
    /// <summary>
    /// FT_Unknown is 4, the last value, not 0, so a FontTypeEnum field left at its default holds
    /// FT_Serif rather than an unknown type.
    /// </summary>
    public enum FontTypeEnum
    {
        
        FT_Serif = 0,
        
        FT_SansSerif = 1,
        
        FT_MonoSpace = 2,
        
        FT_Decorative = 3,
        
        FT_Unknown = 4,
    }
    
    /// <summary>
    /// A default-initialized value of this enum is FNT_1 (0), and the seven styles run from 0 to 6
    /// without gaps.
    /// </summary>
    public enum FootnoteNumberingTypeEnum
    {
        
        FNT_1 = 0,
        
        FNT_I_capital = 1,
        
        FNT_i_small = 2,
        
        FNT_A_capital = 3,
        
        FNT_a_small = 4,
        
        FNT_Asterisk = 5,
        
        FNT_AsteriskOnly = 6,
    }
    
    /// <summary>
    /// This enum is the first argument of FootnoteSeriesClass.SetPosition, and
    /// FootnotePositionOnPageTypeEnum below is the second; the compiler keeps the two apart because
    /// each parameter has its own enum type.
    /// </summary>
    public enum FootnotePositionInDocumentTypeEnum
    {
        
        FPDT_TextEnd = 0,
        
        FPDT_PageEnd = 1,
        
        FPDT_SectionEnd = 2,
        
        FPDT_DocumentEnd = 3,
    }
    
    public enum FootnotePositionOnPageTypeEnum
    {
        
        FPPT_LastColumn = 0,
        
        FPPT_CurrentColumn = 1,
        
        FPPT_SingleColumnSection = 2,
    }
    
    /// <summary>
    /// The collection is reached through indexed access and create and delete calls on the native
    /// object; it holds FootnoteSeries objects like those made by FootnoteSeriesClass.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("100020B2-0000-1056-976E-008048D53AE3")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class FootnoteSeriesArrayClass : IFootnoteSeriesArray, FREngine.FootnoteSeriesArray
    {
        /// <summary>
        /// Item is an ordinary method rather than a C# indexer, so callers write series.Item(i)
        /// instead of series[i]; the returned series comes back as a COM interface wrapped by the
        /// runtime.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(((int)(2)))]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern FREngine.FootnoteSeries Item([System.Runtime.InteropServices.InAttribute()] int Index);
        
        /// <summary>
        /// Takes no arguments, so the new series starts with whatever settings the native object
        /// gives it; the caller then adjusts it, for example with SetPosition.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(((int)(4)))]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern FREngine.FootnoteSeries CreateFootnoteSeries();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(((int)(5)))]
        public virtual extern void DeleteAll();
        
        /// <summary>
        /// Unlike DeleteAll, this call takes no index and no series; which series count as empty is
        /// decided on the native side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(((int)(6)))]
        public virtual extern void DeleteEmptySeries();
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("100020B3-0000-1056-976E-008048D53AE3")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class FootnoteSeriesClass : IFootnoteSeries, FREngine.FootnoteSeries
    {
        /// <summary>
        /// Both placements are set in one call, so a caller changing only the column position must
        /// still pass a document position, such as FPDT_PageEnd (1).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(((int)(7)))]
        public virtual extern void SetPosition([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("FREngine.FootnotePositionInDocumentTypeEnum")] FREngine.FootnotePositionInDocumentTypeEnum Position, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("FREngine.FootnotePositionOnPageTypeEnum")] FREngine.FootnotePositionOnPageTypeEnum ColumnPosition);
        
        /// <summary>
        /// The DispIds of this class jump from 7 to 9; each member keeps the id its interface
        /// declares, so the numbers need not be contiguous.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(((int)(9)))]
        public virtual extern void CopyFrom([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] FREngine.FootnoteSeries From);
    }
    
    /// <summary>
    /// The numbering is the reverse of FrameVerticalReferenceEnum: here FHR_Margin is 0 and
    /// FHR_Page is 1, so casting FHR_Page to FrameVerticalReferenceEnum yields 1, which is
    /// FVR_Margin.
    /// </summary>
    public enum FrameHorizontalReferenceEnum
    {
        
        FHR_Margin = 0,
        
        FHR_Page = 1,
    }
    
    /// <summary>
    /// FVR_Page is 0 here, while in FrameHorizontalReferenceEnum 0 means the margin; convert
    /// between the two by name, not by casting the int.
    /// </summary>
    public enum FrameVerticalReferenceEnum
    {
        
        FVR_Page = 0,
        
        FVR_Margin = 1,
        
        FVR_Section = 2,
        
        FVR_Paragraph = 3,
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("10002063-0000-1056-976E-008048D53AE3")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class FuzzyStringsCollectionClass : IFuzzyStringsCollection, FREngine.FuzzyStringsCollection
    {
        /// <summary>
        /// Like the footnote array, this is a method and not an indexer, and each element is
        /// returned as a FuzzyString interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(((int)(3)))]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern FREngine.FuzzyString Item([System.Runtime.InteropServices.InAttribute()] int Index);
        
        /// <summary>
        /// Value comes before Index, the reverse of List&lt;T&gt;.Insert(index, item); because
        /// Value is an interface and Index an int, swapping the two arguments fails to compile
        /// rather than misbehaving.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(((int)(4)))]
        public virtual extern void Insert([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] FREngine.FuzzyString Value, [System.Runtime.InteropServices.InAttribute()] int Index);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(((int)(5)))]
        public virtual extern void Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] FREngine.FuzzyString Value);
        
        /// <summary>
        /// Removal is by position, not by value, unlike ICollection&lt;T&gt;.Remove, so callers
        /// must locate the element's index first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(((int)(6)))]
        public virtual extern void Remove([System.Runtime.InteropServices.InAttribute()] int Index);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(((int)(7)))]
        public virtual extern void RemoveAll();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(((int)(8)))]
        public virtual extern void CopyFrom([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] FREngine.FuzzyStringsCollection From);
    }
    
    /// <summary>
    /// Being abstract with only const members, it cannot be created and serves as a holder for int
    /// flag values.
    /// </summary>
    public abstract class GetPictureFlags
    {
        
        /// <summary>
        /// The two values are distinct bits, 1 and 2, so GP_ScaleToGray | GP_ReduceToHighColor
        /// gives 3, carrying both flags in one int.
        /// </summary>
        public const int GP_ScaleToGray = 1;

        public const int GP_ReduceToHighColor = 2;
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("100020A8-0000-1056-976E-008048D53AE3")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class GlobalStyleStorageClass : IGlobalStyleStorage, FREngine.GlobalStyleStorage
    {
        /// <summary>
        /// The new style is returned as a ParagraphStyle interface; the role-based accessors below
        /// take and return the same type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(((int)(4)))]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern FREngine.ParagraphStyle CreateParagraphStyle();

        /// <summary>
        /// SpecialName, together with the get_ and set_ pair sharing DispId 5, marks these two
        /// methods as the accessors of one indexed COM property, which C# cannot declare by name.
        /// Omitting both arguments looks up Role PR_Text with Level -1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(((int)(5)))]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern FREngine.ParagraphStyle get_BaseStyleForParagraphRole([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("FREngine.ParagraphRoleEnum")] FREngine.ParagraphRoleEnum Role = FREngine.ParagraphRoleEnum.PR_Text, [System.Runtime.InteropServices.InAttribute()] int Level = -1);
        
        /// <summary>
        /// The setter has no defaults, so Role and Level must always be given, and Result is the
        /// style being assigned, passed as an interface pointer after the two index arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(((int)(5)))]
        public virtual extern void set_BaseStyleForParagraphRole([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("FREngine.ParagraphRoleEnum")] FREngine.ParagraphRoleEnum Role, [System.Runtime.InteropServices.InAttribute()] int Level, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] FREngine.ParagraphStyle Result);
        
        /// <summary>
        /// Takes the style to delete and the one to use in its place as two separate interface
        /// pointers, in that order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(((int)(6)))]
        public virtual extern void DeleteAndReplaceParagraphStyle([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] FREngine.ParagraphStyle Deleted, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] FREngine.ParagraphStyle Substitute);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(((int)(7)))]
        public virtual extern void DeleteAllStyles();
        
        /// <summary>
        /// Takes no arguments and returns nothing, so its outcome can only be seen through the
        /// storage's other members.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(((int)(8)))]
        public virtual extern void Clean();
    }
    
    /// <summary>
    /// HDSM_None is 0, so an unset value of this enum means no splitting, and HDSM_Smart (3)
    /// follows the two heading levels.
    /// </summary>
    public enum HTMLDocumentSplittingModeEnum
    {
        
        HDSM_None = 0,
        
        HDSM_Heading_1 = 1,
        
        HDSM_Heading_2 = 2,
        
        HDSM_Smart = 3,
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("1000202E-0000-1056-976E-008048D53AE3")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class HTMLExportParamsClass : IHTMLExportParams, FREngine.HTMLExportParams
    {
        /// <summary>
        /// The DispIds of this class start at 11 rather than 2, yet the CopyFrom, SaveToFile,
        /// LoadFromFile, SaveToMemory and LoadFromMemory pattern is the same as in the
        /// font-detection parameter classes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(((int)(11)))]
        public virtual extern void CopyFrom([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] FREngine.HTMLExportParams From);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(((int)(12)))]
        public virtual extern void SaveToFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(((int)(13)))]
        public virtual extern void LoadFromFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(((int)(14)))]
        public virtual extern int SaveToMemory();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(((int)(15)))]
        public virtual extern void LoadFromMemory([System.Runtime.InteropServices.InAttribute()] int HGlobal);
    }
    
    /// <summary>
    /// HFM_Format32 is 0, so it is the value a default-initialized field of this enum carries.
    /// </summary>
    public enum HTMLFormatModeEnum
    {
        
        HFM_Format32 = 0,
        
        HFM_Format40 = 1,
    }
    
    /// <summary>
    /// A default value of this enum is HSM_PlainText (0); the three modes are numbered 0 to 2 with
    /// no gaps.
    /// </summary>
    public enum HTMLSynthesisModeEnum
    {
        
        HSM_PlainText = 0,
        
        HSM_FormattedStream = 1,
        
        HSM_FlexibleLayout = 2,
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("10002059-0000-1056-976E-008048D53AE3")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class HyperlinkClass : IHyperlink, FREngine.Hyperlink
    {
        /// <summary>
        /// The ComAliasName on the return only names the enum for tools; the native int comes back
        /// and is cast to HyperlinkSchemeEnum, so a number outside 0 to 8 would still arrive as an
        /// unnamed enum value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(((int)(5)))]
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("FREngine.HyperlinkSchemeEnum")]
        public virtual extern FREngine.HyperlinkSchemeEnum ParseTarget();
    }
    
    /// <summary>
    /// HS_Unknown is 0, so a scheme value that was never set reads as unknown rather than as a real
    /// scheme.
    /// </summary>
    public enum HyperlinkSchemeEnum
    {
        
        HS_Unknown = 0,
        
        HS_Local = 1,
        
        HS_Ftp = 2,
        
        HS_Gopher = 3,
        
        HS_Http = 4,
        
        HS_Https = 5,
        
        HS_File = 6,
        
        HS_News = 7,
        
        HS_Mailto = 8,
    }
    
    /// <summary>
    /// ComImport with a Guid on an interface means casting a COM object to IBarcodeBlock asks that
    /// object for this interface ID. With no InterfaceType attribute the interface is treated as
    /// dual, so declaration order fixes the vtable slots, and reordering or inserting members sends
    /// calls to the wrong native method. The TypeLibType value is passed through as given.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("10001005-0000-1056-976E-008048D53AE3")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
    public interface IBarcodeBlock : FREngine.IBlock
    {
        [System.Runtime.InteropServices.DispIdAttribute(((int)(10)))]
        void Move([System.Runtime.InteropServices.InAttribute()] int deltaX, [System.Runtime.InteropServices.InAttribute()] int deltaY);

        /// <summary>
        /// The new modifier hides the IBlock member of the same name; restating it here puts the
        /// method in this interface's own vtable layout with the same DispId, which COM interop
        /// needs because base-interface members are not laid out in the derived interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(20)))]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        new FREngine.TextBlock GetAsTextBlock();

        /// <summary>
        /// Each GetAs method from DispId 20 to 28 returns the same block viewed as another
        /// interface type, and each is restated with new for the same vtable-layout reason as
        /// GetAsTextBlock.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(21)))]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        new FREngine.BarcodeBlock GetAsBarcodeBlock();

        [System.Runtime.InteropServices.DispIdAttribute(((int)(22)))]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        new FREngine.RasterPictureBlock GetAsRasterPictureBlock();

        [System.Runtime.InteropServices.DispIdAttribute(((int)(23)))]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        new FREngine.TableBlock GetAsTableBlock();

        [System.Runtime.InteropServices.DispIdAttribute(((int)(24)))]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        new FREngine.CheckmarkBlock GetAsCheckmarkBlock();

        [System.Runtime.InteropServices.DispIdAttribute(((int)(25)))]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        new FREngine.CheckmarkGroup GetAsCheckmarkGroup();

        [System.Runtime.InteropServices.DispIdAttribute(((int)(26)))]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        new FREngine.SeparatorBlock GetAsSeparatorBlock();

        [System.Runtime.InteropServices.DispIdAttribute(((int)(27)))]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        new FREngine.SeparatorGroup GetAsSeparatorGroup();

        [System.Runtime.InteropServices.DispIdAttribute(((int)(28)))]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        new FREngine.VectorPictureBlock GetAsVectorPictureBlock();

        /// <summary>
        /// DispId 58 is far above the others, and the ids only have to match the native interface,
        /// not follow one another; From must be a BarcodeBlock.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(58)))]
        void CopyFrom([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] FREngine.BarcodeBlock From);
    }
    
    /// <summary>
    /// This interface has no base, so its five members occupy its vtable slots in exactly the
    /// declared order, beginning with CopyFrom.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("1000101F-0000-1056-976E-008048D53AE3")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
    public interface IBarcodeParams
    {
        [System.Runtime.InteropServices.DispIdAttribute(((int)(4)))]
        void CopyFrom([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] FREngine.BarcodeParams From);

        [System.Runtime.InteropServices.DispIdAttribute(((int)(5)))]
        void SaveToFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);

        [System.Runtime.InteropServices.DispIdAttribute(((int)(6)))]
        void LoadFromFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);

        /// <summary>
        /// The int result has the same type as LoadFromMemory's HGlobal parameter, so a value from
        /// one can be handed to the other.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(((int)(7)))]
        int SaveToMemory();

        [System.Runtime.InteropServices.DispIdAttribute(((int)(8)))]
        void LoadFromMemory([System.Runtime.InteropServices.InAttribute()] int HGlobal);
    }
    
    /// <summary>
    /// Every settable property here has a getter and a setter that share its DispId, which is how
    /// IDispatch pairs a property's get and put.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("100010C5-0000-1056-976E-008048D53AE3")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
    public interface IBarcodeSymbol
    {
        /// <summary>
        /// It has a getter only, so the engine reference can be read from a symbol but not replaced
        /// through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        FREngine.Engine Application
        {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Both directions marshal the string as a BSTR: the getter converts the returned BSTR into
        /// a .NET string, and the setter builds a BSTR from the value passed in.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        string Character
        {
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;

            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Left, Top, Right and Bottom are four separate int properties, each with its own DispId
        /// from 3 to 6, so changing a box means four property calls, each a separate COM call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        int Left
        {
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            get;

            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        int Top
        {
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            get;

            [System.Runtime.InteropServices.DispIdAttribute(4)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        int Right
        {
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            get;

            [System.Runtime.InteropServices.DispIdAttribute(5)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        int Bottom
        {
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            get;

            [System.Runtime.InteropServices.DispIdAttribute(6)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// A plain int with both get and set, so a caller may overwrite the confidence value as
        /// well as read it; the range is not checked here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        int CharConfidence
        {
            [System.Runtime.InteropServices.DispIdAttribute(7)]
            get;

            [System.Runtime.InteropServices.DispIdAttribute(7)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// With no MarshalAs given, a bool in a COM interface is marshaled as VARIANT_BOOL, where
        /// true is -1 and false is 0, rather than as a one-byte value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        bool IsBinaryData
        {
            [System.Runtime.InteropServices.DispIdAttribute(8)]
            get;

            [System.Runtime.InteropServices.DispIdAttribute(8)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        bool IsStartStopSymbol
        {
            [System.Runtime.InteropServices.DispIdAttribute(9)]
            get;

            [System.Runtime.InteropServices.DispIdAttribute(9)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Unlike the other CopyFrom methods, which take a coclass interface such as BarcodeBlock,
        /// this one takes IBarcodeSymbol itself, so any object that implements this interface can
        /// be passed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        void CopyFrom([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] FREngine.IBarcodeSymbol From);
    }
}
