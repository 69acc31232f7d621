/*
 * Declares a COM-imported list of CharacterRecognitionVariant objects. Its only member, Item,
 * returns one variant by index from the COM object.
 */
namespace FREngine {
    using System.Runtime.InteropServices;
    
    [GuidAttribute("1000106B-0000-1056-976E-008048D53AE3")]
    [TypeLibTypeAttribute(((short)(4288)))]
    [ComImportAttribute()]
    public interface ICharacterRecognitionVariants {
        
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        CharacterRecognitionVariant Item([InAttribute()] int Index);
    }
}
