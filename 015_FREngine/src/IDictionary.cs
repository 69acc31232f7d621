/*
 * Declares a COM-imported word dictionary, with all calls forwarded to the COM object. Words are
 * added one at a time or in bulk with weights. They are deleted one at a time, in bulk or all at
 * once, and read back through the enumerator returned by EnumWords. Edit takes no arguments.
 */
namespace FREngine {
    using System.Runtime.InteropServices;
    
    [TypeLibTypeAttribute(((short)(4288)))]
    [GuidAttribute("1000102F-0000-1056-976E-008048D53AE3")]
    [ComImportAttribute()]
    public interface IDictionary {
        
        [DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Edit();

        /// <summary>
        /// Weight is optional and defaults to 100, which the C# compiler inserts at the call site.
        /// For example, AddWord("abc") sends weight 100.
        /// </summary>
        [DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddWord([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string Word, [InAttribute()] int Weight = 100);

        /// <summary>
        /// Weights defaults to null, so passing only the StringsCollection sends a null
        /// LongsCollection pointer. How weights pair with words is left to the COM object.
        /// </summary>
        [DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddWords([InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] StringsCollection Words, [InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] LongsCollection Weights = null);

        [DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DeleteWord([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string Word);

        [DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DeleteWords([InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] StringsCollection Words);

        [DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DeleteAllWords();

        /// <summary>
        /// Returns an enumerator object rather than a collection, so words are read through
        /// EnumDictionaryWords.
        /// </summary>
        [DispIdAttribute(10)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        EnumDictionaryWords EnumWords();
    }
}
