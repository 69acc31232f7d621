/*
 * Declares a COM-imported list of IDictionaryDescription objects. It is read by index with Item,
 * grown with Add, and shrunk with Remove by index or with RemoveAll, and each call is forwarded to
 * the COM object.
 */
namespace FREngine {
    using System.Runtime.InteropServices;
    
    [ComImportAttribute()]
    [TypeLibTypeAttribute(((short)(4288)))]
    [GuidAttribute("10001061-0000-1056-976E-008048D53AE3")]
    public interface IDictionaryDescriptions {
        
        /// <summary>
        /// Item and Add both use the IDictionaryDescription type, so a value returned by Item can
        /// be passed straight to Add.
        /// </summary>
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IDictionaryDescription Item([InAttribute()] int Index);

        [DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Add([InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] IDictionaryDescription description);

        [DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Remove([InAttribute()] int Index);

        [DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoveAll();
    }
}
