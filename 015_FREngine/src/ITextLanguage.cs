/*
 * Declares the COM dual interface for a text language object. Callers can read and write named
 * user properties, copy settings from another TextLanguage, and save the object to a file or to
 * memory and load it back. Every call goes through the runtime callable wrapper to the native
 * implementation.
 */
namespace FREngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), Guid("1000100D-0000-1056-976E-008048D53AE3")]
    public interface ITextLanguage
    {
        /// <summary>
        /// get_UserProperty and set_UserProperty share DispId 10, as the getter and setter of one
        /// COM property do; IDispatch tells them apart by invoke kind. UnmanagedType.Struct
        /// marshals the object as a VARIANT, so Name keys an arbitrary boxed value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)] [return: MarshalAs(UnmanagedType.Struct)]
        object get_UserProperty([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        void set_UserProperty([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object Result);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] TextLanguage From);
        /// <summary>
        /// File paths cross as BSTRs, the same way as in the export parameter interfaces.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)]
        void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        /// <summary>
        /// The memory pair exchanges a plain int in both directions, with no managed handle type
        /// around it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        int SaveToMemory();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
        void LoadFromMemory([In] int HGlobal);
    }
}
