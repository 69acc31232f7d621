/*
 * Declares a COM-imported collection of barcode symbols, and the runtime forwards every call to
 * the underlying COM object. Symbols are read by index through the default indexer or Item. Count
 * reports how many there are, Add inserts one and RemoveAll empties the collection.
 * CreateBarcodeSymbol returns a new IBarcodeSymbol, which is the same type Add accepts. Member
 * order fixes the interface's slot layout, so members must not be reordered or inserted.
 */
namespace FREngine {
    using System.Runtime.InteropServices;
    
    [TypeLibTypeAttribute(((short)(4288)))]
    [GuidAttribute("100010C6-0000-1056-976E-008048D53AE3")]
    [ComImportAttribute()]
    public interface IBarcodeText {
        
        /// <summary>
        /// Dispatch id 0 makes this indexer the default member for late-bound callers. IndexerName
        /// compiles its getter as get_Element instead of the default Item, so the indexer does not
        /// clash with the Item method declared below.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerNameAttribute("Element")]
        [DispIdAttribute(0)]
        IBarcodeSymbol this[[InAttribute()] int Index] {
            // The symbol comes back as a COM interface pointer wrapped for managed use.
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [DispIdAttribute(1)]
        Engine Application {
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        [DispIdAttribute(2)]
        int Count {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// This is the same index-to-symbol lookup as the indexer, under its own dispatch id 3. The
        /// valid index range is enforced by the COM object, not by this declaration.
        /// </summary>
        [DispIdAttribute(3)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IBarcodeSymbol Item([InAttribute()] int Index);

        [DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Add([InAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] IBarcodeSymbol Result);

        [DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoveAll();

        [DispIdAttribute(6)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        IBarcodeSymbol CreateBarcodeSymbol();
    }
}
