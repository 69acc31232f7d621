/*
 * Binds managed types to the engine's COM classes. Each ComImport class carries its class id in
 * the Guid attribute, so constructing one asks COM to create that object. Every extern method
 * marked InternalCall has no managed body, and the runtime routes the call to the COM object's
 * interface. The classes fall into three groups: parameter sets that copy, save and load their
 * state; collections that index, add and remove items; and layout objects such as table and text
 * blocks. The enums carry the integer codes passed across the same boundary.
 */
namespace FREngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterface(None) stops the runtime from generating a class interface. Callers therefore
    /// reach these members through ISynthesisParamsForPage or the SynthesisParamsForPage interface
    /// it also implements.
    /// </summary>
    [Guid("10002074-0000-1056-976E-008048D53AE3"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class SynthesisParamsForPageClass : ISynthesisParamsForPage, SynthesisParamsForPage
    {
        /// <summary>
        /// The source object crosses as a COM interface pointer. The DispId values are the dispatch
        /// ids that late-bound IDispatch callers use, so they must stay equal to the ids the COM
        /// type exposes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] SynthesisParamsForPage From);
        /// <summary>
        /// Path is marshalled as a BSTR, so the managed string crosses as a length-prefixed COM
        /// string rather than a raw character pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        /// <summary>
        /// Returns a 32-bit int, the same type LoadFromMemory below takes as HGlobal.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern int SaveToMemory();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        public virtual extern void LoadFromMemory([In] int HGlobal);
    }
    /// <summary>
    /// No member has an explicit value, so numbering starts at zero in declaration order. TEF_TXT
    /// is 0 and TEF_CSVTablesOnly is 2. Inserting or reordering members changes the integers the
    /// COM side receives.
    /// </summary>
    public enum TXTExportFormatEnum
    {
        TEF_TXT,
        TEF_CSVFullLayout,
        TEF_CSVTablesOnly
    }

    /// <summary>
    /// Implicit numbering gives TLT_None 0 and TLT_Underline 4. A default-initialised field of this
    /// type therefore holds TLT_None.
    /// </summary>
    public enum TabLeaderTypeEnum
    {
        TLT_None,
        TLT_Dots,
        TLT_MiddleDots,
        TLT_Hyphens,
        TLT_Underline
    }

    /// <summary>
    /// Exposes only CopyFrom, at DispId 5. The same id appears on CopyFrom in the tables' analysis
    /// parameters, because dispatch ids only need to be unique within one interface.
    /// </summary>
    [Guid("10002034-0000-1056-976E-008048D53AE3"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class TabPositionClass : ITabPosition, TabPosition
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] TabPosition From);
    }

    /// <summary>
    /// Wraps a COM collection whose elements are TabPosition interface objects. Item reads by
    /// index, Add appends a passed-in object, and Remove and RemoveAll delete entries.
    /// </summary>
    [Guid("10002054-0000-1056-976E-008048D53AE3"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class TabPositionsClass : ITabPositions, TabPositions
    {
        /// <summary>
        /// The element comes back as an interface pointer that the runtime wraps in a runtime
        /// callable wrapper. Each call can therefore hand out a wrapper for the same underlying
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TabPosition Item([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern void Add([In, MarshalAs(UnmanagedType.Interface)] TabPosition Value);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern void Remove([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        public virtual extern void RemoveAll();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        public virtual extern void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] TabPositions From);
        /// <summary>
        /// Returns a TabPosition, the same interface type that Add and CopyFrom take.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TabPosition CreateTabPosition();
    }

    /// <summary>
    /// Carries the same copy, file and memory members as the synthesis parameters, at DispIds 5 to
    /// 9 instead of 2 to 6.
    /// </summary>
    [Guid("1000201E-0000-1056-976E-008048D53AE3"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class TableAnalysisParamsClass : ITableAnalysisParams, TableAnalysisParams
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] TableAnalysisParams From);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        public virtual extern void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        public virtual extern void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        public virtual extern int SaveToMemory();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        public virtual extern void LoadFromMemory([In] int HGlobal);
    }

    [Guid("10002008-0000-1056-976E-008048D53AE3"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public partial class TableBlockClass : ITableBlock, TableBlock
    {
        /// <summary>
        /// Both offsets are plain ints passed by value; the method returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        public virtual extern void Move([In] int deltaX, [In] int deltaY);
        /// <summary>
        /// GetAsTextBlock uses DispId 20. The following conversions use 0x15 to 0x1c, that is 21 to
        /// 28, giving nine consecutive ids for the nine target block types.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TextBlock GetAsTextBlock();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BarcodeBlock GetAsBarcodeBlock();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RasterPictureBlock GetAsRasterPictureBlock();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TableBlock GetAsTableBlock();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CheckmarkBlock GetAsCheckmarkBlock();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x19)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CheckmarkGroup GetAsCheckmarkGroup();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1a)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SeparatorBlock GetAsSeparatorBlock();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1b)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SeparatorGroup GetAsSeparatorGroup();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1c)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern VectorPictureBlock GetAsVectorPictureBlock();
        /// <summary>
        /// Both separator lists are passed as LongsCollection interface pointers, horizontal first
        /// and then vertical.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(50)]
        public virtual extern void InitializeGrid([In, MarshalAs(UnmanagedType.Interface)] LongsCollection horzSeparators, [In, MarshalAs(UnmanagedType.Interface)] LongsCollection vertSeparators);
        /// <summary>
        /// baseX and baseY are out parameters. The caller supplies variables that need no initial
        /// value, and they receive what the COM method writes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x37)]
        public virtual extern void FindBaseCellFromPoint([In] int x, [In] int y, out int baseX, out int baseY);
    }

    [Guid("1000200C-0000-1056-976E-008048D53AE3"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public partial class TableCellClass : ITableCell, TableCell
    {
        /// <summary>
        /// ComAliasName records the type-library name FREngine.BlockTypeEnum, while the value
        /// itself crosses as the enum's integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        public virtual extern void ChangeBlockType([In, ComAliasName("FREngine.BlockTypeEnum")] BlockTypeEnum Value);
    }

    /// <summary>
    /// Implicit numbering gives TCVA_Top 0, TCVA_Center 1 and TCVA_Bottom 2.
    /// </summary>
    public enum TableCellVertAlignmentEnum
    {
        TCVA_Top,
        TCVA_Center,
        TCVA_Bottom
    }

    [Guid("1000200B-0000-1056-976E-008048D53AE3"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public partial class TableCellsClass : ITableCells, TableCells
    {
        /// <summary>
        /// The return type is written as FREngine.TableCell, so it names the interface declared in
        /// this namespace.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FREngine.TableCell Item([In] int Index);
        /// <summary>
        /// Merge and Split take the same four ints in the order Left, Top, Right, Bottom. A call
        /// must keep that argument order because all four share one type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern void Merge([In] int Left, [In] int Top, [In] int Right, [In] int Bottom);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern void Split([In] int Left, [In] int Top, [In] int Right, [In] int Bottom);
        /// <summary>
        /// Takes a point as x and y and returns an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        public virtual extern int FindCellIndex([In] int x, [In] int y);
    }

    [Guid("1000200A-0000-1056-976E-008048D53AE3"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class TableSeparatorClass : ITableSeparator, TableSeparator
    {
        /// <summary>
        /// Count has the default value 1, so a C# call that omits it sends 1 across COM.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern void SetType([In] int Coord, [In, ComAliasName("FREngine.TableSeparatorTypeEnum")] TableSeparatorTypeEnum NewType, [In] int Count = 1);
    }

    /// <summary>
    /// Implicit numbering runs from TST_Absent 0 to TST_Multiple 4. SetType receives these integers
    /// through its NewType argument.
    /// </summary>
    public enum TableSeparatorTypeEnum
    {
        TST_Absent,
        TST_Unknown,
        TST_Invisible,
        TST_Explicit,
        TST_Multiple
    }

    /// <summary>
    /// Item reads a separator by index, Add takes a position and returns an int, and Remove takes
    /// an index.
    /// </summary>
    [Guid("10002009-0000-1056-976E-008048D53AE3"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class TableSeparatorsClass : ITableSeparators, TableSeparators
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FREngine.TableSeparator Item([In] int Index);
        /// <summary>
        /// The argument is named Position and the result is an int, while Remove below takes an int
        /// named Index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern int Add([In] int Position);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern void Remove([In] int Index);
    }

    [Guid("10002004-0000-1056-976E-008048D53AE3"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public partial class TextBlockClass : ITextBlock, TextBlock, IBlock
    {
        /// <summary>
        /// The public members below serve calls made through the class or through ITextBlock and
        /// TextBlock.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        public virtual extern void Move([In] int deltaX, [In] int deltaY);
        /// <summary>
        /// The nine GetAs conversions repeat the table block's ids, 20 and then 0x15 to 0x1c (21 to
        /// 28).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TextBlock GetAsTextBlock();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BarcodeBlock GetAsBarcodeBlock();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RasterPictureBlock GetAsRasterPictureBlock();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TableBlock GetAsTableBlock();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CheckmarkBlock GetAsCheckmarkBlock();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x19)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CheckmarkGroup GetAsCheckmarkGroup();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1a)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SeparatorBlock GetAsSeparatorBlock();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1b)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SeparatorGroup GetAsSeparatorGroup();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1c)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern VectorPictureBlock GetAsVectorPictureBlock();
        /// <summary>
        /// DispId 0x39 is 57, above the conversion ids, and the source crosses as a TextBlock
        /// interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x39)]
        public virtual extern void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] TextBlock From);
        /// <summary>
        /// These explicit IBlock members carry no DispId. C# resolves to them only when the call is
        /// made through an IBlock reference, so a change to the public members above does not reach
        /// callers that hold IBlock.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IBlock.Move([In] int deltaX, [In] int deltaY);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern TextBlock IBlock.GetAsTextBlock();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern BarcodeBlock IBlock.GetAsBarcodeBlock();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern RasterPictureBlock IBlock.GetAsRasterPictureBlock();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern TableBlock IBlock.GetAsTableBlock();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern CheckmarkBlock IBlock.GetAsCheckmarkBlock();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern CheckmarkGroup IBlock.GetAsCheckmarkGroup();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern SeparatorBlock IBlock.GetAsSeparatorBlock();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern SeparatorGroup IBlock.GetAsSeparatorGroup();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern VectorPictureBlock IBlock.GetAsVectorPictureBlock();
    }

    /// <summary>
    /// Implicit numbering gives TC_Unknown 0 and TC_Listing 4.
    /// </summary>
    public enum TextCategoryEnum
    {
        TC_Unknown,
        TC_NaturalText,
        TC_TableCells,
        TC_FormFields,
        TC_Listing
    }

    [Guid("10002012-0000-1056-976E-008048D53AE3"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public partial class TextClass : IText, Text
    {
        /// <summary>
        /// Takes no arguments and returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        public virtual extern void AppendEmptyParagraph();
        /// <summary>
        /// The range is two paragraph and position pairs, start first and then end. GetRange takes
        /// the same four ints in the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        public virtual extern void Remove([In] int FromParagraph, [In] int FromPos, [In] int ToParagraph, [In] int ToPos);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        public virtual extern void RemoveAll();
        /// <summary>
        /// Returns the range as a Text interface object, the same interface this class implements.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Text GetRange([In] int FromParagraph, [In] int FromPos, [In] int ToParagraph, [In] int ToPos);
    }

    /// <summary>
    /// Implicit numbering gives TET_Simple 0, TET_UTF8 1, TET_UTF16 2 and TET_Auto 3.
    /// </summary>
    public enum TextEncodingTypeEnum
    {
        TET_Simple,
        TET_UTF8,
        TET_UTF16,
        TET_Auto
    }

    /// <summary>
    /// Carries the copy, file and memory members at DispIds 13 to 17, with 0x10 and 0x11 being 16
    /// and 17.
    /// </summary>
    [Guid("1000202B-0000-1056-976E-008048D53AE3"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class TextExportParamsClass : ITextExportParams, TextExportParams
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        public virtual extern void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] TextExportParams From);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        public virtual extern void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        public virtual extern void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)]
        public virtual extern int SaveToMemory();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)]
        public virtual extern void LoadFromMemory([In] int HGlobal);
    }

    /// <summary>
    /// The attributes are listed in another order than on the other classes; C# attribute order has
    /// no effect.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("1000200D-0000-1056-976E-008048D53AE3")]
    public class TextLanguageClass : ITextLanguage, TextLanguage
    {
        /// <summary>
        /// SpecialName and the DispId 10 shared with the setter below make this getter and setter
        /// one COM property indexed by a string Name. UnmanagedType.Struct marshals the object as a
        /// VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(10)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_UserProperty([In, MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// The value crosses as a VARIANT, like the getter's result, under the same dispatch id.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(10)]
        public virtual extern void set_UserProperty([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object Result);
        /// <summary>
        /// The copy, file and memory members follow at DispIds 11 to 15, directly after the
        /// property's id 10.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        public virtual extern void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] TextLanguage From);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        public virtual extern void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        public virtual extern void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        /// <summary>
        /// Returns an int, the type LoadFromMemory takes as HGlobal.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        public virtual extern int SaveToMemory();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        public virtual extern void LoadFromMemory([In] int HGlobal);
    }
}
