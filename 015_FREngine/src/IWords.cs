/*
 * Declares the COM dual interface of the native collection of words. Its Item method takes an int
 * index and returns a Word, whose recognition variants can then be read.
 */
namespace FREngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), Guid("1000107D-0000-1056-976E-008048D53AE3")]
    public interface IWords
    {
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        Word Item([In] int Index);
    }
}
