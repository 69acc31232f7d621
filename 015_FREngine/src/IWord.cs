/*
 * Declares the COM dual interface for a recognized word, exposing only GetRecognitionVariants.
 * That method returns the word's alternatives as a WordRecognitionVariants collection from the
 * native engine.
 */
namespace FREngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("1000107C-0000-1056-976E-008048D53AE3"), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IWord
    {
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)]
        WordRecognitionVariants GetRecognitionVariants();
    }
}
