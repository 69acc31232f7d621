/*
 * Declares a COM-imported checkmark group that extends IBlock and holds an indexed sequence of
 * CheckmarkBlock items. As in ICheckmarkBlock, the IBlock members are redeclared first with new so
 * the slot layout lines up. Element access, adding, inserting, removal and copying follow. Entries
 * are created by AddCheckmark or InsertCheckmark, reached by get_Element or Item, and dropped by
 * Remove or RemoveAll. Each call is forwarded to the COM object, and failing HRESULTs surface as
 * managed exceptions.
 */
namespace FREngine {
    using System.Runtime.InteropServices;
    
    [ComImportAttribute()]
    [GuidAttribute("10001057-0000-1056-976E-008048D53AE3")]
    [TypeLibTypeAttribute(((short)(4288)))]
    public interface ICheckmarkGroup : IBlock {
        
        /// <summary>
        /// This is redeclared from IBlock with the same dispatch id. Keep it and the nine GetAs
        /// members below in IBlock's order so the slots stay aligned.
        /// </summary>
        [DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new void Move([InAttribute()] int deltaX, [InAttribute()] int deltaY);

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

        [DispIdAttribute(28)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new VectorPictureBlock GetAsVectorPictureBlock();

        /// <summary>
        /// Dispatch id 0 marks the default member for late-bound callers. It is declared as a plain
        /// method rather than an indexer, so C# code must call get_Element(i) by name instead of
        /// writing group[i].
        /// </summary>
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [DispIdAttribute(0)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CheckmarkBlock get_Element([InAttribute()] int Index);

        /// <summary>
        /// This is the same index-to-block lookup under dispatch id 50. The valid index range is
        /// enforced by the COM object.
        /// </summary>
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [DispIdAttribute(50)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CheckmarkBlock Item([InAttribute()] int Index);

        /// <summary>
        /// BlockRegion defaults to null, and the C# compiler supplies that value at the call site.
        /// So AddCheckmark() sends a null interface pointer, and what a null region means is
        /// decided by the COM object.
        /// </summary>
        [DispIdAttribute(52)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CheckmarkBlock AddCheckmark([InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] Region BlockRegion = null);

        /// <summary>
        /// Index chooses where the new checkmark goes. As with AddCheckmark, omitting BlockRegion
        /// sends null.
        /// </summary>
        [DispIdAttribute(53)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CheckmarkBlock InsertCheckmark([InAttribute()] int Index, [InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] Region BlockRegion = null);

        /// <summary>
        /// Removes one entry by index. Indexes of later entries may shift as a result, so take
        /// counts or indexes again after removal.
        /// </summary>
        [DispIdAttribute(54)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Remove([InAttribute()] int Index);

        [DispIdAttribute(55)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoveAll();

        /// <summary>
        /// Copies from another CheckmarkGroup passed as an interface pointer, under dispatch id 58.
        /// A null source reaches the COM object as a null pointer.
        /// </summary>
        [DispIdAttribute(58)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CopyFrom([InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] CheckmarkGroup From);
    }
}
