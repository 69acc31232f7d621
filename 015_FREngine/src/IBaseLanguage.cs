/*
 * Declares a COM-imported base-language object whose members the runtime forwards to the COM
 * implementation. Named user properties are read and written through a get/set method pair that
 * shares dispatch id 13. Settings can be copied from another BaseLanguage. The object can be saved
 * to and loaded from a file path or memory. Member order fixes the slot layout and must be kept.
 */
namespace FREngine {
    using System.Runtime.InteropServices;
    
    [TypeLibTypeAttribute(((short)(4288)))]
    [GuidAttribute("1000100F-0000-1056-976E-008048D53AE3")]
    [ComImportAttribute()]
    public interface IBaseLanguage {
        
        /// <summary>
        /// C# cannot declare a named property that takes a parameter, so the getter and setter
        /// appear as two methods with the same dispatch id. The value travels as a VARIANT, so a
        /// boxed value type or a COM object may come back.
        /// </summary>
        [DispIdAttribute(13)]
        [return: MarshalAsAttribute(UnmanagedType.Struct)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object get_UserProperty([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string Name);

        [DispIdAttribute(13)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_UserProperty([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string Name, [InAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] object Result);

        [DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CopyFrom([InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] BaseLanguage From);

        /// <summary>
        /// The path is marshaled as a BSTR. A failure HRESULT from the COM call surfaces as a
        /// managed exception rather than a return value.
        /// </summary>
        [DispIdAttribute(15)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SaveToFile([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string Path);

        [DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LoadFromFile([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string Path);

        /// <summary>
        /// The result crosses as a plain 32-bit integer with no conversion. LoadFromMemory likewise
        /// takes an int.
        /// </summary>
        [DispIdAttribute(17)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SaveToMemory();

        [DispIdAttribute(18)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LoadFromMemory([InAttribute()] int HGlobal);
    }
}
