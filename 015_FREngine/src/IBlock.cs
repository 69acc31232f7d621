/*
 * Declares the COM-imported base block interface. Move shifts a block by an offset, and the GetAs
 * methods each return the block as one specific block type. ICheckmarkBlock and ICheckmarkGroup
 * redeclare these same members, with identical dispatch ids, at the head of their own
 * declarations. The order here is therefore the layout they copy and must stay unchanged.
 */
namespace FREngine {
    using System.Runtime.InteropServices;
    
    [TypeLibTypeAttribute(((short)(4288)))]
    [GuidAttribute("10001003-0000-1056-976E-008048D53AE3")]
    [ComImportAttribute()]
    public partial interface IBlock {
        
        /// <summary>
        /// Both offsets are signed ints, so the signature allows negative deltas in either
        /// direction.
        /// </summary>
        [DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Move([InAttribute()] int deltaX, [InAttribute()] int deltaY);

        /// <summary>
        /// Each GetAs method returns its type as a COM interface pointer. What comes back for a
        /// block of a different type is decided by the COM object, so check the result before using
        /// it.
        /// </summary>
        [DispIdAttribute(20)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        TextBlock GetAsTextBlock();

        [DispIdAttribute(21)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        BarcodeBlock GetAsBarcodeBlock();

        [DispIdAttribute(22)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        RasterPictureBlock GetAsRasterPictureBlock();

        [DispIdAttribute(23)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        TableBlock GetAsTableBlock();

        [DispIdAttribute(24)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CheckmarkBlock GetAsCheckmarkBlock();

        [DispIdAttribute(25)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CheckmarkGroup GetAsCheckmarkGroup();

        [DispIdAttribute(26)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        SeparatorBlock GetAsSeparatorBlock();

        [DispIdAttribute(27)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        SeparatorGroup GetAsSeparatorGroup();

        /// <summary>
        /// Dispatch ids run without a gap from 20 to 28 across the nine GetAs methods, and a
        /// derived interface must repeat them with the same ids.
        /// </summary>
        [DispIdAttribute(28)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        VectorPictureBlock GetAsVectorPictureBlock();
    }
}
