/*
 * Declares a COM dual interface through which a training image receives its pixel data.
 * SetImageData passes RawDataPointer to the native engine as a plain 32-bit int.
 */
namespace FREngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), Guid("100010A0-0000-1056-976E-008048D53AE3")]
    public interface ITrainingImage
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        void SetImageData([In] int RawDataPointer);
    }
}
