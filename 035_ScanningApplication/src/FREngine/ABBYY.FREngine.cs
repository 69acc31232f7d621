/*
 * Declares the engine's COM types that the scanning code uses: option enums, a progress-event
 * delegate, the engine and enumerator dispatch interfaces, and the scan callback interface. Each
 * TypeIdentifier names the type library GUID and full type name, so these declarations are treated
 * as the same types as equally identified declarations elsewhere. Values cross the COM boundary as
 * they are declared: enum numbers, DispId values, BSTR strings and interface pointers must match
 * the engine's own definitions. The only flow is `IEngine.CreateScanManager`, which returns the
 * scan manager used in Scanning.cs, and `IScanCallback`, which the engine calls back during a
 * scan.
 */
namespace FREngine {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Numeric values are sent to the engine as plain integers, so renumbering a member would
    /// select a different engine setting.
    /// </summary>
    [TypeIdentifier("11000000-0000-1056-976E-008048D53AE3", "FREngine.BackgroundColorModeEnum")]
    public enum BackgroundColorModeEnum {
        
        BCM_DontSave = 0,
        
        BCM_BlackWhite = 1,
        
        BCM_ColorForInverted = 2,
        
        BCM_Color = 3,
    }

    /// <summary>
    /// Cancel is passed in and out by reference, so a handler can set it to true and the engine
    /// sees the change when the handler returns.
    /// </summary>
    [TypeIdentifier("11000000-0000-1056-976E-008048D53AE3", "FREngine.DIFRDocumentEvents_OnProgressEventHandler")]
    public delegate void DIFRDocumentEvents_OnProgressEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] FRDocument Sender, [In()] int Percentage, [In()] [Out()] ref bool Cancel);
    
    /// <summary>
    /// Every number from 0 to 15 is used once, and each must stay equal to the engine's own value
    /// for the format.
    /// </summary>
    [TypeIdentifier("11000000-0000-1056-976E-008048D53AE3", "FREngine.FileExportFormatEnum")]
    public enum FileExportFormatEnum {
        
        FEF_RTF = 0,
        
        FEF_HTMLVersion10Defaults = 1,
        
        FEF_HTMLUnicodeDefaults = 2,
        
        FEF_XLS = 3,
        
        FEF_PDF = 4,
        
        FEF_TextVersion10Defaults = 5,
        
        FEF_TextUnicodeDefaults = 6,
        
        FEF_XML = 7,
        
        FEF_DOCX = 8,
        
        FEF_XLSX = 9,
        
        FEF_PPTX = 10,
        
        FEF_ALTO = 11,
        
        FEF_EPUB = 12,
        
        FEF_FB2 = 13,
        
        FEF_ODT = 14,
        
        FEF_XPS = 15,
    }

    [TypeIdentifier("11000000-0000-1056-976E-008048D53AE3", "FREngine.FontFormattingModeEnum")]
    public enum FontFormattingModeEnum {
        
        FAM_Plain = 0,
        
        FAM_Restricted = 1,
        
        FAM_Full = 2,
    }

    [TypeIdentifier("11000000-0000-1056-976E-008048D53AE3", "FREngine.HTMLDocumentSplittingModeEnum")]
    public enum HTMLDocumentSplittingModeEnum {
        
        HDSM_None = 0,
        
        HDSM_Heading_1 = 1,
        
        HDSM_Heading_2 = 2,
        
        HDSM_Smart = 3,
    }

    /// <summary>
    /// No InterfaceType attribute is given, so the runtime treats this as a dual interface, and
    /// each member is also reachable by its DispId.
    /// </summary>
    [ComImport()]
    [Guid("11001000-0000-1056-976E-008048D53AE3")]
    [TypeIdentifier()]
    public interface IEngine {
        
        /// <summary>
        /// This is a 64-bit value; Scanning.cs writes a window handle into it through
        /// IntPtr.ToInt64 so the engine's dialogs have an owner window.
        /// </summary>
        [DispId(2)]
        long ParentWindow {
            // InternalCall accessors have no managed body, and the runtime routes each call to the
            // COM object.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Marshalled as a BSTR both ways; Scanning.cs sets it to a fixed title before looking for
        /// scan sources.
        /// </summary>
        [DispId(3)]
        string ApplicationTitle {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Each Create method returns a new engine object through an interface pointer, and the
        /// caller then fills in the object's properties.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DocumentProcessingParams CreateDocumentProcessingParams();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        PageProcessingParams CreatePageProcessingParams();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SynthesisParamsForPage CreateSynthesisParamsForPage();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(32)]
        [return: MarshalAs(UnmanagedType.Interface)]
        StringsCollection CreateStringsCollection();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(37)]
        [return: MarshalAs(UnmanagedType.Interface)]
        PDFExportParams CreatePDFExportParams();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(38)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RTFExportParams CreateRTFExportParams();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(41)]
        [return: MarshalAs(UnmanagedType.Interface)]
        HTMLExportParams CreateHTMLExportParams();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(45)]
        [return: MarshalAs(UnmanagedType.Interface)]
        EBookExportParams CreateEBookExportParams();
        
        /// <summary>
        /// WriteScanLog defaults to true, but every call in Scanning.cs passes false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(49)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ScanManager CreateScanManager([In()] bool WriteScanLog = true);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(52)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FRDocument CreateFRDocument();
        
        /// <summary>
        /// Every argument is marked In, so the engine reads these values and sends results back
        /// only through the returned strings collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(66)]
        [return: MarshalAs(UnmanagedType.Interface)]
        StringsCollection PrepareImageFile([In()] [MarshalAs(UnmanagedType.BStr)] string FileName, [In()] [MarshalAs(UnmanagedType.BStr)] string DestinationFolderName, [In()] [MarshalAs(UnmanagedType.Interface)] PrepareImageMode PrepareMode, [In()] int PageNumber, [In()] [MarshalAs(UnmanagedType.Interface)] IImagePasswordCallback PasswordCallback, [In()] [MarshalAs(UnmanagedType.Interface)] DocumentInfo DocumentInfo);
        
        /// <summary>
        /// The callback is Optional, so callers can leave it out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(75)]
        int GetNumberOfPagesInImageFile([In()] [MarshalAs(UnmanagedType.BStr)] string ImageFilePath, [In()] [Optional()] [MarshalAs(UnmanagedType.Interface)] IImagePasswordCallback PasswordCallback);
    }
    
    /// <summary>
    /// An enumerator in the COM style: MoveNext returns false when there are no more items, and
    /// Current is read after a true result.
    /// </summary>
    [ComImport()]
    [Guid("110010FF-0000-1056-976E-008048D53AE3")]
    [TypeIdentifier()]
    public interface IEnumerator {
        
        [DispId(1)]
        object Current {
            // UnmanagedType.Struct marshals the object as a VARIANT, so Current can hold any
            // automation-compatible value.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        bool MoveNext();
    }
    
    /// <summary>
    /// These option sets are marshalled only as integers, so a member's order and number must not
    /// change.
    /// </summary>
    [TypeIdentifier("11000000-0000-1056-976E-008048D53AE3", "FREngine.PDFExportModeEnum")]
    public enum PDFExportModeEnum {
        
        PEM_TextWithPictures = 0,
        
        PEM_TextOnImage = 1,
        
        PEM_ImageOnText = 2,
        
        PEM_ImageOnly = 3,
        
        PEM_TextOnly = 4,
    }

    [TypeIdentifier("11000000-0000-1056-976E-008048D53AE3", "FREngine.PDFExportScenarioEnum")]
    public enum PDFExportScenarioEnum {
        
        PES_MaxQuality = 0,
        
        PES_Balanced = 1,
        
        PES_MinSize = 2,
        
        PES_MaxSpeed = 3,
    }

    [TypeIdentifier("11000000-0000-1056-976E-008048D53AE3", "FREngine.PDFMRCModeEnum")]
    public enum PDFMRCModeEnum {
        
        MRC_Auto = 0,
        
        MRC_Always = 1,
        
        MRC_Disable = 2,
    }

    [TypeIdentifier("11000000-0000-1056-976E-008048D53AE3", "FREngine.PaperSizeModeEnum")]
    public enum PaperSizeModeEnum {
        
        PSM_ImageSize = 0,
        
        PSM_SynthesisSize = 1,
        
        PSM_UserDefined = 2,
        
        PSM_AutoFlexible = 3,
        
        PSM_AutoFixed = 4,
    }

    [TypeIdentifier("11000000-0000-1056-976E-008048D53AE3", "FREngine.RTFPageSynthesisModeEnum")]
    public enum RTFPageSynthesisModeEnum {
        
        PSM_RTFPlainText = 0,
        
        PSM_RTFFormatParagraphs = 1,
        
        PSM_RTFExactCopy = 2,
        
        PSM_RTFEditableCopy = 3,
    }

    /// <summary>
    /// InterfaceIsIUnknown makes this a vtable-only interface: the engine calls methods by their
    /// slot, so reordering or inserting methods would send calls to the wrong method in
    /// ScanningCallback and ScanningCallbackProxy.
    /// </summary>
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("11001119-0000-1056-976E-008048D53AE3")]
    [TypeIdentifier()]
    public interface IScanCallback {
        
        /// <summary>
        /// Called once for each image acquired; setting Cancel to true tells the engine to stop.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnImageScanned([In()] [MarshalAs(UnmanagedType.BStr)] string SourceName, [In()] [MarshalAs(UnmanagedType.BStr)] string Path, [In()] [Out()] ref bool Cancel);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnScanComplete();
        
        /// <summary>
        /// Both strings arrive as BSTRs, and an implementation only receives the error here; it
        /// does not throw it back to the engine.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnError([In()] [MarshalAs(UnmanagedType.BStr)] string SourceName, [In()] [MarshalAs(UnmanagedType.BStr)] string Message);
    }
}
