namespace FREngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// COM calls these methods on the sink passed to Advise; with ClassInterfaceType.None only the
    /// IFRDocumentEvents interface is exposed to COM.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IFRDocumentEvents_SinkHelper : IFRDocumentEvents
    {
        /// <summary>
        /// Each helper carries one handler, set on only one of these three fields by the event it
        /// was created for; the other two stay null, so that helper forwards just one kind of
        /// callback.
        /// </summary>
        public IFRDocumentEvents_OnProgressEventHandler m_OnProgressDelegate = null;
        public IFRDocumentEvents_OnRecognizerTipEventHandler m_OnRecognizerTipDelegate = null;
        public IFRDocumentEvents_OnPageProcessedEventHandler m_OnPageProcessedDelegate = null;
        /// <summary>
        /// Cookie returned by IConnectionPoint.Advise for this helper; the provider passes it to
        /// Unadvise when the matching handler is removed.
        /// </summary>
        public int m_dwCookie = 0;

        /// <summary>
        /// Internal so that only the event provider in this assembly creates helpers, keeping each
        /// one paired with an Advise cookie.
        /// </summary>
        internal IFRDocumentEvents_SinkHelper()
        {
        }

        /// <summary>
        /// Cancel is passed by reference so a handler can set it and the value is returned to the
        /// engine; with no handler attached it is left as the engine sent it.
        /// </summary>
        public void OnProgress(FRDocument Document, int PageIndex, ref bool Cancel)
        {
            if (m_OnProgressDelegate != null)
                m_OnProgressDelegate(Document, PageIndex, ref Cancel);
        }

        /// <summary>
        /// Same forwarding rule as OnProgress: a null delegate means the tip is dropped and Cancel
        /// comes back unchanged.
        /// </summary>
        public void OnRecognizerTip(FRDocument Document, string Message, ref bool Cancel)
        {
            if (m_OnRecognizerTipDelegate != null)
                m_OnRecognizerTipDelegate(Document, Message, ref Cancel);
        }

        /// <summary>
        /// No Cancel parameter here, so a page-processed handler can only observe the stage, not
        /// stop processing.
        /// </summary>
        public void OnPageProcessed(FRDocument Document, int PageIndex, PageProcessingStageEnum ProcessingStage)
        {
            if (m_OnPageProcessedDelegate != null)
                m_OnPageProcessedDelegate(Document, PageIndex, ProcessingStage);
        }
    }

    internal sealed class IFRDocumentEvents_EventProvider : IFRDocumentEvents_Event, IDisposable
    {
        /// <summary>
        /// Dispose unadvises every helper still attached and releases the connection point, then
        /// suppresses finalization; a later add calls Init again.
        /// </summary>
        public void Dispose()
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint != null)
                {
                    try
                    {
                        if (m_aEventSinkHelpers != null)
                        {
                            int tCount = m_aEventSinkHelpers.Count;
                            for (int i = 0; i < tCount; i++)
                            {
                                IFRDocumentEvents_SinkHelper tEventSinkHelper = (IFRDocumentEvents_SinkHelper)m_aEventSinkHelpers[i];
                                m_ConnectionPoint.Unadvise(tEventSinkHelper.m_dwCookie);
                            }
                        }
                    }
                    finally
                    {
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            GC.SuppressFinalize(this);
        }

        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Precondition: m_ConnectionPointContainer was set by the constructor; Init replaces both
        /// the connection point and the helper list.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            // This IID selects the outgoing event interface on the connection point container; it
            // must match the interface that IFRDocumentEvents_SinkHelper implements, or Advise
            // will fail to hook the sink.
            Guid tmpGuid = new Guid(0x10001088, 0x0000, 0x1056, 0x97, 0x6E, 0x00, 0x80, 0x48, 0xD5,
                                    0x3A, 0xE3);
            // FindConnectionPoint is called on the object passed to the constructor; if that
            // object does not expose this interface, the COM call fails and the add accessor that
            // called Init throws, leaving no helper attached.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out tempConnectionPoint);
            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)tempConnectionPoint;
            // A new list is created on every Init, so helpers from an earlier connection point are
            // never mixed with ones from the current one.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// All three events follow the same add/remove pattern; a change to the locking or teardown
        /// in one should be made in all three.
        /// </summary>
        public event IFRDocumentEvents_OnProgressEventHandler OnProgress
        {
            add
            {
                // Locking on this serializes add and remove across all three events, since they
                // share the connection point, the helper list and the lazy Init/teardown; code
                // outside that also locks on this instance will contend with these accessors.
                System.Threading.Monitor.Enter(this);
                try
                {
                    // Init runs lazily on the first add after construction or after the last
                    // remove, so the connection point is looked up only while at least one handler
                    // is attached.
                    if (m_ConnectionPoint == null)
                        Init();
                    // Each add creates its own sink helper and its own Advise subscription, so
                    // every handler is a separate connection to the COM source and is called once
                    // per event through that helper.
                    IFRDocumentEvents_SinkHelper tEventSinkHelper = new IFRDocumentEvents_SinkHelper();
                    int tCookie;
                    // Advise comes before the delegate is stored; if it throws, the helper is
                    // never added to the list and no cookie needs undoing. The returned cookie is
                    // the only handle Unadvise accepts, so it is kept on the helper.
                    m_ConnectionPoint.Advise(tEventSinkHelper, out tCookie);
                    tEventSinkHelper.m_dwCookie = tCookie;
                    tEventSinkHelper.m_OnProgressDelegate = value;
                    m_aEventSinkHelpers.Add(tEventSinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }

            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        int tCount = m_aEventSinkHelpers.Count;
                        for (int i = 0; i < tCount; i++)
                        {
                            IFRDocumentEvents_SinkHelper tEventSinkHelper = (IFRDocumentEvents_SinkHelper)m_aEventSinkHelpers[i];
                            // The delegate is compared with Equals, so an equal delegate (same
                            // target and method) removes the helper, not only the identical
                            // instance that was added; helpers created by the other two events
                            // have this field null and are skipped by the null check.
                            if ((tEventSinkHelper.m_OnProgressDelegate != null) &&
                                (tEventSinkHelper.m_OnProgressDelegate.Equals(value) == true))
                            {
                                // Remove the entry before Unadvise so the list no longer holds the
                                // helper even if Unadvise throws; the loop then breaks, so only
                                // the first helper whose delegate equals the value is detached,
                                // and a handler added twice needs two removals.
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(tEventSinkHelper.m_dwCookie);
                                // tCount was read before RemoveAt, so a value of 1 means the list
                                // is now empty; the connection point is released and both fields
                                // are nulled, and the next add calls Init again to build a fresh
                                // connection point and list.
                                if (tCount <= 1)
                                {
                                    // ReleaseComObject drops this wrapper's reference to the
                                    // connection point; after this, m_ConnectionPoint must not be
                                    // used until Init assigns it again, which is why it is set to
                                    // null straight after.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    // A null list is what the remove accessors test for, so
                                    // removing any handler while nothing is attached is a no-op
                                    // instead of a NullReferenceException.
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same add/remove rules as OnProgress, matching on m_OnRecognizerTipDelegate.
        /// </summary>
        public event IFRDocumentEvents_OnRecognizerTipEventHandler OnRecognizerTip
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_ConnectionPoint == null)
                        Init();
                    IFRDocumentEvents_SinkHelper tEventSinkHelper = new IFRDocumentEvents_SinkHelper();
                    int tCookie;
                    m_ConnectionPoint.Advise(tEventSinkHelper, out tCookie);
                    tEventSinkHelper.m_dwCookie = tCookie;
                    tEventSinkHelper.m_OnRecognizerTipDelegate = value;
                    m_aEventSinkHelpers.Add(tEventSinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }

            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        int tCount = m_aEventSinkHelpers.Count;
                        for (int i = 0; i < tCount; i++)
                        {
                            IFRDocumentEvents_SinkHelper tEventSinkHelper = (IFRDocumentEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if ((tEventSinkHelper.m_OnRecognizerTipDelegate != null) &&
                                (tEventSinkHelper.m_OnRecognizerTipDelegate.Equals(value) == true))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(tEventSinkHelper.m_dwCookie);
                                if (tCount <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same add/remove rules as OnProgress, matching on m_OnPageProcessedDelegate.
        /// </summary>
        public event IFRDocumentEvents_OnPageProcessedEventHandler OnPageProcessed
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_ConnectionPoint == null)
                        Init();
                    IFRDocumentEvents_SinkHelper tEventSinkHelper = new IFRDocumentEvents_SinkHelper();
                    int tCookie;
                    m_ConnectionPoint.Advise(tEventSinkHelper, out tCookie);
                    tEventSinkHelper.m_dwCookie = tCookie;
                    tEventSinkHelper.m_OnPageProcessedDelegate = value;
                    m_aEventSinkHelpers.Add(tEventSinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }

            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_aEventSinkHelpers != null)
                    {
                        int tCount = m_aEventSinkHelpers.Count;
                        for (int i = 0; i < tCount; i++)
                        {
                            IFRDocumentEvents_SinkHelper tEventSinkHelper = (IFRDocumentEvents_SinkHelper)m_aEventSinkHelpers[i];
                            if ((tEventSinkHelper.m_OnPageProcessedDelegate != null) &&
                                (tEventSinkHelper.m_OnPageProcessedDelegate.Equals(value) == true))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(tEventSinkHelper.m_dwCookie);
                                if (tCount <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// The RCW must implement IConnectionPointContainer, otherwise the cast throws
        /// InvalidCastException here at construction rather than on the first add.
        /// </summary>
        public IFRDocumentEvents_EventProvider(Object RCWObj)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)RCWObj;
        }
    }

    /// <summary>
    /// Available modules
    /// </summary>
    public abstract class AvailableEngineModulesFlags
    {
        /// <summary>
        /// 1D Barcode module
        /// </summary>
        public const int AEM_1DBarcode = 1;
        /// <summary>
        /// PDF417 Barcode module
        /// </summary>
        public const int AEM_PDF417 = 2;
        /// <summary>
        /// Aztec Barcode module
        /// </summary>
        public const int AEM_Aztec = 4;
        /// <summary>
        /// QR code Barcode module
        /// </summary>
        public const int AEM_QRCode = 8;
        /// <summary>
        /// DataMatrix Barcode module
        /// </summary>
        public const int AEM_DataMatrix = 16;
        /// <summary>
        /// Barcode auto-location technology
        /// </summary>
        public const int AEM_BarcodeAutolocation = 32;
        /// <summary>
        /// IFRDocument::AnalyzeText method available
        /// </summary>
        public const int AEM_Analyze = 64;
        /// <summary>
        /// Full text indexing
        /// </summary>
        public const int AEM_FullTextIndexDA = 128;
        /// <summary>
        /// Flexible forms processing
        /// </summary>
        public const int AEM_FlexiFormsDA = 256;
        /// <summary>
        /// Cyrillic handprint support
        /// </summary>
        public const int AEM_CyrillicHandprint = 512;
        /// <summary>
        /// OMR module
        /// </summary>
        public const int AEM_OMR = 1024;
        /// <summary>
        /// ExtendedCharacterInfo enabled
        /// </summary>
        public const int AEM_ExtendedCharacterInfo = 2048;
        /// <summary>
        /// Full ASCII table support
        /// </summary>
        public const int AEM_ASCII = 4096;
        /// <summary>
        /// Open PDF support
        /// </summary>
        public const int AEM_OpenPDF = 8192;
        /// <summary>
        /// User patterns allowed
        /// </summary>
        public const int AEM_UserPatterns = 16384;
        /// <summary>
        /// Balanced recognition mode
        /// </summary>
        public const int AEM_BalancedMode = 32768;
        /// <summary>
        /// Fast recognition mode
        /// </summary>
        public const int AEM_FastMode = 65536;
        /// <summary>
        /// Camera-based OCR available
        /// </summary>
        public const int AEM_CameraOCR = 131072;
        /// <summary>
        /// Color detection possible
        /// </summary>
        public const int AEM_ColorFiltering = 262144;
    }

    /// <summary>
    /// Available export formats
    /// </summary>
    public abstract class AvailableExportFormatesFlags
    {
        /// <summary>
        /// Rich-Text Format (*.rtf)
        /// </summary>
        public const int AEF_RTF = 1;
        /// <summary>
        /// HTML Documents (*.html)
        /// </summary>
        public const int AEF_HTML = 2;
        /// <summary>
        /// Microsoft Excel (*.xls)
        /// </summary>
        public const int AEF_XLS = 4;
        /// <summary>
        /// Adobe PDF (*.pdf)
        /// </summary>
        public const int AEF_PDF = 8;
        /// <summary>
        /// Text Files (*.txt)
        /// </summary>
        public const int AEF_Text = 32;
        /// <summary>
        /// Adobe PDF with image text layer (*.pdf)
        /// </summary>
        public const int AEF_PDFImageOnly = 64;
        /// <summary>
        /// XML (*.xml)
        /// </summary>
        public const int AEF_XML = 128;
        /// <summary>
        /// Microsoft PowerPoint (*.ppt)
        /// </summary>
        public const int AEF_PPT = 256;
        /// <summary>
        /// PDF/A (*.pdf)
        /// </summary>
        public const int AEF_PDFA = 512;
        /// <summary>
        /// Compressed PDF (*.pdf)
        /// </summary>
        public const int AEF_PDFMRC = 2048;
    }

    /// <summary>
    /// Available language sets
    /// </summary>
    public abstract class AvailableLanguageSetsFlags
    {
        /// <summary>
        /// General Purpose languages
        /// </summary>
        public const int ALS_Standard = 1;
        /// <summary>
        /// Data Capture languages
        /// </summary>
        public const int ALS_DataCapture = 2;
        /// <summary>
        /// Artificial languages
        /// </summary>
        public const int ALS_Artificial = 4;
        /// <summary>
        /// FineReader XIX languages
        /// </summary>
        public const int ALS_FineReaderXIX = 8;
        /// <summary>
        /// Programming Languages
        /// </summary>
        public const int ALS_Programming = 16;
        /// <summary>
        /// User-defined languages
        /// </summary>
        public const int ALS_User = 32;
        /// <summary>
        /// CJK languages
        /// </summary>
        public const int ALS_CJK = 64;
        /// <summary>
        /// Hebrew language
        /// </summary>
        public const int ALS_Hebrew = 128;
        /// <summary>
        /// Thai language
        /// </summary>
        public const int ALS_Thai = 256;
        /// <summary>
        /// Vietnamese language
        /// </summary>
        public const int ALS_Vietnamese = 512;
        /// <summary>
        /// Arabic language
        /// </summary>
        public const int ALS_Arabic = 1024;
    }

    /// <summary>
    /// Available recognition text types
    /// </summary>
    public abstract class AvailableTextTypesFlags
    {
        /// <summary>
        /// Normal type
        /// </summary>
        public const int ATT_Normal = 1;
        /// <summary>
        /// Typewriter type
        /// </summary>
        public const int ATT_Typewriter = 2;
        /// <summary>
        /// Dotty Matrix
        /// </summary>
        public const int ATT_Matrix = 4;
        /// <summary>
        /// Index type
        /// </summary>
        public const int ATT_Index = 8;
        /// <summary>
        /// Handprinted text
        /// </summary>
        public const int ATT_Handprinted = 16;
        /// <summary>
        /// OCR-A
        /// </summary>
        public const int ATT_OCR_A = 32;
        /// <summary>
        /// OCR-B
        /// </summary>
        public const int ATT_OCR_B = 64;
        /// <summary>
        /// MICR_E13B
        /// </summary>
        public const int ATT_MICR_E13B = 128;
        /// <summary>
        /// Gothic
        /// </summary>
        public const int ATT_Gothic = 256;
        /// <summary>
        /// MICR_CMC7
        /// </summary>
        public const int ATT_MICR_CMC7 = 512;
        /// <summary>
        /// Fax
        /// </summary>
        public const int ATT_Fax = 1024;
    }

    /// <summary>
    /// Available visual components
    /// </summary>
    public abstract class AvailableVisualComponentsFlags
    {
        /// <summary>
        /// Image Viewer
        /// </summary>
        public const int AVC_ImageViewer = 1;
        /// <summary>
        /// Document Viewer
        /// </summary>
        public const int AVC_DocumentViewer = 2;
        /// <summary>
        /// Text Editor
        /// </summary>
        public const int AVC_TextEditor = 4;
        /// <summary>
        /// Text Validator
        /// </summary>
        public const int AVC_TextValidator = 8;
        /// <summary>
        /// Scanning dialog
        /// </summary>
        public const int AVC_Scanning = 16;
        /// <summary>
        /// Dialog for editing patterns
        /// </summary>
        public const int AVC_Training = 32;
    }

    /// <summary>
    /// Regulates save behavior of the Background layer for grayscale or color images.
    /// </summary>
    public enum BackgroundColorModeEnum
    {
        /// <summary>
        /// Image not saved.
        /// </summary>
        BCM_DontSave = 0,
        /// <summary>
        /// Convert color image into black and white (monochrome) image.
        /// </summary>
        BCM_BlackWhite = 1,
        /// <summary>
        /// If image has inverted text and diagrams, it is converted into black and white image, otherwise it is converted into color one.
        /// </summary>
        BCM_ColorForInverted = 2,
        /// <summary>
        /// Save image as color one.
        /// </summary>
        BCM_Color = 3,
    }

    /// <summary>
    /// Represents a Barcode block of a page.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("10002005-0000-1056-976E-008048D53AE3")]
    public partial class BarcodeBlockClass : IBarcodeBlock, BarcodeBlock
    {
        /// <summary>
        /// Shifts the block by the given offsets in page coordinates; negative values move left or
        /// up.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Move([In] int deltaX, [In] int deltaY);
        /// <summary>
        /// The GetAs* methods return this block through a typed interface; the result for a type
        /// that does not match the block comes from the engine.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern TextBlock GetAsTextBlock();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(21), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern BarcodeBlock GetAsBarcodeBlock();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(22), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern RasterPictureBlock GetAsRasterPictureBlock();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(23), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern TableBlock GetAsTableBlock();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(24), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern CheckmarkBlock GetAsCheckmarkBlock();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(25), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern CheckmarkGroup GetAsCheckmarkGroup();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(26), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern SeparatorBlock GetAsSeparatorBlock();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(27), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern SeparatorGroup GetAsSeparatorGroup();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(28), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern VectorPictureBlock GetAsVectorPictureBlock();
        /// <summary>
        /// Copies settings from another barcode block into this one; the From block is passed as a
        /// COM interface.
        /// </summary>
        [DispId(58), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] BarcodeBlock From);
    }

    /// <summary>
    /// Barcode orientation.
    /// </summary>
    public enum BarcodeOrientationEnum
    {
        /// <summary>
        /// Orientation is unknown.
        /// </summary>
        BO_Unknown = 0,
        /// <summary>
        /// Left-to-Right.
        /// </summary>
        BO_Left_To_Right = 1,
        /// <summary>
        /// Down-to-Top.
        /// </summary>
        BO_Down_To_Top = 2,
        /// <summary>
        /// Right-to-Left.
        /// </summary>
        BO_Right_To_Left = 4,
        /// <summary>
        /// Top-to-Down.
        /// </summary>
        BO_Top_To_Down = 8,
        /// <summary>
        /// Orientation directions will be auto-detected.
        /// </summary>
        BO_Autodetect = 15,
    }

    /// <summary>
    /// Provides properties for barcode recognition.
    /// </summary>
    [ComImport, Guid("10002020-0000-1056-976E-008048D53AE3"), ClassInterface(ClassInterfaceType.None)]
    public class BarcodeParamsClass : IBarcodeParams, BarcodeParams
    {
        /// <summary>
        /// The Save/Load methods below persist these barcode parameters to a file path or to
        /// memory.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] BarcodeParams From);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        /// <summary>
        /// Returns an int that LoadFromMemory takes back as HGlobal, so the value is treated as a
        /// memory handle; as an int it is 32 bits wide.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int SaveToMemory();
        /// <summary>
        /// HGlobal is the value produced by SaveToMemory; the parameter is an int, matching that
        /// return type.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void LoadFromMemory([In] int HGlobal);
    }

    /// <summary>
    /// Barcode supplement type.
    /// </summary>
    public enum BarcodeSupplementTypeEnum
    {
        /// <summary>
        /// Supplement type is unknown.
        /// </summary>
        BS_Unknown = 0,
        /// <summary>
        /// No supplement.
        /// </summary>
        BS_Void = 1,
        /// <summary>
        /// Barcode has 2-digits supplement.
        /// </summary>
        BS_2Digits = 2,
        /// <summary>
        /// Barcode has 5-digits supplement.
        /// </summary>
        BS_5Digits = 4,
        /// <summary>
        /// Supplement type will be auto-detected.
        /// </summary>
        BS_Autodetect = 7,
    }

    /// <summary>
    /// Barcode type.
    /// </summary>
    public enum BarcodeTypeEnum
    {
        /// <summary>
        /// Unknown barcode type.
        /// </summary>
        BT_Unknown = 0,
        /// <summary>
        /// Code 39
        /// </summary>
        BT_Code39 = 1,
        /// <summary>
        /// Interleaved 2of5
        /// </summary>
        BT_Interleaved25 = 2,
        /// <summary>
        /// EAN 13
        /// </summary>
        BT_EAN13 = 4,
        /// <summary>
        /// Code 128
        /// </summary>
        BT_Code128 = 8,
        /// <summary>
        /// EAN 8
        /// </summary>
        BT_EAN8 = 16,
        /// <summary>
        /// PDF417
        /// </summary>
        BT_PDF417 = 32,
        /// <summary>
        /// Codabar
        /// </summary>
        BT_Codabar = 64,
        /// <summary>
        /// UPCE
        /// </summary>
        BT_UPCE = 128,
        /// <summary>
        /// Industrial 2of5
        /// </summary>
        BT_Industrial25 = 256,
        /// <summary>
        /// IATA 2of5
        /// </summary>
        BT_IATA25 = 512,
        /// <summary>
        /// Matrix 2of5
        /// </summary>
        BT_Matrix25 = 1024,
        /// <summary>
        /// Code 93
        /// </summary>
        BT_Code93 = 2048,
        /// <summary>
        /// POSTNET
        /// </summary>
        BT_PostNet = 4096,
        /// <summary>
        /// UCC 128
        /// </summary>
        BT_UCC128 = 8192,
        /// <summary>
        /// Patch code T
        /// </summary>
        BT_Patch = 16384,
        /// <summary>
        /// Aztec Code
        /// </summary>
        BT_Aztec = 32768,
        /// <summary>
        /// Data Matrix
        /// </summary>
        BT_DataMatrix = 65536,
        /// <summary>
        /// QR code
        /// </summary>
        BT_QRCode = 131072,
        /// <summary>
        /// UPCA
        /// </summary>
        BT_UPCA = 262144,
        /// <summary>
        /// Barcode type will be auto-detected.
        /// </summary>
        BT_Autodetect = 524287,
    }

    /// <summary>
    /// Provides access to specific language settings.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("1000200F-0000-1056-976E-008048D53AE3")]
    public class BaseLanguageClass : IBaseLanguage, BaseLanguage
    {
        /// <summary>
        /// UserProperty is an indexed property split into get/set accessors sharing DispId 13;
        /// values cross as VARIANTs, so any COM-marshalable object can be stored by name.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [SpecialName, DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern object get_UserProperty([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [SpecialName, DispId(13), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void set_UserProperty([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object Result);
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] BaseLanguage From);
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [DispId(16), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        /// <summary>
        /// Same int-handle round trip as BarcodeParamsClass: the value returned here is what
        /// LoadFromMemory accepts.
        /// </summary>
        [DispId(17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int SaveToMemory();
        [DispId(18), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void LoadFromMemory([In] int HGlobal);
    }

    /// <summary>
    /// Set of letters in the application language.
    /// </summary>
    public enum BaseLanguageLetterSetEnum
    {
        /// <summary>
        /// Letters of the alphabet.
        /// </summary>
        BLLS_Alphabet = 0,
        /// <summary>
        /// Letters considered a prefix when validating.
        /// </summary>
        BLLS_Prefixes = 1,
        /// <summary>
        /// Letters considered a suffix when validating.
        /// </summary>
        BLLS_Suffixes = 2,
        /// <summary>
        /// Letters that are skipped during validation and marked as Uncertain.
        /// </summary>
        BLLS_IgnorableLetters = 3,
        /// <summary>
        /// Letters that may appear as subscripts.
        /// </summary>
        BLLS_SubscriptAlphabet = 4,
        /// <summary>
        /// Letters that may appear as superscripts.
        /// </summary>
        BLLS_SuperscriptAlphabet = 5,
    }

    /// <summary>
    /// Collection of available languages.
    /// </summary>
    [ComImport, Guid("1000200E-0000-1056-976E-008048D53AE3"), ClassInterface(ClassInterfaceType.None)]
    public class BaseLanguagesClass : IBaseLanguages, BaseLanguages
    {
        /// <summary>
        /// Items are addressed by integer index, and Remove takes the same index.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern BaseLanguage Item([In] int Index);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Add([In, MarshalAs(UnmanagedType.Interface)] BaseLanguage Language);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Remove([In] int Index);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void RemoveAll();
    }

    /// <summary>
    /// Defines the location of the zone on the page.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("10002003-0000-1056-976E-008048D53AE3")]
    public partial class BlockClass : IBlock, Block
    {
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Move([In] int deltaX, [In] int deltaY);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern TextBlock GetAsTextBlock();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(21), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern BarcodeBlock GetAsBarcodeBlock();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(22), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern RasterPictureBlock GetAsRasterPictureBlock();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(23), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern TableBlock GetAsTableBlock();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(24), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern CheckmarkBlock GetAsCheckmarkBlock();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(25), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern CheckmarkGroup GetAsCheckmarkGroup();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(26), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern SeparatorBlock GetAsSeparatorBlock();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(27), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern SeparatorGroup GetAsSeparatorGroup();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(28), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern VectorPictureBlock GetAsVectorPictureBlock();
    }

    /// <summary>
    /// Defines the layer a block belongs to.
    /// </summary>
    public enum BlockLayerTypeEnum
    {
        /// <summary>
        /// Unknown.
        /// </summary>
        BLT_Unknown = 0,
        /// <summary>
        /// Background layer.
        /// </summary>
        BLT_Background = 1,
        /// <summary>
        /// Foreground layer.
        /// </summary>
        BLT_Foreground = 2,
        /// <summary>
        /// Hidden layer.
        /// </summary>
        BLT_Hidden = 3,
    }

    /// <summary>
    /// Defines recognition status.
    /// </summary>
    public enum BlockRecognitionStatusEnum
    {
        /// <summary>
        /// Block not processed.
        /// </summary>
        BRS_NotRecognized = 0,
        /// <summary>
        /// Block partially recognized.
        /// </summary>
        BRS_PartiallyRecognized = 1,
        /// <summary>
        /// Block processed completely.
        /// </summary>
        BRS_Complete = 2,
    }

    /// <summary>
    /// Defines text zone role. Applicable to text blocks only.
    /// </summary>
    public enum BlockRoleEnum
    {
        /// <summary>
        /// Block with unknown role.
        /// </summary>
        BR_Unknown = 0,
        /// <summary>
        /// Block is a running title.
        /// </summary>
        BR_RunningTitle = 1,
        /// <summary>
        /// Block contains the main text.
        /// </summary>
        BR_MainText = 2,
        /// <summary>
        /// Block is an incut text block.
        /// </summary>
        BR_IncutText = 3,
        /// <summary>
        /// Block contains the caption.
        /// </summary>
        BR_Caption = 4,
        /// <summary>
        /// Block is a line numbering block.
        /// </summary>
        BR_LineNumbers = 5,
        /// <summary>
        /// Block contains an artifact.
        /// </summary>
        BR_Artefact = 6,
    }

    /// <summary>
    /// Contains block type information.
    /// </summary>
    public enum BlockTypeEnum
    {
        /// <summary>
        /// Text block.
        /// </summary>
        BT_Text = 0,
        /// <summary>
        /// Raster image.
        /// </summary>
        BT_RasterPicture = 1,
        /// <summary>
        /// Table.
        /// </summary>
        BT_Table = 2,
        /// <summary>
        /// Barcode block.
        /// </summary>
        BT_Barcode = 3,
        /// <summary>
        /// Checkmark.
        /// </summary>
        BT_Checkmark = 4,
        /// <summary>
        /// Checkmark group.
        /// </summary>
        BT_CheckmarkGroup = 5,
        /// <summary>
        /// Vector image.
        /// </summary>
        BT_VectorPicture = 6,
        /// <summary>
        /// Separator.
        /// </summary>
        BT_Separator = 7,
        /// <summary>
        /// Separator group.
        /// </summary>
        BT_SeparatorGroup = 8,
    }

    /// <summary>
    /// Table border description flags.
    /// </summary>
    public abstract class BorderFlags
    {
        /// <summary>
        /// Top border
        /// </summary>
        public const int BF_Top = 1;
        /// <summary>
        /// Bottom border
        /// </summary>
        public const int BF_Bottom = 2;
        /// <summary>
        /// Left border.
        /// </summary>
        public const int BF_Left = 4;
        /// <summary>
        /// Right border.
        /// </summary>
        public const int BF_Right = 8;
    }

    /// <summary>
    /// Contains information about text lines direction in a Chinese/Japanese/Korean language.
    /// </summary>
    public enum CJKTextDirectionEnum
    {
        /// <summary>
        /// Text lines are oriented horizontally.
        /// </summary>
        CJKTD_Horizontal = 0,
        /// <summary>
        /// Text lines are oriented vertically.
        /// </summary>
        CJKTD_Vertical = 1,
        /// <summary>
        /// Text lines are placed either vertically or horizontally.
        /// </summary>
        CJKTD_Autodetect = 2,
    }

    /// <summary>
    /// Defines the position of the caption.
    /// </summary>
    public enum CaptionPositionEnum
    {
        /// <summary>
        /// Top
        /// </summary>
        CP_Top = 0,
        /// <summary>
        /// Bottom
        /// </summary>
        CP_Bottom = 1,
        /// <summary>
        /// Left
        /// </summary>
        CP_Left = 2,
        /// <summary>
        /// Right
        /// </summary>
        CP_Right = 3,
        /// <summary>
        /// Inside
        /// </summary>
        CP_Inside = 4,
    }

    /// <summary>
    /// Provides access to the collection of captions.
    /// </summary>
    [ComImport, Guid("100020B8-0000-1056-976E-008048D53AE3"), ClassInterface(ClassInterfaceType.None)]
    public class CaptionsClass : ICaptions, Captions
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern Caption Item([In] int Index);
        /// <summary>
        /// Creates a caption at the given position that holds the Text page element, and returns it
        /// as a Caption.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern Caption CreateCaption([In, ComAliasName("FREngine.CaptionPositionEnum")] CaptionPositionEnum Position, [In, MarshalAs(UnmanagedType.Interface)] PageElement Text);
        /// <summary>
        /// Removes every caption in the collection.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void DeleteAll();
    }

    /// <summary>
    /// Defines how words will be recognized — either as title words (i.e. Title Case) or lowercase words.
    /// </summary>
    public enum CaseRecognitionModeEnum
    {
        /// <summary>
        /// Words are analyzed as lowercase words or title words.
        /// </summary>
        CRM_AutoCase = 0,
        /// <summary>
        /// Words are analyzed as lowercase words.
        /// </summary>
        CRM_SmallCase = 1,
        /// <summary>
        /// Words are analyzed as title words.
        /// </summary>
        CRM_CapitalCase = 2,
    }
}
