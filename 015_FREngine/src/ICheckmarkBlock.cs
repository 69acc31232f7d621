/*
 * Declares the COM-imported checkmark block, which extends IBlock. A managed COM-imported
 * interface does not inherit its base interface's slots. Every IBlock member is therefore
 * redeclared here with new, with the same dispatch ids and in the same order, ahead of the
 * checkmark-only members. SetRect and CopyFrom follow at dispatch ids 56 and 57. Reordering or
 * inserting members above them would shift the slots the runtime calls.
 */
namespace FREngine {
    using System.Runtime.InteropServices;
    
    [ComImportAttribute()]
    [TypeLibTypeAttribute(((short)(4288)))]
    [GuidAttribute("10001056-0000-1056-976E-008048D53AE3")]
    public interface ICheckmarkBlock : IBlock {
        
        /// <summary>
        /// The new keyword hides IBlock.Move in C#. Both declarations carry dispatch id 10, so
        /// late-bound callers reach the same id through either interface.
        /// </summary>
        [DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void Move([InAttribute()] int deltaX, [InAttribute()] int deltaY);

        /// <summary>
        /// This and the following GetAs declarations must mirror IBlock one for one, with the same
        /// return types and dispatch ids in the same order.
        /// </summary>
        [DispIdAttribute(20)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new TextBlock GetAsTextBlock();

        [DispIdAttribute(21)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new BarcodeBlock GetAsBarcodeBlock();

        [DispIdAttribute(22)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new RasterPictureBlock GetAsRasterPictureBlock();

        [DispIdAttribute(23)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new TableBlock GetAsTableBlock();

        [DispIdAttribute(24)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new CheckmarkBlock GetAsCheckmarkBlock();

        [DispIdAttribute(25)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new CheckmarkGroup GetAsCheckmarkGroup();

        [DispIdAttribute(26)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new SeparatorBlock GetAsSeparatorBlock();

        [DispIdAttribute(27)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new SeparatorGroup GetAsSeparatorGroup();

        /// <summary>
        /// This is the last redeclared IBlock member, and the checkmark-specific members start
        /// after it.
        /// </summary>
        [DispIdAttribute(28)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new VectorPictureBlock GetAsVectorPictureBlock();

        /// <summary>
        /// It has the same edge-order signature as ICharParams.SetRect, but it is a separate member
        /// with dispatch id 56 on this interface.
        /// </summary>
        [DispIdAttribute(56)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetRect([InAttribute()] int Left, [InAttribute()] int Top, [InAttribute()] int Right, [InAttribute()] int Bottom);

        /// <summary>
        /// The parameter type is CheckmarkBlock rather than this interface, and the source is
        /// passed as an interface pointer.
        /// </summary>
        [DispIdAttribute(57)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CopyFrom([InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] CheckmarkBlock From);
    }
}
