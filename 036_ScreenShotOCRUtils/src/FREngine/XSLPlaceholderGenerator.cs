/*
 * Declares the part of an OCR engine's COM interface that managed code calls, as local types the
 * runtime treats as equivalent to the engine's own. IEngine is the factory: it makes parameter
 * objects, an empty FRDocument, and an ImageDocument from a bitmap handle. The result types fit
 * together: OpenBitmap yields the ImageDocument that AddImageDocument takes, and Process takes the
 * params that CreateDocumentProcessingParams returns. Export then writes the pages to a file in a
 * FileExportFormatEnum format before Close.
 */
namespace FREngine {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Type equivalence is keyed on the scope GUID and the full name in this attribute, so both
    /// must stay exactly as written or the enum no longer matches the engine's type.
    /// </summary>
    [TypeIdentifierAttribute("11000000-0000-1056-976E-008048D53AE3", "FREngine.BackgroundColorModeEnum")]
    public enum BackgroundColorModeEnum {
        
        /// <summary>
        /// Member values cross COM as plain integers, so each must equal the engine's constant;
        /// renumbering one silently selects a different mode.
        /// </summary>
        BCM_DontSave = 0,
        
        BCM_BlackWhite = 1,
        
        BCM_ColorForInverted = 2,
        
        BCM_Color = 3,
    }
    
    /// <summary>
    /// Export receives only the integer: passing FEF_PDF sends 4 and FEF_XPS sends 15, so any new
    /// member must take the engine's number rather than the next free one.
    /// </summary>
    [TypeIdentifierAttribute("11000000-0000-1056-976E-008048D53AE3", "FREngine.FileExportFormatEnum")]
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
    
    [ComImportAttribute()]
    [GuidAttribute("11001000-0000-1056-976E-008048D53AE3")]
    [TypeIdentifierAttribute()]
    public interface IEngine {
        
        /// <summary>
        /// Has no managed body; the runtime forwards the call to the COM object and wraps the
        /// returned interface pointer, as the MarshalAs on the return value states.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [DispIdAttribute(10)]
        DocumentProcessingParams CreateDocumentProcessingParams();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [DispIdAttribute(11)]
        PageProcessingParams CreatePageProcessingParams();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [DispIdAttribute(15)]
        RecognizerParams CreateRecognizerParams();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [DispIdAttribute(18)]
        SynthesisParamsForPage CreateSynthesisParamsForPage();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [DispIdAttribute(25)]
        Region CreateRegion();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [DispIdAttribute(29)]
        Layout CreateLayout();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [DispIdAttribute(30)]
        CharParams CreateCharParams();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [DispIdAttribute(38)]
        RTFExportParams CreateRTFExportParams();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [DispIdAttribute(52)]
        FRDocument CreateFRDocument();
        
        /// <summary>
        /// BitmapHandle is a 64-bit value, and the horizontal and vertical resolutions are separate
        /// ints; PrepareMode is marked optional and is passed as an interface pointer.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [DispIdAttribute(69)]
        ImageDocument OpenBitmap(
            [InAttribute] long BitmapHandle, 
            [InAttribute] int XResolution, 
            [InAttribute] int YResolution, 
            [InAttribute(), OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] PrepareImageMode PrepareMode);
    }
    
    [ComImportAttribute()]
    [GuidAttribute("11001080-0000-1056-976E-008048D53AE3")]
    [TypeIdentifierAttribute()]
    public interface IFRDocument {
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(2)]
        void Process([InAttribute(), OptionalAttribute()] [MarshalAsAttribute(UnmanagedType.Interface)] DocumentProcessingParams DocumentProcessingParams);
        
        /// <summary>
        /// ExportFileName goes out as a BSTR. ExportParams is typed object and marshaled as
        /// IUnknown, so any params object the engine accepts fits here, such as the RTFExportParams
        /// from CreateRTFExportParams.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(12)]
        void Export(
            [InAttribute] [MarshalAsAttribute(UnmanagedType.BStr)] string ExportFileName, 
            [InAttribute] FileExportFormatEnum Format, 
            [InAttribute] [MarshalAsAttribute(UnmanagedType.IUnknown)] object ExportParams);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(17)]
        void AddImageDocument([InAttribute] [MarshalAsAttribute(UnmanagedType.Interface)] ImageDocument ImageDocument);
        
        /// <summary>
        /// Read-only: only a getter is declared, and it carries the same DispId as the property.
        /// </summary>
        [DispIdAttribute(20)]
        FRPages Pages {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            [DispIdAttribute(20)]
            get;
        }
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(27)]
        void Close();
    }
    
    /// <summary>
    /// Values are the engine's integer constants, running from 0 for PSM_ImageSize to 4 with no
    /// gaps.
    /// </summary>
    [TypeIdentifierAttribute("11000000-0000-1056-976E-008048D53AE3", "FREngine.PaperSizeModeEnum")]
    public enum PaperSizeModeEnum {
        
        PSM_ImageSize = 0,
        
        PSM_SynthesisSize = 1,
        
        PSM_UserDefined = 2,
        
        PSM_AutoFlexible = 3,
        
        PSM_AutoFixed = 4,
    }
}
