/*
 * Declares managed views of COM interfaces for a recognition engine's pages, page collections,
 * rectangles, fuzzy-string collections, styles, hyperlinks, fonts, export parameters, images and
 * footnote series, plus delegate types for two event sink interfaces. Every method is marked
 * InternalCall with the Runtime code type, so it has no managed body. Each call is forwarded by
 * the runtime's COM interop layer to the object behind the interface Guid. The two event
 * interfaces are IUnknown-only callbacks that the engine invokes on a sink, and each delegate
 * reproduces one sink method's signature. The dual interfaces can be called early-bound through
 * the vtable or late-bound through IDispatch using their DispId numbers.
 */
namespace FREngine {
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  /// <summary>
  /// This callback interface derives from IUnknown only, so its methods are reached strictly by
  /// vtable slot. The declaration order of the four methods fixes those slots, and moving one would
  /// route calls to the wrong method.
  /// </summary>
  [Guid("10001083-0000-1056-976E-008048D53AE3")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  [ComImport()]
  public interface IFRPageEvents
  {
    /// <summary>
    /// Cancel is marshaled in and back out by reference, so a sink can set it to true and the
    /// caller reads the changed value after the call returns. OnRecognizerTip and OnRegionProcessed
    /// use the same pattern.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void OnProgress([In, MarshalAs(UnmanagedType.Interface)] FRPage Sender, [In] int Percentage, [In, Out] ref bool Cancel);
    /// <summary>
    /// Tip arrives as a COM BSTR, which interop converts to a managed string before the sink sees
    /// it.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void OnRecognizerTip([In, MarshalAs(UnmanagedType.Interface)] FRPage Sender, [In, MarshalAs(UnmanagedType.BStr)] string Tip, [In, Out] ref bool Cancel);
    /// <summary>
    /// RecognitionPassNumber and Region are inputs only; as in the two callbacks above, Cancel is
    /// the one value the sink can hand back.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void OnRegionProcessed([In, MarshalAs(UnmanagedType.Interface)] FRPage Sender, [In] int RecognitionPassNumber, [In, MarshalAs(UnmanagedType.Interface)] Region Region, [In, Out] ref bool Cancel);
    /// <summary>
    /// This is the only page callback without a Cancel parameter, so the sink receives the stage
    /// but has no way to signal cancellation through this method.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void OnPageProcessed([In, MarshalAs(UnmanagedType.Interface)] FRPage Sender, [In, ComAliasName("FREngine.PageProcessingStageEnum")] PageProcessingStageEnum Stage);
  }
  /// <summary>
  /// ComVisible(false) hides these delegates from COM. Each one repeats the parameter list and
  /// marshaling attributes of the matching IFRPageEvents method, so a delegate signature and its
  /// sink method must change together.
  /// </summary>
  [ComVisible(false)]
  public delegate void IFRPageEvents_OnPageProcessedEventHandler([In, MarshalAs(UnmanagedType.Interface)] FRPage Sender, [In, ComAliasName("FREngine.PageProcessingStageEnum")] PageProcessingStageEnum Stage);

  /// <summary>
  /// Because Cancel is a ref parameter here too, a handler's assignment to it is visible to the
  /// code that invoked the delegate once the call returns.
  /// </summary>
  [ComVisible(false)]
  public delegate void IFRPageEvents_OnProgressEventHandler([In, MarshalAs(UnmanagedType.Interface)] FRPage Sender, [In] int Percentage, [In, Out] ref bool Cancel);

  [ComVisible(false)]
  public delegate void IFRPageEvents_OnRecognizerTipEventHandler([In, MarshalAs(UnmanagedType.Interface)] FRPage Sender, [In, MarshalAs(UnmanagedType.BStr)] string Tip, [In, Out] ref bool Cancel);

  [ComVisible(false)]
  public delegate void IFRPageEvents_OnRegionProcessedEventHandler([In, MarshalAs(UnmanagedType.Interface)] FRPage Sender, [In] int RecognitionPassNumber, [In, MarshalAs(UnmanagedType.Interface)] Region Region, [In, Out] ref bool Cancel);

  [Guid("10001082-0000-1056-976E-008048D53AE3")]
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
  [ComImport()]
  public partial interface IFRPages
  {
    /// <summary>
    /// DispId values are the dispatch identifiers used by late-bound IDispatch callers, while
    /// early-bound callers go through the vtable in declaration order. Changing an id or reordering
    /// these methods breaks the matching kind of caller.
    /// </summary>
    [DispId(3)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void Remove(int Index);
    /// <summary>
    /// NewOrder is passed as an engine LongsCollection interface rather than a managed array, so
    /// the caller has to build it with that collection type.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(4)]
    void Renumber([MarshalAs(UnmanagedType.Interface)] LongsCollection NewOrder);
    [DispId(5)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void Swap(int FirstIndex, int SecondIndex);
    /// <summary>
    /// Find maps a page interface pointer to an int index, and Item below maps an index back to the
    /// page.
    /// </summary>
    [DispId(6)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    int Find([In, MarshalAs(UnmanagedType.Interface)] FRPage Page);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(7)]
    [return: MarshalAs(UnmanagedType.Interface)]
    FRPage Item([In] int Index);
  }

  /// <summary>
  /// This is a second IUnknown-only sink, for changes to the page collection. As with
  /// IFRPageEvents, the vtable order of PageRemoved, PageAdded and PagesRenumbered is binding.
  /// </summary>
  [Guid("10001086-0000-1056-976E-008048D53AE3")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  [ComImport()]
  public interface IFRPagesEvents
  {
    /// <summary>
    /// PageRemoved hands over both the removed page and its index, whereas PageAdded passes only an
    /// index and PagesRenumbered passes only the sender.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void PageRemoved([MarshalAs(UnmanagedType.Interface)] FRPages Sender, [In, MarshalAs(UnmanagedType.Interface)] FRPage Page, [In] int Index);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void PageAdded([MarshalAs(UnmanagedType.Interface)] FRPages Sender, [In] int Index);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void PagesRenumbered([MarshalAs(UnmanagedType.Interface)] FRPages Sender);
  }
  /// <summary>
  /// These delegates mirror the three IFRPagesEvents methods parameter for parameter and are hidden
  /// from COM in the same way as the page event delegates.
  /// </summary>
  [ComVisible(false)]
  public delegate void IFRPagesEvents_PageAddedEventHandler([MarshalAs(UnmanagedType.Interface)] FRPages Sender, [In] int Index);

  [ComVisible(false)]
  public delegate void IFRPagesEvents_PageRemovedEventHandler([MarshalAs(UnmanagedType.Interface)] FRPages Sender, [In, MarshalAs(UnmanagedType.Interface)] FRPage Page, [In] int Index);

  [ComVisible(false)]
  public delegate void IFRPagesEvents_PagesRenumberedEventHandler([MarshalAs(UnmanagedType.Interface)] FRPages Sender);

  /// <summary>
  /// FNonExtensible declares a fixed member set for the dispatch interface, so IDispatch callers
  /// cannot expect members added at run time. IFRPages above does not carry this flag.
  /// </summary>
  [Guid("10001085-0000-1056-976E-008048D53AE3")]
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
  [ComImport()]
  public interface IFRRectangle
  {
    /// <summary>
    /// All four arguments are plain ints in the order Left, Top, Width, Height. A call with two of
    /// them transposed still compiles, so the argument order has to be checked by eye.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(5)]
    void SetRectangle([In] int Left, [In] int Top, [In] int Width, [In] int Height);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(6)]
    void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] FRRectangle From);
  }

  [Guid("10001074-0000-1056-976E-008048D53AE3")]
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
  [ComImport()]
  public interface IFuzzyStringsCollection
  {
    [DispId(3)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.Interface)]
    FuzzyString Item([In] int Index);
    /// <summary>
    /// Insert takes Value before Index, the reverse of List&lt;T&gt;.Insert(int, T). Because the
    /// types differ, swapping the two arguments fails to compile instead of misbehaving.
    /// </summary>
    [DispId(4)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void Insert([In, MarshalAs(UnmanagedType.Interface)] FuzzyString Value, [In] int Index);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(5)]
    void Add([In, MarshalAs(UnmanagedType.Interface)] FuzzyString Value);
    [DispId(6)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void Remove([In] int Index);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(7)]
    void RemoveAll();
    /// <summary>
    /// CopyFrom takes a whole FuzzyStringsCollection interface, not individual FuzzyString items.
    /// </summary>
    [DispId(8)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] FuzzyStringsCollection From);
  }

  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
  [Guid("100010BB-0000-1056-976E-008048D53AE3")]
  [ComImport()]
  public interface IGlobalStyleStorage
  {
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(4)]
    [return: MarshalAs(UnmanagedType.Interface)]
    ParagraphStyle CreateParagraphStyle();
    /// <summary>
    /// The get_ and set_ methods share DispId 5 and carry SpecialName, which together present
    /// BaseStyleForParagraphRole as one indexed property keyed by Role and Level. If the getter's
    /// arguments are omitted, interop supplies Role = PR_Text and Level = -1. The setter has no
    /// defaults and takes the new style as its last argument, Result.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [SpecialName]
    [DispId(5)]
    [return: MarshalAs(UnmanagedType.Interface)]
    ParagraphStyle get_BaseStyleForParagraphRole(
        [In, Optional, DefaultParameterValue(ParagraphRoleEnum.PR_Text), ComAliasName("FREngine.ParagraphRoleEnum")] ParagraphRoleEnum Role,
        [In, Optional, DefaultParameterValue(-1)] int Level);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [SpecialName]
    [DispId(5)]
    void set_BaseStyleForParagraphRole([In, ComAliasName("FREngine.ParagraphRoleEnum")] ParagraphRoleEnum Role, [In] int Level, [In, MarshalAs(UnmanagedType.Interface)] ParagraphStyle Result);
    /// <summary>
    /// Both the style to delete and its substitute are passed as ParagraphStyle interface pointers
    /// in a single call.
    /// </summary>
    [DispId(6)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void DeleteAndReplaceParagraphStyle([In, MarshalAs(UnmanagedType.Interface)] ParagraphStyle Deleted, [In, MarshalAs(UnmanagedType.Interface)] ParagraphStyle Substitute);
    [DispId(7)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void DeleteAllStyles();
    [DispId(8)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void Clean();
  }

  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
  [Guid("10001067-0000-1056-976E-008048D53AE3")]
  [ComImport()]
  public interface IHyperlink
  {
    /// <summary>
    /// ParseTarget takes no arguments and reports its outcome only as a HyperlinkSchemeEnum value.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(5)]
    [return: ComAliasName("FREngine.HyperlinkSchemeEnum")]
    HyperlinkSchemeEnum ParseTarget();
  }

  [Guid("100010BF-0000-1056-976E-008048D53AE3")]
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
  [ComImport()]
  public interface IFontStyle
  {
    /// <summary>
    /// The font name and the font type are set together in one call, with FontName marshaled as a
    /// BSTR.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(20)]
    void SetFont([In, MarshalAs(UnmanagedType.BStr)] string FontName, [In, ComAliasName("FREngine.FontTypeEnum")] FontTypeEnum FontType);
  }

  [Guid("100010D5-0000-1056-976E-008048D53AE3")]
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
  [ComImport()]
  public interface IFontFormattingDetectionParams
  {
    /// <summary>
    /// CopyFrom, SaveToFile/LoadFromFile and SaveToMemory/LoadFromMemory form a persistence group.
    /// IFontFormattingDetectionParamsForPage repeats it with the same DispIds 2 to 6, and
    /// IHTMLExportParams repeats it with DispIds 11 to 15.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(2)]
    void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] FontFormattingDetectionParams From);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(3)]
    void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(4)]
    void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
    /// <summary>
    /// The memory handle travels as a plain 32-bit int in both directions with no MarshalAs
    /// attribute, so interop passes the number through unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(5)]
    int SaveToMemory();
    [DispId(6)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void LoadFromMemory([In] int HGlobal);
  }

  [Guid("100010DE-0000-1056-976E-008048D53AE3")]
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
  [ComImport()]
  public interface IFontFormattingDetectionParamsForPage
  {
    /// <summary>
    /// CopyFrom here accepts only the ForPage parameter type, not FontFormattingDetectionParams.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(2)]
    void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] FontFormattingDetectionParamsForPage From);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(3)]
    void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
    [DispId(4)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(5)]
    int SaveToMemory();
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(6)]
    void LoadFromMemory([In] int HGlobal);
  }

  [Guid("1000102D-0000-1056-976E-008048D53AE3")]
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
  [ComImport()]
  public partial interface IHTMLExportParams
  {
    /// <summary>
    /// This group uses the same method shapes as the font detection parameter interfaces but
    /// different DispIds, so late-bound callers cannot reuse those ids here.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(11)]
    void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] HTMLExportParams From);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(12)]
    void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
    [DispId(13)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
    [DispId(14)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    int SaveToMemory();
    [DispId(15)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void LoadFromMemory([In] int HGlobal);
  }

  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
  [Guid("10001024-0000-1056-976E-008048D53AE3")]
  [ComImport()]
  public interface IImage
  {
    /// <summary>
    /// WriteToFile can be called with only FileName and Format. Modification then defaults to null,
    /// and extendedParams, being Optional with IUnknownConstant, is filled with an IUnknown-typed
    /// default.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(21)]
    void WriteToFile([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In, ComAliasName("FREngine.ImageFileFormatEnum")] ImageFileFormatEnum Format, [In, Optional, DefaultParameterValue(null), MarshalAs(UnmanagedType.Interface)] ImageModification Modification, [In, Optional, IUnknownConstant, MarshalAs(UnmanagedType.IUnknown)] object extendedParams);
    /// <summary>
    /// GetPicture and EstimateBitmapSize take the same Modification and Mode pair and both return
    /// int. Unlike in WriteToFile, Modification has no default here and must be passed.
    /// </summary>
    [DispId(22)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    int GetPicture([In, MarshalAs(UnmanagedType.Interface)] ImageModification Modification, [In] int Mode);
    [DispId(23)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    int EstimateBitmapSize([In, MarshalAs(UnmanagedType.Interface)] ImageModification Modification, [In] int Mode);
  }

  [Guid("100010C8-0000-1056-976E-008048D53AE3")]
  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
  [ComImport()]
  public interface IFootnoteSeries
  {
    /// <summary>
    /// The document position and the column position are set together in one call, each typed by
    /// its own enum.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(7)]
    void SetPosition([In, ComAliasName("FREngine.FootnotePositionInDocumentTypeEnum")] FootnotePositionInDocumentTypeEnum Position, [In, ComAliasName("FREngine.FootnotePositionOnPageTypeEnum")] FootnotePositionOnPageTypeEnum ColumnPosition);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(9)]
    void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] FootnoteSeries From);
  }

  [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
  [Guid("100010C7-0000-1056-976E-008048D53AE3")]
  [ComImport()]
  public interface IFootnoteSeriesArray
  {
    /// <summary>
    /// Item reads a series by index, CreateFootnoteSeries returns a FootnoteSeries interface, and
    /// DeleteAll and DeleteEmptySeries take no arguments.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(2)]
    [return: MarshalAs(UnmanagedType.Interface)]
    FootnoteSeries Item([In] int Index);
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(4)]
    [return: MarshalAs(UnmanagedType.Interface)]
    FootnoteSeries CreateFootnoteSeries();
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(5)]
    void DeleteAll();
    [DispId(6)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void DeleteEmptySeries();
  }
}
