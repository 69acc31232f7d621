/*
 * Declares a COM dual interface for a picture in text, whose single member, DeleteCaptions, is
 * forwarded to the native engine through the runtime callable wrapper.
 */
namespace FREngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("100010B1-0000-1056-976E-008048D53AE3"), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface ITextPicture
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        void DeleteCaptions();
    }
}
