/*
 * Declares the COM dual interface for one recognition variant of a word.
 */
namespace FREngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), Guid("10001069-0000-1056-976E-008048D53AE3")]
    public interface IWordRecognitionVariant
    {
        /// <summary>
        /// The method returns nothing and writes into a caller-supplied CharParams for character
        /// position pos, so the caller provides the object that receives the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        void GetCharParams([In] int pos, [In, MarshalAs(UnmanagedType.Interface)] CharParams Result);
    }
}
