/*
 * Declares the COM dual interface of the native collection of a word's recognition variants. Item
 * takes an int index and returns one WordRecognitionVariant, whose character parameters can then
 * be read.
 */
namespace FREngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("1000106A-0000-1056-976E-008048D53AE3"), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IWordRecognitionVariants
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)] [return: MarshalAs(UnmanagedType.Interface)]
        WordRecognitionVariant Item([In] int Index);
    }
}
