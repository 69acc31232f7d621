/*
 * Declares a COM-imported, index-addressed list of BaseLanguage objects. Item reads one, Add adds
 * one, Remove drops one by index and RemoveAll clears the list, and each call goes straight to the
 * COM object.
 */
namespace FREngine {
    using System.Runtime.InteropServices;
    
    [TypeLibTypeAttribute(((short)(4288)))]
    [GuidAttribute("1000100E-0000-1056-976E-008048D53AE3")]
    [ComImportAttribute()]
    public interface IBaseLanguages {
        
        [DispIdAttribute(3)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        BaseLanguage Item([InAttribute()] int Index);

        /// <summary>
        /// The BaseLanguage is passed as an interface pointer. A null reference is sent as a null
        /// pointer, and the COM object decides how to treat it.
        /// </summary>
        [DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Add([InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] BaseLanguage Language);

        [DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Remove([InAttribute()] int Index);

        [DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoveAll();
    }
}
