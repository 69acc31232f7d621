/*
 * Declares the COM dual interface for editing a table grid through the native engine. Cells are
 * created from a rectangle or found by a point. The grid is shaped by horizontal and vertical
 * separators: a separator line's position is addressed by a single row or column index, while its
 * type and width are set and read per segment through a column and row pair. All calls are
 * forwarded through the runtime callable wrapper, and member order fixes the vtable layout.
 */
namespace FREngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("100010B0-0000-1056-976E-008048D53AE3"), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface ITextTable
    {
        /// <summary>
        /// CreateCell takes an FRRectangle marshaled as an interface pointer and returns the new
        /// cell as a textTableCell wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)] [return: MarshalAs(UnmanagedType.Interface)]
        textTableCell CreateCell([In, MarshalAs(UnmanagedType.Interface)] FRRectangle Position);
        /// <summary>
        /// GetCellIndexByPos and GetCellByPos both take an x, y point. The index form returns a
        /// plain int, and the other returns the cell object itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        int GetCellIndexByPos([In] int x, [In] int y);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)] [return: MarshalAs(UnmanagedType.Interface)]
        textTableCell GetCellByPos([In] int x, [In] int y);
        /// <summary>
        /// SetVSeparator and SetHSeparator set both the type and the width of one separator
        /// segment, chosen by column and row, in a single call. ComAliasName ties the
        /// TextTableSeparatorTypeEnum argument to the type library's enum.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        void SetVSeparator([In] int column, [In] int row, [In, ComAliasName("FREngine.TextTableSeparatorTypeEnum")] TextTableSeparatorTypeEnum Type, [In] int SeparatorWidth);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)]
        void SetHSeparator([In] int column, [In] int row, [In, ComAliasName("FREngine.TextTableSeparatorTypeEnum")] TextTableSeparatorTypeEnum Type, [In] int SeparatorWidth);
        /// <summary>
        /// The get_ prefix with index arguments is how indexed COM properties appear in C#, which
        /// cannot declare named indexed properties. Each reader returns one of the values the
        /// matching setter writes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)] [return: ComAliasName("FREngine.TextTableSeparatorTypeEnum")]
        TextTableSeparatorTypeEnum get_VSeparatorType([In] int column, [In] int row);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
        int get_VSeparatorWidth([In] int column, [In] int row);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10)] [return: ComAliasName("FREngine.TextTableSeparatorTypeEnum")]
        TextTableSeparatorTypeEnum get_HSeparatorType([In] int column, [In] int row);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x11)]
        int get_HSeparatorWidth([In] int column, [In] int row);
        /// <summary>
        /// Positions are keyed by one row or column index and returned as an int. SetHSeparatorPos
        /// and SetVSeparatorPos write them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12)]
        int get_HSeparatorPos([In] int row);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x13)]
        int get_VSeparatorPos([In] int column);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x15)]
        void SetHSeparatorPos([In] int row, [In] int pos);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x16)]
        void SetVSeparatorPos([In] int column, [In] int pos);
        /// <summary>
        /// The insert methods take an index and a position and add a separator line to the grid.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x17)]
        void InsertHSeparator([In] int row, [In] int pos);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x18)]
        void InsertVSeparator([In] int column, [In] int pos);
        /// <summary>
        /// The delete methods return the bool reported by the native object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x19)]
        bool DeleteHSeparator([In] int row);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1a)]
        bool DeleteVSeparator([In] int row);
        /// <summary>
        /// This DeleteCaptions uses DispId 0x1c while the ITextPicture member of the same name uses
        /// 6, because dispatch ids are scoped to each interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1c)]
        void DeleteCaptions();
    }
}
