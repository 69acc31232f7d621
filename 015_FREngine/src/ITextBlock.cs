/*
 * Declares the managed side of a COM dual interface for a text block that extends IBlock. No
 * member has a managed body: the runtime callable wrapper forwards each call to the native engine
 * object. For a ComImport interface, declaration order sets the vtable slot each method binds to,
 * and the DispId attributes set the numbers that late-bound IDispatch callers use. Reordering
 * members or changing ids would therefore send calls to the wrong native method.
 */
namespace FREngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("10001004-0000-1056-976E-008048D53AE3"), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public partial interface ITextBlock : IBlock
    {
        /// <summary>
        /// Moves the block by deltaX and deltaY. Both are passed by value as 32-bit ints, and [In]
        /// marks them as input only.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        void Move([In] int deltaX, [In] int deltaY);
        /// <summary>
        /// The GetAs methods, DispIds 20 through 28 (0x1a to 0x1c are 26 to 28), each return this
        /// block as one concrete block type. The result comes back as a COM interface pointer,
        /// which the runtime wraps in the named managed type.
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
        /// <summary>
        /// CopyFrom takes another TextBlock as an interface pointer and sits at DispId 0x39, apart
        /// from the GetAs range.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x39)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] TextBlock From);
    }
}
