/*
 * Declares the COM dual interface for a vector picture block that extends IBlock. It carries the
 * same Move and GetAs members, at the same DispIds, as ITextBlock. Each call crosses into the
 * native engine through the runtime callable wrapper. Because a ComImport interface's vtable
 * follows declaration order, these members must keep this order to line up with the native layout.
 */
namespace FREngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("100010B8-0000-1056-976E-008048D53AE3"), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IVectorPictureBlock : IBlock
    {
        /// <summary>
        /// Offsets the block by deltaX and deltaY in one call. DispId 10 matches the Move of the
        /// other block interfaces here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        void Move([In] int deltaX, [In] int deltaY);
        /// <summary>
        /// Each GetAs method returns this block as one concrete block type, as an interface pointer
        /// the runtime wraps. Unlike ITextBlock, there is no CopyFrom after them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(20)] [return: MarshalAs(UnmanagedType.Interface)]
        TextBlock GetAsTextBlock();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(21)] [return: MarshalAs(UnmanagedType.Interface)]
        BarcodeBlock GetAsBarcodeBlock();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(22)] [return: MarshalAs(UnmanagedType.Interface)]
        RasterPictureBlock GetAsRasterPictureBlock();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(23)] [return: MarshalAs(UnmanagedType.Interface)]
        TableBlock GetAsTableBlock();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(24)] [return: MarshalAs(UnmanagedType.Interface)]
        CheckmarkBlock GetAsCheckmarkBlock();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(25)] [return: MarshalAs(UnmanagedType.Interface)]
        CheckmarkGroup GetAsCheckmarkGroup();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1a)] [return: MarshalAs(UnmanagedType.Interface)]
        SeparatorBlock GetAsSeparatorBlock();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1b)] [return: MarshalAs(UnmanagedType.Interface)]
        SeparatorGroup GetAsSeparatorGroup();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1c)] [return: MarshalAs(UnmanagedType.Interface)]
        VectorPictureBlock GetAsVectorPictureBlock();
    }
}
