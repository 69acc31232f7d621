/*
 * Declares COM-imported classes for a recognized document's structure, its sections and streams,
 * and the settings for detecting that structure. Each class carries its class identifier in the
 * Guid attribute and has no managed bodies: every extern method is supplied by the runtime and
 * forwarded to the native COM object under the given DispId. A structure finds sections by page
 * index, a section adds new streams, and a stream looks up elements or is viewed as a more
 * specific text kind.
 */
namespace FREngine {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Because ClassInterfaceType.None generates no class interface, callers reach these members
    /// through the implemented interfaces, and ComImport lets the runtime create the native object
    /// from the Guid.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("100020A9-0000-1056-976E-008048D53AE3")]
    [ComImport()]
    public class DocumentSectionClass : IDocumentSection, DocumentSection {
        
        // Methods
        
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern DocumentStream AddNewStream([In] [ComAliasName("FREngine.StreamTypeEnum")] StreamTypeEnum StreamType);
    }
    
    /// <summary>
    /// SpecialName marks get_PrevElement as the getter of an indexed property, so it reads as a
    /// property taking the element whose predecessor is wanted.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("100020AA-0000-1056-976E-008048D53AE3")]
    [ComImport()]
    public class DocumentStreamClass : IDocumentStream, DocumentStream {
        
        // Methods
        
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern DocumentElement get_PrevElement([In] [MarshalAs(UnmanagedType.Interface)] DocumentElement Element);
        
        /// <summary>
        /// The page argument travels as a COM interface pointer, as do the document elements
        /// returned here.
        /// </summary>
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern DocumentElement FindFirstObjectOnPage([In] [MarshalAs(UnmanagedType.Interface)] FRPage Page);
        
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IPageElements GetAllPageElements();
        
        /// <summary>
        /// GetAsMainText, GetAsIncut and GetAsFootnote each return the same stream through a
        /// different typed interface.
        /// </summary>
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern MainText GetAsMainText();
        
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern Incut GetAsIncut();
        
        [DispId(16)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern Footnote GetAsFootnote();
    }
    
    /// <summary>
    /// Entry point for walking a document: sections are looked up by page index and footnote
    /// streams by their hyperlink target string.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("100020A7-0000-1056-976E-008048D53AE3")]
    [ComImport()]
    public class DocumentStructureClass : IDocumentStructure, DocumentStructure {
        
        // Methods
        
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern DocumentSection FindFirstSectionOnPage([In] int PageIndex);
        
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern DocumentStream FindFootnoteByHyperlinkTarget([In] [MarshalAs(UnmanagedType.BStr)] string Target);
        
        /// <summary>
        /// The strings returned here are the targets that FindFootnoteByHyperlinkTarget accepts.
        /// </summary>
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern StringsCollection GetAllFootnoteTargets();
        
        /// <summary>
        /// Both unload calls take no arguments and return nothing, so any effect shows up only in
        /// the native object's state.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UnloadUnusedPages();
        
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UnloadAllPages();
    }
    
    /// <summary>
    /// Settings can be copied from another instance or saved and restored through a file path or a
    /// memory handle.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("100020C0-0000-1056-976E-008048D53AE3")]
    [ComImport()]
    public class DocumentStructureDetectionParamsClass : IDocumentStructureDetectionParams, DocumentStructureDetectionParams {
        
        // Methods
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CopyFrom([In] [MarshalAs(UnmanagedType.Interface)] DocumentStructureDetectionParams From);
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SaveToFile([In] [MarshalAs(UnmanagedType.BStr)] string Path);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LoadFromFile([In] [MarshalAs(UnmanagedType.BStr)] string Path);
        
        /// <summary>
        /// The int returned here is the value that LoadFromMemory takes back as its HGlobal
        /// argument.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int SaveToMemory();
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LoadFromMemory([In] int HGlobal);
    }
}
