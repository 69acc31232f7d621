/*
 * Wraps an engine checkmark block as a COM-imported class whose extern methods hold no managed
 * code. The runtime forwards each call to the COM object and returns interface-typed results as
 * runtime-callable wrappers. The GetAs methods give the same block under another block interface.
 * Move, SetRect and CopyFrom act on its placement or contents. The dispatch IDs of its GetAs
 * methods and of Move match those in CheckmarkGroupClass, so late-bound callers use the same IDs
 * for both classes.
 */
namespace FREngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("10002049-0000-1056-976E-008048D53AE3"), ClassInterface(ClassInterfaceType.None), ComImport]
    public partial class CheckmarkBlockClass : CheckmarkBlock, ICheckmarkBlock
    {
        /// <summary>
        /// Each GetAs method is a plain forwarded call. Whether a given conversion yields a usable
        /// object for a checkmark block is decided by the engine, not by this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x15)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BarcodeBlock GetAsBarcodeBlock();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x18)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CheckmarkBlock GetAsCheckmarkBlock();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x19)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CheckmarkGroup GetAsCheckmarkGroup();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x16)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RasterPictureBlock GetAsRasterPictureBlock();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1a)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SeparatorBlock GetAsSeparatorBlock();
        [DispId(0x1b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SeparatorGroup GetAsSeparatorGroup();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x17)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TableBlock GetAsTableBlock();
        [return: MarshalAs(UnmanagedType.Interface)][DispId(0x14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern TextBlock GetAsTextBlock();
        [DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern VectorPictureBlock GetAsVectorPictureBlock();
        /// <summary>
        /// The two values are offsets, not an absolute position, and are passed through unchanged.
        /// For example, Move(5, -3) sends 5 and -3.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Move([In] int deltaX, [In] int deltaY);
        /// <summary>
        /// The four edges go across as separate ints in Left, Top, Right, Bottom order, so swapping
        /// arguments changes which edge each value sets. This SetRect uses a different dispatch ID
        /// from the one in CharParamsClass.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x38)]
        public virtual extern void SetRect([In] int Left, [In] int Top, [In] int Right, [In] int Bottom);
        /// <summary>
        /// From is passed as an interface pointer to another checkmark block, and the copying is
        /// done inside the engine.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x39)]
        public virtual extern void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] CheckmarkBlock From);
    }
}
