/*
 * Declares the COM dual interface for a text orientation that can be compared with, or copied
 * from, another TextOrientation held by the native engine.
 */
namespace FREngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), Guid("100010B6-0000-1056-976E-008048D53AE3")]
    public interface ITextOrientation
    {
        /// <summary>
        /// The comparison runs in the native object, not as managed reference equality; the bool
        /// return uses default COM marshaling, a VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        bool IsEqualTo([In, MarshalAs(UnmanagedType.Interface)] TextOrientation Orientation);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] TextOrientation From);
    }
}
