/*
 * Declares managed wrappers for COM objects of a page-processing and export engine, together with
 * the integer enums that go with them. The wrappers fall into two groups: parameter objects for
 * PDF, PDF/A, PowerPoint, page-analysis and page-processing work, and a page layout tree of
 * sections, streams, structures and elements. Each class is a ComImport shell, so its extern
 * members are carried out by the COM object the runtime creates from the class GUID, and the C#
 * side holds no state of its own. The parameter classes share one shape: CopyFrom takes another
 * object of the same interface, SaveToFile and LoadFromFile work through a path string, and
 * SaveToMemory returns an int of the type LoadFromMemory accepts. Callers walk the layout classes
 * from sections to streams to elements through Item, Add, Create and GetAs calls.
 */
namespace FREngine {
    /// <summary>
    /// ComImport with this Guid makes `new` create the COM object registered under that class ID.
    /// ClassInterfaceType.None means no automatic class interface is generated, so late-bound
    /// callers reach members through the listed interfaces.
    /// </summary>
    [System.Runtime.InteropServices.ComImport ()]
    [System.Runtime.InteropServices.Guid ("10002065-0000-1056-976E-008048D53AE3")]
    [System.Runtime.InteropServices.ClassInterface (System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class PDFAExportParamsOldClass : IPDFAExportParamsOld, PDFAExportParamsOld {
        /// <summary>
        /// DispId is the number IDispatch callers use to pick a member. It must match the number
        /// the COM type reports, or late-bound calls reach the wrong member. From is marshaled as
        /// an interface pointer, so any object implementing PDFAExportParamsOld can be passed, not
        /// only this class.
        /// </summary>
        [System.Runtime.InteropServices.DispId (11)]
        virtual extern public void CopyFrom ([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.Interface)] PDFAExportParamsOld From);
        /// <summary>
        /// Path is marshaled as a BSTR. The COM object does the writing, and a failing HRESULT
        /// comes back to managed code as an exception raised by the runtime.
        /// </summary>
        [System.Runtime.InteropServices.DispId (12)]
        virtual extern public void SaveToFile ([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);
        [System.Runtime.InteropServices.DispId (13)]
        virtual extern public void LoadFromFile ([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);
        /// <summary>
        /// Returns a 32-bit int. LoadFromMemory takes an int named HGlobal, so the value from this
        /// call already has the type that method expects.
        /// </summary>
        [System.Runtime.InteropServices.DispId (14)]
        virtual extern public int SaveToMemory ();
        [System.Runtime.InteropServices.DispId (15)]
        virtual extern public void LoadFromMemory ([System.Runtime.InteropServices.In] int HGlobal);
    }
    
    /// <summary>
    /// Members carry explicit numbers, and a COM object sees an enum as its plain integer.
    /// Renumbering PCM_ForceToGray away from 1 would therefore change what any stored or passed
    /// value means.
    /// </summary>
    public enum PDFColorityModeEnum {
        PCM_KeepColority = 0,
        PCM_ForceToGray = 1,
    }
    
    /// <summary>
    /// Only CopyFrom is declared on this class, at DispId 17. Unlike the parameter classes here, it
    /// has no file or memory methods to save or load its contents.
    /// </summary>
    [System.Runtime.InteropServices.ComImport ()]
    [System.Runtime.InteropServices.Guid ("10002056-0000-1056-976E-008048D53AE3")]
    [System.Runtime.InteropServices.ClassInterface (System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class PDFEncryptionInfoClass : IPDFEncryptionInfo, PDFEncryptionInfo {
        [System.Runtime.InteropServices.DispId (17)]
        virtual extern public void CopyFrom ([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.Interface)] PDFEncryptionInfo From);
    }
    
    /// <summary>
    /// The five modes are numbered 0 to 4 with no gaps, so default(PDFExportModeEnum) is
    /// PEM_TextWithPictures.
    /// </summary>
    public enum PDFExportModeEnum {
        PEM_TextWithPictures = 0,
        PEM_TextOnImage = 1,
        PEM_ImageOnText = 2,
        PEM_ImageOnly = 3,
        PEM_TextOnly = 4,
    }
    
    [System.Runtime.InteropServices.ComImport ()]
    [System.Runtime.InteropServices.Guid ("10002077-0000-1056-976E-008048D53AE3")]
    [System.Runtime.InteropServices.ClassInterface (System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class PDFExportParamsClass : IPDFExportParams, PDFExportParams {
        /// <summary>
        /// DispIds here run from 9 to 13, while PDFExportParamsOldClass uses 16 to 20 for the same
        /// five operations. The numbers belong to each type and cannot be copied between classes.
        /// </summary>
        [System.Runtime.InteropServices.DispId (9)]
        virtual extern public void CopyFrom ([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.Interface)] PDFExportParams From);
        [System.Runtime.InteropServices.DispId (10)]
        virtual extern public void SaveToFile ([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);
        [System.Runtime.InteropServices.DispId (11)]
        virtual extern public void LoadFromFile ([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);
        [System.Runtime.InteropServices.DispId (12)]
        virtual extern public int SaveToMemory ();
        [System.Runtime.InteropServices.DispId (13)]
        virtual extern public void LoadFromMemory ([System.Runtime.InteropServices.In] int HGlobal);
    }
    
    /// <summary>
    /// CopyFrom's parameter is typed PDFExportParamsOld, so the compiler rejects passing a
    /// PDFExportParams object here even though both classes expose the same operations.
    /// </summary>
    [System.Runtime.InteropServices.ComImport ()]
    [System.Runtime.InteropServices.Guid ("1000202F-0000-1056-976E-008048D53AE3")]
    [System.Runtime.InteropServices.ClassInterface (System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class PDFExportParamsOldClass : IPDFExportParamsOld, PDFExportParamsOld {
        [System.Runtime.InteropServices.DispId (16)]
        virtual extern public void CopyFrom ([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.Interface)] PDFExportParamsOld From);
        [System.Runtime.InteropServices.DispId (17)]
        virtual extern public void SaveToFile ([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);
        [System.Runtime.InteropServices.DispId (18)]
        virtual extern public void LoadFromFile ([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);
        [System.Runtime.InteropServices.DispId (19)]
        virtual extern public int SaveToMemory ();
        [System.Runtime.InteropServices.DispId (20)]
        virtual extern public void LoadFromMemory ([System.Runtime.InteropServices.In] int HGlobal);
    }
    
    /// <summary>
    /// Scenarios are numbered 0 to 3, so an uninitialized field of this type reads as
    /// PES_MaxQuality.
    /// </summary>
    public enum PDFExportScenarioEnum {
        PES_MaxQuality = 0,
        PES_Balanced = 1,
        PES_MinSize = 2,
        PES_MaxSpeed = 3,
    }
    
    /// <summary>
    /// Each value is the key size in bits divided by eight: PDFKL_40Bit is 40 / 8 = 5 and
    /// PDFKL_128Bit is 128 / 8 = 16. The members step one byte at a time from 5 to 16. No member is
    /// 0, so default(PDFKeyLengthEnum) matches no named length.
    /// </summary>
    public enum PDFKeyLengthEnum {
        PDFKL_40Bit = 5,
        PDFKL_48Bit = 6,
        PDFKL_56Bit = 7,
        PDFKL_64Bit = 8,
        PDFKL_72Bit = 9,
        PDFKL_80Bit = 10,
        PDFKL_88Bit = 11,
        PDFKL_96Bit = 12,
        PDFKL_104Bit = 13,
        PDFKL_112Bit = 14,
        PDFKL_120Bit = 15,
        PDFKL_128Bit = 16,
    }
    
    /// <summary>
    /// Three levels, 0 to 2, are followed by PMRC_Custom at 3, so code that loops over the levels
    /// by number reaches Custom last.
    /// </summary>
    public enum PDFMRCCompressionLevelEnum {
        PMRC_LowCompression = 0,
        PMRC_AvgCompression = 1,
        PMRC_MaxCompression = 2,
        PMRC_Custom = 3,
    }
    
    /// <summary>
    /// MRC_Auto is 0, which makes it the value an unset field of this type holds.
    /// </summary>
    public enum PDFMRCModeEnum {
        MRC_Auto = 0,
        MRC_Always = 1,
        MRC_Disable = 2,
    }
    
    /// <summary>
    /// PRT_Desired is 0 and so is the default. PRT_Exact and PRT_Source follow at 1 and 2.
    /// </summary>
    public enum PDFResolutionTypeEnum {
        PRT_Desired = 0,
        PRT_Exact = 1,
        PRT_Source = 2,
    }
    
    /// <summary>
    /// Each version member's value is the version's minor digit, for example PVN_Version15 = 5 and
    /// PVN_Version17 = 7. PVN_Auto is 1, and no member has 0 or 2, so default(PDFVersionEnum) is 0
    /// and matches no named member.
    /// </summary>
    public enum PDFVersionEnum {
        PVN_Auto = 1,
        PVN_Version13 = 3,
        PVN_Version14 = 4,
        PVN_Version15 = 5,
        PVN_Version16 = 6,
        PVN_Version17 = 7,
    }
    
    /// <summary>
    /// The same five operations as the PDF parameter classes sit here at DispIds 3 to 7. CopyFrom
    /// accepts only a PPTExportParams.
    /// </summary>
    [System.Runtime.InteropServices.ComImport ()]
    [System.Runtime.InteropServices.Guid ("10002045-0000-1056-976E-008048D53AE3")]
    [System.Runtime.InteropServices.ClassInterface (System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class PPTExportParamsClass : IPPTExportParams, PPTExportParams {
        [System.Runtime.InteropServices.DispId (3)]
        virtual extern public void CopyFrom ([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.Interface)] PPTExportParams From);
        [System.Runtime.InteropServices.DispId (4)]
        virtual extern public void SaveToFile ([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);
        [System.Runtime.InteropServices.DispId (5)]
        virtual extern public void LoadFromFile ([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);
        [System.Runtime.InteropServices.DispId (6)]
        virtual extern public int SaveToMemory ();
        [System.Runtime.InteropServices.DispId (7)]
        virtual extern public void LoadFromMemory ([System.Runtime.InteropServices.In] int HGlobal);
    }
    
    /// <summary>
    /// The five operations use DispIds 11 to 15, the same numbers as PDFAExportParamsOldClass. The
    /// two classes are still separate COM types with their own GUIDs.
    /// </summary>
    [System.Runtime.InteropServices.ComImport ()]
    [System.Runtime.InteropServices.Guid ("1000201D-0000-1056-976E-008048D53AE3")]
    [System.Runtime.InteropServices.ClassInterface (System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class PageAnalysisParamsClass : IPageAnalysisParams, PageAnalysisParams {
        [System.Runtime.InteropServices.DispId (11)]
        virtual extern public void CopyFrom ([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.Interface)] PageAnalysisParams From);
        [System.Runtime.InteropServices.DispId (12)]
        virtual extern public void SaveToFile ([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);
        [System.Runtime.InteropServices.DispId (13)]
        virtual extern public void LoadFromFile ([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);
        [System.Runtime.InteropServices.DispId (14)]
        virtual extern public int SaveToMemory ();
        [System.Runtime.InteropServices.DispId (15)]
        virtual extern public void LoadFromMemory ([System.Runtime.InteropServices.In] int HGlobal);
    }
    
    /// <summary>
    /// Roles run from 0 to 10 with no gaps. PBSR_Unclassified at 0 is also the default value.
    /// </summary>
    public enum PageBlackSeparatorRoleEnum {
        PBSR_Unclassified = 0,
        PBSR_TablePart = 1,
        PBSR_PicturePart = 2,
        PBSR_TextPart = 3,
        PBSR_RunningTitle = 4,
        PBSR_FootNote = 5,
        PBSR_Incut = 6,
        PBSR_InterColumn = 7,
        PBSR_InterSection = 8,
        PBSR_ParagraphBorderBox = 9,
        PBSR_IncutBorderBox = 10,
    }
    
    /// <summary>
    /// Only two styles exist. Any integer other than 0 or 1 cast to this type matches no named
    /// member.
    /// </summary>
    public enum PageBlackSeparatorTypeEnum {
        PBST_Solid = 0,
        PBST_Dotted = 1,
    }
    
    /// <summary>
    /// The four GetAs methods, DispIds 3 to 6, each return the element as one kind: text, table,
    /// picture or barcode. Each result is marshaled back as an interface pointer.
    /// </summary>
    [System.Runtime.InteropServices.ComImport ()]
    [System.Runtime.InteropServices.Guid ("10002089-0000-1056-976E-008048D53AE3")]
    [System.Runtime.InteropServices.ClassInterface (System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class PageElementClass : IPageElement, PageElement {
        [System.Runtime.InteropServices.DispId (3)]
        [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.Interface)]
        virtual extern public Text GetAsText ();
        [System.Runtime.InteropServices.DispId (4)]
        [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.Interface)]
        virtual extern public TextTable GetAsTable ();
        [System.Runtime.InteropServices.DispId (5)]
        [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.Interface)]
        virtual extern public TextPicture GetAsPicture ();
        [System.Runtime.InteropServices.DispId (6)]
        [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.Interface)]
        virtual extern public TextBarcode GetAsBarcode ();
    }
    
    /// <summary>
    /// The members 0 to 3 follow the same order as the GetAs methods on PageElementClass: Text,
    /// Table, Picture, Barcode.
    /// </summary>
    public enum PageElementTypeEnum {
        PET_Text = 0,
        PET_Table = 1,
        PET_Picture = 2,
        PET_Barcode = 3,
    }
    
    /// <summary>
    /// PFP_KeepInMemory is 0, so a default value of this type keeps pages in memory rather than
    /// choosing automatically.
    /// </summary>
    public enum PageFlushingPolicyEnum {
        PFP_KeepInMemory = 0,
        PFP_FlushToDisk = 1,
        PFP_Auto = 2,
    }
    
    [System.Runtime.InteropServices.ComImport ()]
    [System.Runtime.InteropServices.Guid ("10002022-0000-1056-976E-008048D53AE3")]
    [System.Runtime.InteropServices.ClassInterface (System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class PageProcessingParamsClass : IPageProcessingParams, PageProcessingParams {
        /// <summary>
        /// DispIds 12 to 16 cover CopyFrom, SaveToFile, LoadFromFile, SaveToMemory and
        /// LoadFromMemory in that order, the same order every parameter class here uses.
        /// </summary>
        [System.Runtime.InteropServices.DispId (12)]
        virtual extern public void CopyFrom ([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.Interface)] PageProcessingParams From);
        [System.Runtime.InteropServices.DispId (13)]
        virtual extern public void SaveToFile ([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);
        [System.Runtime.InteropServices.DispId (14)]
        virtual extern public void LoadFromFile ([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);
        [System.Runtime.InteropServices.DispId (15)]
        virtual extern public int SaveToMemory ();
        [System.Runtime.InteropServices.DispId (16)]
        virtual extern public void LoadFromMemory ([System.Runtime.InteropServices.In] int HGlobal);
    }
    
    /// <summary>
    /// Stages are numbered in declared order, from PPS_Open at 0 to PPS_UserUpdate at 5.
    /// </summary>
    public enum PageProcessingStageEnum {
        PPS_Open = 0,
        PPS_Analysis = 1,
        PPS_Recognition = 2,
        PPS_Synthesis = 3,
        PPS_Export = 4,
        PPS_UserUpdate = 5,
    }
    
    /// <summary>
    /// This class implements IPageStreams alongside its own interfaces, which adds the Application
    /// property and the Item indexer over PageStream objects.
    /// </summary>
    [System.Runtime.InteropServices.ComImport ()]
    [System.Runtime.InteropServices.Guid ("10002097-0000-1056-976E-008048D53AE3")]
    [System.Runtime.InteropServices.ClassInterface (System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class PageSectionClass : IPageSection, PageSection, IPageStreams {
        /// <summary>
        /// CreateMainStream and RemoveMainStream form a pair with no index. AddIncut and
        /// AddFootnote each return a newly added PageStream.
        /// </summary>
        [System.Runtime.InteropServices.DispId (6)]
        [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.Interface)]
        virtual extern public PageStream CreateMainStream ();
        [System.Runtime.InteropServices.DispId (7)]
        virtual extern public void RemoveMainStream ();
        [System.Runtime.InteropServices.DispId (8)]
        [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.Interface)]
        virtual extern public PageStream AddIncut ();
        [System.Runtime.InteropServices.DispId (9)]
        [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.Interface)]
        virtual extern public PageStream AddFootnote ();
        /// <summary>
        /// This is an explicit interface implementation, so Application is reachable only through
        /// an IPageStreams reference, not through a PageSectionClass variable.
        /// </summary>
        extern Engine IPageStreams.Application {
            [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Item is public on the class and takes an int Index marshaled in. Unlike the other
        /// members it carries no DispId attribute here.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.Interface)]
        virtual extern public PageStream Item ([System.Runtime.InteropServices.In] int Index);
    }
    
    /// <summary>
    /// The DispIds 3, 5 and 7 skip numbers. Each attribute must keep its own value rather than be
    /// renumbered in sequence.
    /// </summary>
    [System.Runtime.InteropServices.ComImport ()]
    [System.Runtime.InteropServices.Guid ("10002092-0000-1056-976E-008048D53AE3")]
    [System.Runtime.InteropServices.ClassInterface (System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class PageSectionsClass : IPageSections, PageSections {
        /// <summary>
        /// Returns the PageSection at Index. Add returns a newly created section and RemoveAll
        /// takes no arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispId (3)]
        [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.Interface)]
        virtual extern public PageSection Item ([System.Runtime.InteropServices.In] int Index);
        [System.Runtime.InteropServices.DispId (5)]
        [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.Interface)]
        virtual extern public PageSection Add ();
        [System.Runtime.InteropServices.DispId (7)]
        virtual extern public void RemoveAll ();
    }
    
    /// <summary>
    /// PSD_NoSplit is 2, not 0, so a default value of this type means a horizontal split.
    /// </summary>
    public enum PageSplitDirectionEnum {
        PSD_HorizontalSplit = 0,
        PSD_VerticalSplit = 1,
        PSD_NoSplit = 2,
    }
    
    /// <summary>
    /// The four GetAs methods view the stream as a main text, incut, artefact or footnote, matching
    /// the kinds of stream that PageSectionClass and PageStructureClass create.
    /// </summary>
    [System.Runtime.InteropServices.ComImport ()]
    [System.Runtime.InteropServices.Guid ("10002096-0000-1056-976E-008048D53AE3")]
    [System.Runtime.InteropServices.ClassInterface (System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class PageStreamClass : IPageStream, PageStream, IPageElements {
        [System.Runtime.InteropServices.DispId (8)]
        [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.Interface)]
        virtual extern public MainText GetAsMainText ();
        [System.Runtime.InteropServices.DispId (9)]
        [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.Interface)]
        virtual extern public Incut GetAsIncut ();
        [System.Runtime.InteropServices.DispId (10)]
        [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.Interface)]
        virtual extern public Artefact GetAsArtefact ();
        [System.Runtime.InteropServices.DispId (11)]
        [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.Interface)]
        virtual extern public Footnote GetAsFootnote ();
        /// <summary>
        /// Explicit implementation again: Application is reached only through an IPageElements
        /// reference.
        /// </summary>
        extern Engine IPageElements.Application {
            [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.Interface)]
        virtual extern public PageElement Item ([System.Runtime.InteropServices.In] int Index);
    }
    
    /// <summary>
    /// PageStructureClass also implements IPageElements, so like PageStreamClass its Item returns
    /// PageElement objects by index.
    /// </summary>
    [System.Runtime.InteropServices.ComImport ()]
    [System.Runtime.InteropServices.Guid ("10002094-0000-1056-976E-008048D53AE3")]
    [System.Runtime.InteropServices.ClassInterface (System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class PageStructureClass : IPageStructure, PageStructure, IPageElements {
        /// <summary>
        /// CreateHeader is a C# bool. In COM interop it marshals by default as a VARIANT_BOOL, so
        /// true crosses the boundary as -1.
        /// </summary>
        [System.Runtime.InteropServices.DispId (8)]
        [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.Interface)]
        virtual extern public RunningTitle CreateRunningTitle ([System.Runtime.InteropServices.In] bool CreateHeader);
        /// <summary>
        /// Takes no arguments and returns nothing. It is the counterpart of CreateRunningTitle.
        /// </summary>
        [System.Runtime.InteropServices.DispId (9)]
        virtual extern public void DeleteRunningTitles ();
        [System.Runtime.InteropServices.DispId (13)]
        [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.Interface)]
        virtual extern public PageStream AddArtefact ();
        /// <summary>
        /// The get_ prefix together with SpecialName marks this as the getter of an indexed
        /// BackgroundLayer property, with Position as its index.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId (15)]
        [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.Interface)]
        virtual extern public BackgroundLayer get_BackgroundLayer ([System.Runtime.InteropServices.In] int Position);
        /// <summary>
        /// Returns a newly added BackgroundLayer. RemoveBackgroundLayer takes an int Position, the
        /// same kind of index the getter uses.
        /// </summary>
        [System.Runtime.InteropServices.DispId (16)]
        [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.Interface)]
        virtual extern public BackgroundLayer AddBackgroundLayer ();
        [System.Runtime.InteropServices.DispId (17)]
        virtual extern public void RemoveBackgroundLayer ([System.Runtime.InteropServices.In] int Position);
        /// <summary>
        /// Follows the same indexed-getter pattern as get_BackgroundLayer, keyed by an int
        /// Position.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId (19)]
        [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.Interface)]
        virtual extern public BlackSeparator get_BlackSeparator ([System.Runtime.InteropServices.In] int Position);
        /// <summary>
        /// Returns a newly added BlackSeparator. RemoveBlackSeparator takes an int Position like
        /// the getter.
        /// </summary>
        [System.Runtime.InteropServices.DispId (20)]
        [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.Interface)]
        virtual extern public BlackSeparator AddBlackSeparator ();
        [System.Runtime.InteropServices.DispId (21)]
        virtual extern public void RemoveBlackSeparator ([System.Runtime.InteropServices.In] int Position);
        /// <summary>
        /// This Application property is reachable only through an IPageElements reference.
        /// </summary>
        extern Engine IPageElements.Application {
            [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Item takes an int Index and returns the PageElement at that index as an interface
        /// pointer.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.Interface)]
        virtual extern public PageElement Item ([System.Runtime.InteropServices.In] int Index);
    }
    
    /// <summary>
    /// Alignments are numbered 0 to 3, so PA_Left is the default value of this type.
    /// </summary>
    public enum ParagraphAlignmentEnum {
        PA_Left = 0,
        PA_Center = 1,
        PA_Right = 2,
        PA_Justify = 3,
    }
}
