/*
 * COM-imported collection of character recognition variants. Its single member, Item, is an extern
 * call that the runtime forwards to the engine object, and it returns the variant at Index as a
 * COM interface.
 */
namespace FREngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("1000205D-0000-1056-976E-008048D53AE3"), ClassInterface(ClassInterfaceType.None)]
    public class CharacterRecognitionVariantsClass : CharacterRecognitionVariants, ICharacterRecognitionVariants
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)][return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CharacterRecognitionVariant Item([In] int Index);
    }
}
