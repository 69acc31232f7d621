/*
 * Declares .NET wrappers for COM classes used for regions, layout blocks, running titles,
 * scanning, string lists and synthesis settings, together with the enums and flag constants their
 * calls take. Each class marked ComImport with a Guid is created through COM when constructed with
 * new. Its extern InternalCall methods have no managed body: the runtime forwards every call to
 * the native object, marshaling strings as BSTRs and interface arguments as COM pointers, and a
 * failing HRESULT surfaces as an exception. ClassInterfaceType.None means no class interface is
 * generated, so the objects are reached through the interfaces each class lists. ScanManagerClass
 * also names two event source interfaces in a null-separated, double-null-terminated string, which
 * the runtime uses to wire up the event interfaces the class implements. Enum values cross the
 * boundary as plain integers, so renumbering a member changes what the native side receives.
 */
namespace FREngine {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    /// <summary>
    /// Implements three interfaces, so one instance can be passed wherever
    /// IRegExpDictionaryDescription, RegExpDictionaryDescription or the more general
    /// IDictionaryDescription is expected.
    /// </summary>
    [ComImport, Guid("10002053-0000-1056-976E-008048D53AE3"), ClassInterface(ClassInterfaceType.None)]
    public class RegExpDictionaryDescriptionClass : IRegExpDictionaryDescription, RegExpDictionaryDescription, IDictionaryDescription {

        /// <summary>
        /// The string is sent as a BSTR under dispatch ID 32, the ID a late-bound caller uses to
        /// reach this member by number.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(32)]
        public virtual extern void SetText([In, MarshalAs(UnmanagedType.BStr)] string newValue);
    }

    /// <summary>
    /// Describes an area as rectangles. Callers build it with AddRect or MakeEmpty, read edges back
    /// by index, and can persist it to a file or to memory.
    /// </summary>
    [ComImport]
    [Guid("10002023-0000-1056-976E-008048D53AE3")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RegionClass : IRegion, Region {
        /// <summary>
        /// Edges are passed as four separate ints in the order Left, Top, Right, Bottom, not as a
        /// width and height.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void AddRect([In()] int Left, [In()] int Top, [In()] int Right, [In()] int Bottom);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void MakeEmpty();

        /// <summary>
        /// SpecialName marks this as the getter of an indexed property, so interface callers see it
        /// as Top with an Index argument rather than as an ordinary method; the Right and Bottom
        /// getters below follow the same pattern.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(6)]
        public virtual extern int get_Top([In()] int Index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(7)]
        public virtual extern int get_Right([In()] int Index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(8)]
        public virtual extern int get_Bottom([In()] int Index);

        /// <summary>
        /// The source is marshaled as a COM interface pointer, so any object implementing Region
        /// can be passed, not only a RegionClass instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern void CopyFrom([In(), MarshalAs(UnmanagedType.Interface)] Region From);

        /// <summary>
        /// The path is marshaled as a BSTR; LoadFromFile below takes a path in the same form.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern void SaveToFile([In(), MarshalAs(UnmanagedType.BStr)] string Path);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void LoadFromFile([In(), MarshalAs(UnmanagedType.BStr)] string Path);

        /// <summary>
        /// The result comes back as a plain int rather than a pointer-sized type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern int SaveToMemory();

        /// <summary>
        /// The parameter named HGlobal is declared as a 32-bit int, matching the int that
        /// SaveToMemory returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern void LoadFromMemory([In()] int HGlobal);
    }

    /// <summary>
    /// Holds flag constants as const ints rather than an enum; being abstract, the class cannot be
    /// instantiated. RGR_Invert is bit 0, so it can be ORed with other int flags.
    /// </summary>
    public abstract class RemoveGarbageRegionFlags {
        public const int RGR_Invert = 1;
    }

    /// <summary>
    /// The integer default of this enum is 0, which is RT_NoRotation, not RT_UnknownRotation; an
    /// uninitialized field therefore reads as no rotation.
    /// </summary>
    public enum RotationTypeEnum {
        
        /// <summary>
        /// The only negative member, so a check such as value &gt;= 0 separates known rotations
        /// from this one.
        /// </summary>
        RT_UnknownRotation = -1,
        
        RT_NoRotation = 0,
        
        RT_Clockwise = 1,
        
        RT_Counterclockwise = 2,
        
        RT_Upsidedown = 3,
    }

    /// <summary>
    /// RTM_WriteAsNative is 0, so it is what an unset field of this type holds.
    /// </summary>
    public enum RunningTitleModeEnum {
        RTM_WriteAsNative = 0,
        RTM_WriteAsText = 1,
        RTM_DontWrite = 2,
    }

    /// <summary>
    /// Exposes its series by index through Item and adds new ones through
    /// CreateRunningTitlesSeries; the two Delete methods clear either every series or only the
    /// empty ones.
    /// </summary>
    [ComImport]
    [Guid("1000209E-0000-1056-976E-008048D53AE3")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RunningTitleSeriesArrayClass : IRunningTitleSeriesArray, RunningTitleSeriesArray {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(2)]
        public virtual extern RunningTitleSeries Item([In()] int Index);


        /// <summary>
        /// Takes no arguments and returns the new series through the RunningTitleSeries interface,
        /// marshaled back from a COM pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(4)]
        public virtual extern RunningTitleSeries CreateRunningTitlesSeries();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void DeleteAll();

        /// <summary>
        /// Differs from DeleteAll in removing only series that count as empty; which ones qualify
        /// is decided on the native side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void DeleteEmptySeries();
    }

    /// <summary>
    /// Creates header and footer texts in three variants each (plain, odd pages, even pages) and
    /// keeps a set of pages that AddPage and DeletePage change and get_Page reads.
    /// </summary>
    [ComImport]
    [Guid("10002098-0000-1056-976E-008048D53AE3")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RunningTitleSeriesClass : IRunningTitleSeries, RunningTitleSeries {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(5)]
        public virtual extern RunningTitleSeriesText CreateHeader();

        /// <summary>
        /// The odd and even variants have their own dispatch IDs (6 and 8 for headers, 11 and 13
        /// for footers), so each is reached as a separate member by late-bound callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(6)]
        public virtual extern RunningTitleSeriesText CreateHeaderOnOdd();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(8)]
        public virtual extern RunningTitleSeriesText CreateHeaderOnEven();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(10)]
        public virtual extern RunningTitleSeriesText CreateFooter();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(11)]
        public virtual extern RunningTitleSeriesText CreateFooterOnOdd();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(13)]
        public virtual extern RunningTitleSeriesText CreateFooterOnEven();

        /// <summary>
        /// An indexed property getter keyed by PageIndex, returning the page through the FRPage
        /// interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(16)]
        public virtual extern FRPage get_Page([In()] int PageIndex);

        /// <summary>
        /// The page is passed as an interface pointer; DeletePage takes the same kind of reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        public virtual extern void AddPage([In(), MarshalAs(UnmanagedType.Interface)] FRPage Page);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        public virtual extern void DeletePage([In(), MarshalAs(UnmanagedType.Interface)] FRPage Page);
    }

    /// <summary>
    /// SBC_Fine is 0, so it is what an unset field of this type holds.
    /// </summary>
    public enum ScanBrightnessControlEnum {
        SBC_Fine = 0,
        SBC_Scanner = 1,
        SBC_Manual = 2,
    }


    [ComImport]
    [Guid("1000203C-0000-1056-976E-008048D53AE3")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("FREngine.DIScanManagerEvents\0" +
    "FREngine.IScanManagerEvents\0\0")]
    public partial class ScanManagerClass : IScanManager, ScanManager, DIScanManagerEvents_Event, IScanManagerEvents_Event {

        /// <summary>
        /// Takes the source and destination folder as BSTRs plus a flag for multi-page scanning,
        /// and returns a StringsCollection, which is read entry by entry through Item.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(3)]
        public virtual extern StringsCollection Scan([In(), MarshalAs(UnmanagedType.BStr)] string ScanSource, [In(), MarshalAs(UnmanagedType.BStr)] string DestinationFolder, [In()] bool ScanMultiplePages);
    }

    /// <summary>
    /// SOIT_None is 0, so an unset field of this type holds no interface type.
    /// </summary>
    public enum ScanOptionsInterfaceTypeEnum {
        SOIT_None = 0,
        SOIT_Twain = 1,
        SOIT_Fine = 2,
    }

    /// <summary>
    /// Each value is the angle divided by 90; for example SPRA_Rotation270 is 270 / 90 = 3.
    /// </summary>
    public enum ScanPageRotationAngleEnum {
        SPRA_Rotation0 = 0,
        SPRA_Rotation90 = 1,
        SPRA_Rotation180 = 2,
        SPRA_Rotation270 = 3,
    }

    /// <summary>
    /// Named sizes run without gaps from 0 to 41.
    /// </summary>
    public enum ScanPaperSizeEnum {
        SPS_None = 0,
        SPS_Tabloid = 1,
        SPS_Fanfold = 2,
        SPS_Legal = 3,
        SPS_Folio = 4,
        SPS_Letter = 5,
        SPS_Slide = 6,
        SPS_Executive = 7,
        SPS_Statement = 8,
        SPS_GermanLegalFanfold = 9,
        SPS_GermanFanfold = 10,
        SPS_A0 = 11,
        SPS_A1 = 12,
        SPS_A2 = 13,
        SPS_A3 = 14,
        SPS_A4 = 15,
        SPS_A5 = 16,
        SPS_B1_ISO = 17,
        SPS_B2_ISO = 18,
        SPS_B3_ISO = 19,
        SPS_B4_ISO = 20,
        SPS_B5_ISO = 21,
        SPS_B6_ISO = 22,
        SPS_B4_JIS = 23,
        SPS_B5_JIS = 24,
        SPS_B6_JIS = 25,
        SPS_C3 = 26,
        SPS_C4 = 27,
        SPS_C5 = 28,
        SPS_C6 = 29,
        SPS_RA2 = 30,
        SPS_RA3 = 31,
        SPS_RA4 = 32,
        SPS_QUARTO = 33,
        SPS_DL = 34,
        SPS_Envelope14 = 35,
        SPS_Envelope12 = 36,
        SPS_Envelope11 = 37,
        SPS_Envelope10 = 38,
        SPS_Envelope9 = 39,
        SPS_EnvelopeCheck = 40,
        SPS_EnvelopeMonarch = 41,
        
        /// <summary>
        /// Sits far outside the 0–41 run, at 65535, the largest 16-bit unsigned value; casting an
        /// int such as 42 yields a value with no name in this enum.
        /// </summary>
        SPS_Custom = 65535,
    }

    /// <summary>
    /// SPM_BlackAndWhite is 0, so it is what an unset field of this type holds.
    /// </summary>
    public enum ScanPictureModeEnum {
        SPM_BlackAndWhite = 0,
        SPM_Grayscale = 1,
        SPM_Color = 2,
    }

    /// <summary>
    /// Wraps a single separator block. Besides moving and copying, it offers a GetAs method for
    /// each block kind, and SeparatorGroupClass repeats them with the same dispatch IDs 20 to 28.
    /// </summary>
    [ComImport]
    [Guid("1000201C-0000-1056-976E-008048D53AE3")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SeparatorBlockClass : ISeparatorBlock, SeparatorBlock {
        /// <summary>
        /// Takes offsets, not target coordinates, so a call with (5, -3) shifts the block by those
        /// amounts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern void Move([In()] int deltaX, [In()] int deltaY);

        /// <summary>
        /// Each GetAs method returns a COM interface pointer for one block kind; only
        /// GetAsSeparatorBlock names this class's own kind.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(20)]
        public virtual extern TextBlock GetAsTextBlock();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(21)]
        public virtual extern BarcodeBlock GetAsBarcodeBlock();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(22)]
        public virtual extern RasterPictureBlock GetAsRasterPictureBlock();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(23)]
        public virtual extern TableBlock GetAsTableBlock();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(24)]
        public virtual extern CheckmarkBlock GetAsCheckmarkBlock();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(25)]
        public virtual extern CheckmarkGroup GetAsCheckmarkGroup();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(26)]
        public virtual extern SeparatorBlock GetAsSeparatorBlock();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(27)]
        public virtual extern SeparatorGroup GetAsSeparatorGroup();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(28)]
        public virtual extern VectorPictureBlock GetAsVectorPictureBlock();

        /// <summary>
        /// The source is typed as SeparatorBlock, so only another separator block can be passed
        /// here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(57)]
        public virtual extern void CopyFrom([In(), MarshalAs(UnmanagedType.Interface)] SeparatorBlock From);
    }

    [ComImport]
    [Guid("1000201B-0000-1056-976E-008048D53AE3")]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class SeparatorGroupClass : ISeparatorGroup, SeparatorGroup {
        /// <summary>
        /// Same dispatch ID 10 and offset semantics as SeparatorBlockClass.Move.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern void Move([In()] int deltaX, [In()] int deltaY);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(20)]
        public virtual extern TextBlock GetAsTextBlock();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(21)]
        public virtual extern BarcodeBlock GetAsBarcodeBlock();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(22)]
        public virtual extern RasterPictureBlock GetAsRasterPictureBlock();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(23)]
        public virtual extern TableBlock GetAsTableBlock();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(24)]
        public virtual extern CheckmarkBlock GetAsCheckmarkBlock();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(25)]
        public virtual extern CheckmarkGroup GetAsCheckmarkGroup();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(26)]
        public virtual extern SeparatorBlock GetAsSeparatorBlock();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(27)]
        public virtual extern SeparatorGroup GetAsSeparatorGroup();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(28)]
        public virtual extern VectorPictureBlock GetAsVectorPictureBlock();

        /// <summary>
        /// Dispatch ID 0 is the COM default member, so a late-bound caller that indexes the group
        /// object directly reaches this getter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0)]
        public virtual extern SeparatorBlock get_Element([In()] int Index);


        /// <summary>
        /// Reads an element by index like get_Element, but under its own dispatch ID 51, so it is
        /// not the default member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(51)]
        public virtual extern SeparatorBlock Item([In()] int Index);

        /// <summary>
        /// Index comes first and the region second; BlockRegion is optional with a default of null,
        /// which is marshaled as a null interface pointer when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(52)]
        public virtual extern SeparatorBlock InsertSeparator([In()] int Index, [Optional(), DefaultParameterValue(null), In(), MarshalAs(UnmanagedType.Interface)] Region BlockRegion);

        /// <summary>
        /// Same optional null region as InsertSeparator, but without an index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(53)]
        public virtual extern SeparatorBlock AddSeparator([Optional(), DefaultParameterValue(null), In(), MarshalAs(UnmanagedType.Interface)] Region BlockRegion);

        /// <summary>
        /// Index carries no In attribute here, but as a value-type int it is still passed in by
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(54)]
        public virtual extern void Remove(int Index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(55)]
        public virtual extern void RemoveAll();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(56)]
        public virtual extern void CopyFrom([In(), MarshalAs(UnmanagedType.Interface)] SeparatorGroup From);
    }

    /// <summary>
    /// ST_Unknown is 0, so a separator type that was never set reads as unknown.
    /// </summary>
    public enum SeparatorTypeEnum {
        ST_Unknown = 0,
        ST_Solid = 1,
        ST_Dotted = 2,
    }

    /// <summary>
    /// SCM_Unknown is 0, so an unset mode reads as unknown rather than as SCM_Never.
    /// </summary>
    public enum SkewCorrectionModeEnum {
        SCM_Unknown = 0,
        SCM_AccordingToPage = 1,
        SCM_Always = 2,
        SCM_Never = 3,
    }

    /// <summary>
    /// SEA_None is 0, so an unset alignment reads as none.
    /// </summary>
    public enum StreamElementAlignmentEnum {
        SEA_None = 0,
        SEA_Left = 1,
        SEA_Center = 2,
        SEA_Right = 3,
        SEA_Justify = 4,
    }

    /// <summary>
    /// Shares the ST_ prefix with SeparatorTypeEnum; the members do not clash because C# qualifies
    /// each by its enum name.
    /// </summary>
    public enum StreamTypeEnum {
        ST_MainText = 0,
        ST_Incut = 1,
        ST_Footnote = 2,
        ST_Artefact = 3,
    }

    [ComImport]
    [Guid("10002035-0000-1056-976E-008048D53AE3")]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class StringsCollectionClass : IStringsCollection, StringsCollection {
        /// <summary>
        /// Returns the entry as a BSTR converted to a .NET string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(3)]
        public virtual extern string Item([In()] int Index);

        /// <summary>
        /// The value comes before the index here, unlike SeparatorGroupClass.InsertSeparator, which
        /// takes the index first.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void Insert([In(), MarshalAs(UnmanagedType.BStr)] string Value, [In()] int Index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void Add([In(), MarshalAs(UnmanagedType.BStr)] string Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void Remove([In()] int Index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern void RemoveAll();

        /// <summary>
        /// The source is accepted as any StringsCollection interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void CopyFrom([In(), MarshalAs(UnmanagedType.Interface)] StringsCollection From);
    }

    /// <summary>
    /// Every member is a distinct power of two, so members combine with bitwise OR. Text attributes
    /// use bits 0–4, and font and color parameters start at bit 16. For example, SF_Bold |
    /// SF_FontSize = 1 + 65536 = 65537; because the enum has no Flags attribute, ToString on that
    /// value returns the number.
    /// </summary>
    public enum StyleParamsEnum {
        SF_Bold = 1,
        SF_Italic = 2,
        SF_Underlined = 4,
        SF_Strikeout = 8,
        SF_SmallCaps = 16,
        /// <summary>
        /// 65536 is 2^16, so the size and font parameters sit above bits 0–15 and never overlap the
        /// text attribute bits.
        /// </summary>
        SF_FontSize = 65536,
        SF_FontName = 131072,
        SF_Scaling = 262144,
        SF_Spacing = 524288,
        SF_Color = 1048576,
        SF_BackgroundColor = 2097152,
        SF_BaseLineRise = 4194304,
    }

    /// <summary>
    /// Holds synthesis settings that can be copied from another instance or persisted to a file or
    /// to memory, plus a list of font names that Add appends to, Clean empties, and Get reads by
    /// number.
    /// </summary>
    [ComImport]
    [Guid("10002075-0000-1056-976E-008048D53AE3")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SynthesisParamsForDocumentClass : ISynthesisParamsForDocument, SynthesisParamsForDocument {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void CopyFrom([In(), MarshalAs(UnmanagedType.Interface)] SynthesisParamsForDocument From);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void SaveToFile([In(), MarshalAs(UnmanagedType.BStr)] string Path);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void LoadFromFile([In(), MarshalAs(UnmanagedType.BStr)] string Path);

        /// <summary>
        /// Returns a plain int, matching the int taken by LoadFromMemory below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern int SaveToMemory();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void LoadFromMemory([In()] int HGlobal);

        /// <summary>
        /// FontNumber has no In attribute but, as an int, is passed by value; the name returns as a
        /// BSTR converted to a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(12)]
        public virtual extern string GetRecognizedTextFontName(int FontNumber);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern void AddRecognizedTextFontName([In(), MarshalAs(UnmanagedType.BStr)] string Value);

        /// <summary>
        /// Takes no arguments and acts on the same font name list that AddRecognizedTextFontName
        /// appends to.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern void CleanRecognizedTextFontNames();
    }
}
