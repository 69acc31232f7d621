// Stand-in for Word's interop assembly (Microsoft.Office.Interop.Word), which is not served: the
// interfaces and enums the screenshot OCR uses, in the shapes of the part's own copy of them
// (036 src/Word/msword_use_ex.cs), with the Application and Document members it calls. Word itself
// cannot run here, so nothing implements them.
namespace Microsoft.Office.Interop.Word {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Collections.Generic;
    using System.Collections;
    using System;
    using System.Reflection;
    
    
    /// <summary>
    /// The values begin at 2 and leave 0 and 1 unused, so default(WdBreakType) is not a defined
    /// member.
    /// </summary>
    public enum WdBreakType {
        
        wdSectionBreakNextPage = 2,
        
        wdSectionBreakContinuous = 3,
        
        wdSectionBreakEvenPage = 4,
        
        wdSectionBreakOddPage = 5,
        
        wdLineBreak = 6,
        
        wdPageBreak = 7,
        
        wdColumnBreak = 8,
        
        wdLineBreakClearLeft = 9,
        
        wdLineBreakClearRight = 10,
        
        wdTextWrappingBreak = 11,
    }
    
    /// <summary>
    /// Start is 1 and End is 0, so default(WdCollapseDirection) means collapse to the end.
    /// </summary>
    public enum WdCollapseDirection {
        
        wdCollapseStart = 1,
        
        wdCollapseEnd = 0,
    }
    
    public enum WdOriginalFormat {
        
        wdWordDocument = 0,
        
        wdOriginalDocumentFormat = 1,
        
        wdPromptUser = 2,
    }
    
    /// <summary>
    /// Dispatch id 0 together with the Item default member makes Item the indexer. Every argument
    /// is passed as a ref object because the COM side takes VARIANTs by reference.
    /// </summary>
    [ComImportAttribute()]
    [DefaultMemberAttribute("Item")]
    [GuidAttribute("0002096C-0000-0000-C000-000000000046")]
    public interface Documents : IEnumerable {
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(0)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        Document Item([InAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] ref object Index);
        
        /// <summary>
        /// Every argument is a VARIANT passed by ref, so even constants have to go through object
        /// locals. Leaving an optional out lets Word apply its own default.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(15)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        Document Open(
            [InAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] ref object FileName, 
            [InAttribute(), OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] ref object ConfirmConversions, 
            [InAttribute(), OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] ref object ReadOnly, 
            [InAttribute(), OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] ref object AddToRecentFiles, 
            [InAttribute(), OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] ref object PasswordDocument, 
            [InAttribute(), OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] ref object PasswordTemplate, 
            [InAttribute(), OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] ref object Revert, 
            [InAttribute(), OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] ref object WritePasswordDocument, 
            [InAttribute(), OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] ref object WritePasswordTemplate, 
            [InAttribute(), OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] ref object Format, 
            [InAttribute(), OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] ref object Encoding, 
            [InAttribute(), OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] ref object Visible);
    }
    
    /// <summary>
    /// The values are negative and not in order. Pass them by name and never by a counted or casted
    /// position, because the sign carries meaning to Word.
    /// </summary>
    public enum WdSaveOptions {
        
        wdDoNotSaveChanges = 0,
        
        wdSaveChanges = -1,
        
        wdPromptToSaveChanges = -2,
    }
    
    [ComImportAttribute()]
    [GuidAttribute("00020971-0000-0000-C000-000000000046")]
    public interface PageSetup {
        
        /// <summary>
        /// Word takes margins in points as float values, for example 72 for one inch.
        /// </summary>
        [DispIdAttribute(100)]
        float TopMargin {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(100)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(100)]
            [param: InAttribute()]
            set;
        }
        
        [DispIdAttribute(101)]
        float BottomMargin {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(101)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(101)]
            [param: InAttribute()]
            set;
        }
        
        [DispIdAttribute(102)]
        float LeftMargin {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(102)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(102)]
            [param: InAttribute()]
            set;
        }
        
        [DispIdAttribute(103)]
        float RightMargin {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(103)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(103)]
            [param: InAttribute()]
            set;
        }
    }
    
    /// <summary>
    /// Text is the default member with dispatch id 0, so a late-bound read of the range gives its
    /// text.
    /// </summary>
    [ComImportAttribute()]
    [DefaultMemberAttribute("Text")]
    [GuidAttribute("0002095E-0000-0000-C000-000000000046")]
    public interface Range {
        
        [DispIdAttribute(0)]
        string Text {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            [DispIdAttribute(0)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            [DispIdAttribute(0)]
            set;
        }
        
        /// <summary>
        /// Copy places the range on the system clipboard, which Selection.Paste then reads back.
        /// Anything that writes to the clipboard between the two calls changes what gets pasted.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(120)]
        void Copy();
    }
    
    [ComImportAttribute()]
    [GuidAttribute("00020975-0000-0000-C000-000000000046")]
    [DefaultMemberAttribute("Text")]
    public interface Selection {
        
        [DispIdAttribute(0)]
        string Text {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            [DispIdAttribute(0)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            [DispIdAttribute(0)]
            set;
        }
        
        /// <summary>
        /// End is a character position in the document, and setting it moves the end of the
        /// selection.
        /// </summary>
        [DispIdAttribute(4)]
        int End {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(4)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(4)]
            [param: InAttribute()]
            set;
        }
        
        /// <summary>
        /// Direction is a VARIANT by ref that holds a WdCollapseDirection. If it is left out, Word
        /// applies its own default.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(101)]
        void Collapse(
            [InAttribute(), OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] ref object Direction);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(121)]
        void Paste();
        
        /// <summary>
        /// Type holds a WdBreakType boxed in an object passed by ref, for example wdPageBreak (7).
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(122)]
        void InsertBreak(
            [InAttribute(), OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Struct)] ref object Type);
    }
    
    [ComImportAttribute()]
    [GuidAttribute("00020962-0000-0000-C000-000000000046")]
    [DefaultMemberAttribute("Caption")]
    public interface Window {
        
        /// <summary>
        /// The window's Application is read-only here, so no setter is declared.
        /// </summary>
        [DispIdAttribute(1000)]
        Application Application {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            [DispIdAttribute(1000)]
            get;
        }
        
        [DispIdAttribute(0)]
        string Caption {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            [DispIdAttribute(0)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            [DispIdAttribute(0)]
            set;
        }
        
        /// <summary>
        /// A window has to be in wdWindowStateNormal before its size or position can be set,
        /// because Word does not allow those changes while the window is maximized or minimized.
        /// </summary>
        [DispIdAttribute(11)]
        WdWindowState WindowState {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(11)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(11)]
            [param: InAttribute()]
            set;
        }
    }
    
    public enum WdWindowState {
        
        wdWindowStateNormal = 0,
        
        wdWindowStateMaximize = 1,
        
        wdWindowStateMinimize = 2,
    }

    [ComImportAttribute()]
    [GuidAttribute("00020970-0000-0000-C000-000000000046")]
    public interface Application {
        Documents Documents { [MethodImplAttribute(MethodImplOptions.InternalCall)] get; }
        Document ActiveDocument { [MethodImplAttribute(MethodImplOptions.InternalCall)] get; }
        Selection Selection { [MethodImplAttribute(MethodImplOptions.InternalCall)] get; }
        bool Visible { [MethodImplAttribute(MethodImplOptions.InternalCall)] get; [MethodImplAttribute(MethodImplOptions.InternalCall)] set; }
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Quit([InAttribute(), OptionalAttribute()] ref object SaveChanges, [InAttribute(), OptionalAttribute()] ref object OriginalFormat, [InAttribute(), OptionalAttribute()] ref object RouteDocument);
    }

    [ComImportAttribute()]
    [GuidAttribute("0002096B-0000-0000-C000-000000000046")]
    public interface Document {
        PageSetup PageSetup { [MethodImplAttribute(MethodImplOptions.InternalCall)] get; }
        Range Content { [MethodImplAttribute(MethodImplOptions.InternalCall)] get; }
        Application Application { [MethodImplAttribute(MethodImplOptions.InternalCall)] get; }
        Window ActiveWindow { [MethodImplAttribute(MethodImplOptions.InternalCall)] get; }
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Activate();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Close([InAttribute(), OptionalAttribute()] ref object SaveChanges, [InAttribute(), OptionalAttribute()] ref object OriginalFormat, [InAttribute(), OptionalAttribute()] ref object RouteDocument);
    }
}
