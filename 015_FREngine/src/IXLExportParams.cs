/*
 * Declares the COM dual interface for spreadsheet export settings. It follows the same pattern as
 * the other export parameter interfaces: copy from another XLExportParams, or save to and load
 * from a file path or memory, with every call forwarded to the native engine.
 */
namespace FREngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("1000102B-0000-1056-976E-008048D53AE3"), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IXLExportParams
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] XLExportParams From);
        /// <summary>
        /// The DispIds here run from 6 to 10, a different numbering from ITextExportParams, so they
        /// cannot be copied between interfaces.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        /// <summary>
        /// SaveToMemory yields an int, and LoadFromMemory takes an int named HGlobal.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int SaveToMemory();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        void LoadFromMemory([In] int HGlobal);
    }
}
