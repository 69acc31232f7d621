/*
 * Declares the COM dual interface for text export settings. Every member is implemented by the
 * native engine and reached through the runtime callable wrapper. Settings can be copied from
 * another TextExportParams object, or saved to a file path or to memory and loaded back.
 */
namespace FREngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), Guid("1000102A-0000-1056-976E-008048D53AE3")]
    public interface ITextExportParams
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] TextExportParams From);
        /// <summary>
        /// Path is marshaled as a BSTR, so the managed string is copied into a COM string for the
        /// duration of the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
        void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        /// <summary>
        /// SaveToMemory returns a plain 32-bit int, and LoadFromMemory takes an int named HGlobal;
        /// both pass through marshaling unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10)]
        int SaveToMemory();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x11)]
        void LoadFromMemory([In] int HGlobal);
    }
}
