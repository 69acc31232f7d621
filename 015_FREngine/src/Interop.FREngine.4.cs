/*
 * Declares managed views of COM interfaces so .NET code can call engine objects for licenses,
 * lists, text columns, multiprocessing settings, multipage image writing, page elements and
 * several parameter sets. No member has a body: each is marked InternalCall, so the runtime
 * forwards calls to the COM object, by vtable slot in declaration order or by DispId through
 * IDispatch. Many parameter interfaces share a CopyFrom, SaveToFile/LoadFromFile and
 * SaveToMemory/LoadFromMemory group, which moves settings between objects, files and memory
 * handles. Arguments and results are typed as classes such as Engine, LongsCollection or Image
 * rather than as these interfaces.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FREngine {
    /// <summary>
    /// Every member here is a getter or query, so nothing on this interface changes license state.
    /// The Guid must equal the COM interface identifier; if it does not, casting an engine object
    /// to ILicense fails with InvalidCastException. For a ComImport interface, declaration order
    /// fixes the vtable slot of each member, so members must not be reordered or inserted.
    /// </summary>
    [Guid("10001054-0000-1056-976E-008048D53AE3"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface ILicense {
        /// <summary>
        /// The returned interface pointer is wrapped as the Engine class.
        /// </summary>
        [DispId(1)] Engine Application { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(2)] int AvailableTextTypes { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(3)] int AvailableEngineModules { [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(4)] int AvailableExportFormats { [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(5)] int AvailableVisualComponents { [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(6)] int AvailableLanguageSets { [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// The C# indexer takes a counter type and returns its refreshing period; IndexerName makes
        /// the property appear under the name VolumeRefreshingPeriod instead of Item. ComAliasName
        /// only records the type-library alias of each enum.
        /// </summary>
        [DispId(10), IndexerName("VolumeRefreshingPeriod"), ComAliasName("FREngine.VolumeRefreshingPeriodEnum")] VolumeRefreshingPeriodEnum this[[In, ComAliasName("FREngine.LicenseCounterTypeEnum")] LicenseCounterTypeEnum CounterType] { [DispId(10), MethodImpl(MethodImplOptions.InternalCall)] [return: ComAliasName("FREngine.VolumeRefreshingPeriodEnum")] get; }
        /// <summary>
        /// Declared as a SpecialName method rather than a property, so C# callers write
        /// get_Volume(counterType). This method and get_VolumeRemaining take the same counter enum,
        /// so both figures for one counter are read with the same argument.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        int get_Volume([In, ComAliasName("FREngine.LicenseCounterTypeEnum")] LicenseCounterTypeEnum CounterType);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        int get_VolumeRemaining([In, ComAliasName("FREngine.LicenseCounterTypeEnum")] LicenseCounterTypeEnum CounterType);
        /// <summary>
        /// With PreserveSig left at its default, a failing HRESULT throws COMException instead of
        /// returning false. The bool comes back alongside the three out values, so test it before
        /// building a date from Year, Month and Day.
        /// </summary>
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        bool ExpirationDate(out int Year, out int Month, out int Day);
        /// <summary>
        /// The BStr marshalling converts the returned BSTR to a managed string.
        /// </summary>
        [DispId(14)] string SerialNumber { [DispId(14), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(15)] int AllowedCoresCount { [DispId(15), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(16)] int MinimumCoresCountPerInstance { [DispId(16), MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// Items can be fetched in three ways: the Element indexer, Item, or a search by serial number
    /// through FindLicense.
    /// </summary>
    [Guid("1000106D-0000-1056-976E-008048D53AE3"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface ILicenseCollection {
        /// <summary>
        /// DispId 0 makes this the default member for late-bound callers. It takes the same int
        /// index as Item but is reached by a different DispId.
        /// </summary>
        [DispId(0), IndexerName("Element")]
        ILicense this[[In] int Index] { [DispId(0), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1)] Engine Application { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(2)] int Count { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        ILicense Item([In] int Index);
        /// <summary>
        /// The serial number is passed as a BSTR, the same string type ILicense.SerialNumber
        /// returns, so a value read there can be passed here unchanged.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        ILicense FindLicense([In, MarshalAs(UnmanagedType.BStr)] string SerialNumber);
    }

    /// <summary>
    /// Levels are read by index with Item, added one at a time with AddLevel, and cleared with
    /// RemoveAll. No member removes a single level.
    /// </summary>
    [Guid("100010C0-0000-1056-976E-008048D53AE3"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IList {
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        ListLevel Item([In] int Index);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        ListLevel AddLevel();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveAll();
    }

    /// <summary>
    /// AddToList takes a listParams object, while RemoveFromList takes no argument.
    /// </summary>
    [Guid("100010CF-0000-1056-976E-008048D53AE3"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IListParams {
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void AddToList([In, MarshalAs(UnmanagedType.Interface)] listParams listParams);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveFromList();
    }

    /// <summary>
    /// Insert takes the value first and the position second, so Insert(42, 0) passes 42 as Value
    /// and 0 as Index. Remove takes an int named Index, not a value to search for. CopyFrom takes
    /// the LongsCollection class, not this interface.
    /// </summary>
    [Guid("10001037-0000-1056-976E-008048D53AE3"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface ILongsCollection {
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        int Item([In] int Index);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void Insert([In] int Value, [In] int Index);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void Add([In] int Value);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([In] int Index);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveAll();
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] LongsCollection From);
    }

    /// <summary>
    /// RightColumnBound is an indexed read/write property split into two SpecialName methods. Both
    /// accessors share DispId 7, which is how IDispatch treats them as one property.
    /// </summary>
    [Guid("100010AC-0000-1056-976E-008048D53AE3"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IMainText {
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        int get_RightColumnBound([In] int Index);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_RightColumnBound([In] int Index, [In] int Result);
        /// <summary>
        /// A column is added from a left and right bound given together, and removed by index.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        void AddColumn([In] int Left, [In] int Right);
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveColumn([In] int Index);
    }

    /// <summary>
    /// Unlike the other interfaces here, its TypeLibType flags are FDispatchable and
    /// FOleAutomation, without FDual or FNonExtensible, and DispIds sit only on the properties, not
    /// on their accessors. All properties except Application can be both read and set.
    /// </summary>
    [Guid("100010DA-0000-1056-976E-008048D53AE3"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FOleAutomation)]
    public interface IMultiProcessingParams {
        [DispId(1)]
        Engine Application { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(2), ComAliasName("FREngine.MultiProcessingModeEnum")]
        MultiProcessingModeEnum MultiProcessingMode { [MethodImpl(MethodImplOptions.InternalCall)] [return: ComAliasName("FREngine.MultiProcessingModeEnum")] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, ComAliasName("FREngine.MultiProcessingModeEnum")] set; }
        [DispId(3)]
        int RecognitionProcessesCount { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(4)]
        bool SharedCPUCoresMode { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(5)]
        int SharedCPUCoresMask { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(6)]
        bool UseOnlyPhysicalCPUCores { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
    }

    /// <summary>
    /// Pages are added one Image at a time, in call order.
    /// </summary>
    [Guid("10001028-0000-1056-976E-008048D53AE3"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IMultipageImageWriter {
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void AddPage([In, MarshalAs(UnmanagedType.Interface)] Image ImagePage);
    }

    /// <summary>
    /// SaveToFile and LoadFromFile take a path as a BSTR. SaveToMemory returns an int, and
    /// LoadFromMemory takes an int named HGlobal, so the memory form travels as a plain integer
    /// handle with no size.
    /// </summary>
    [Guid("100010A3-0000-1056-976E-008048D53AE3"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IObjectsExtractionParams {
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        int SaveToMemory();
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        void LoadFromMemory([In] int HGlobal);
        /// <summary>
        /// CopyFrom is the last member here but the first in IOrientationDetectionParams, so
        /// positions and DispIds of like-named members differ between interfaces and cannot be
        /// shared.
        /// </summary>
        [DispId(16), MethodImpl(MethodImplOptions.InternalCall)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] ObjectsExtractionParams From);
    }

    /// <summary>
    /// Same save and load group as IObjectsExtractionParams, with DispIds 11 to 15 and CopyFrom
    /// taking an OrientationDetectionParams object.
    /// </summary>
    [Guid("100010D7-0000-1056-976E-008048D53AE3"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IOrientationDetectionParams {
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] OrientationDetectionParams From);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        int SaveToMemory();
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        void LoadFromMemory([In] int HGlobal);
    }

    /// <summary>
    /// CopyFrom takes a PDFAExportParamsOld object. SaveToMemory's int result is what the
    /// memory-loading method of this same interface accepts.
    /// </summary>
    [Guid("10001076-0000-1056-976E-008048D53AE3"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IPDFAExportParamsOld {
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] PDFAExportParamsOld From);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        int SaveToMemory();
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        void LoadFromMemory([In] int HGlobal);
    }

    /// <summary>
    /// The only member is CopyFrom, with DispId 17, so a PDFEncryptionInfo can be copied but not
    /// saved to a file or memory through this interface.
    /// </summary>
    [Guid("10001064-0000-1056-976E-008048D53AE3"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IPDFEncryptionInfo {
        [DispId(17), MethodImpl(MethodImplOptions.InternalCall)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] PDFEncryptionInfo From);
    }

    [Guid("100010D9-0000-1056-976E-008048D53AE3"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public partial interface IPDFExportParams {
        /// <summary>
        /// The save and load group uses DispIds 9 to 13 here. Late-bound callers must therefore use
        /// the ids declared on this interface, not those of IPDFExportParamsOld.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] PDFExportParams From);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        int SaveToMemory();
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        void LoadFromMemory([In] int HGlobal);
    }

    /// <summary>
    /// The save and load group uses DispIds 16 to 20, and CopyFrom takes a PDFExportParamsOld
    /// object rather than PDFExportParams.
    /// </summary>
    [Guid("1000102E-0000-1056-976E-008048D53AE3"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IPDFExportParamsOld {
        [DispId(16), MethodImpl(MethodImplOptions.InternalCall)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] PDFExportParamsOld From);
        [DispId(17), MethodImpl(MethodImplOptions.InternalCall)]
        void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [DispId(18), MethodImpl(MethodImplOptions.InternalCall)]
        void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [DispId(19), MethodImpl(MethodImplOptions.InternalCall)]
        int SaveToMemory();
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall)]
        void LoadFromMemory([In] int HGlobal);
    }

    /// <summary>
    /// The save and load group uses DispIds 3 to 7, the lowest in this file, and CopyFrom takes a
    /// PPTExportParams object.
    /// </summary>
    [Guid("10001051-0000-1056-976E-008048D53AE3"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IPPTExportParams {
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] PPTExportParams From);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        int SaveToMemory();
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        void LoadFromMemory([In] int HGlobal);
    }

    /// <summary>
    /// The save and load group uses DispIds 11 to 15, and CopyFrom takes a PageAnalysisParams
    /// object.
    /// </summary>
    [Guid("1000101C-0000-1056-976E-008048D53AE3"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IPageAnalysisParams {
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] PageAnalysisParams From);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        int SaveToMemory();
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        void LoadFromMemory([In] int HGlobal);
    }

    /// <summary>
    /// Each GetAs method returns the element through a different typed view: Text, TextTable,
    /// TextPicture or TextBarcode. Each result is marshalled as a COM interface pointer wrapped in
    /// that class.
    /// </summary>
    [Guid("1000109F-0000-1056-976E-008048D53AE3"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IPageElement {
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        Text GetAsText();
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        TextTable GetAsTable();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        TextPicture GetAsPicture();
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        TextBarcode GetAsBarcode();
    }
}
