/*
 * Declares the COM dual interface for XML export settings. Settings are copied from another
 * XMLExportParams, or saved to and loaded from a file path or memory, with each call forwarded
 * through the runtime callable wrapper to the native engine.
 */
namespace FREngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("10001050-0000-1056-976E-008048D53AE3"), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IXMLExportParams
    {
        /// <summary>
        /// These DispIds start at 3, unlike the other export parameter interfaces, because each
        /// interface numbers its own members.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] XMLExportParams From);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        /// <summary>
        /// The memory pair passes a plain 32-bit int each way, exactly as in the text and
        /// spreadsheet export parameters.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int SaveToMemory();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        void LoadFromMemory([In] int HGlobal);
    }
}
