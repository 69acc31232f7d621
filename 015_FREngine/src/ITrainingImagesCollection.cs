/*
 * Declares the COM dual interface of an indexed collection of TrainingImage objects held by the
 * native engine. Callers read items by int index, append or insert at a given index, remove one
 * item or all of them, or copy from another collection.
 */
namespace FREngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("100010A1-0000-1056-976E-008048D53AE3"), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface ITrainingImagesCollection
    {
        /// <summary>
        /// Item is declared as a method, not an indexer, so it is called as Item(i).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)] [return: MarshalAs(UnmanagedType.Interface)]
        TrainingImage Item([In] int Index);
        /// <summary>
        /// Insert takes the value first and the index second, the reverse of List&lt;T&gt;.Insert,
        /// so swapping the arguments would not compile only when the types differ.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        void Insert([In, MarshalAs(UnmanagedType.Interface)] TrainingImage Value, [In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        void Add([In, MarshalAs(UnmanagedType.Interface)] TrainingImage Value);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        void Remove([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        void RemoveAll();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] TrainingImagesCollection From);
    }
}
