/*
 * Declares managed views of COM interfaces so .NET code can call image-processing, layout and
 * collection objects through runtime-generated wrappers. Each method has no body and is marked
 * InternalCall: the runtime routes the call into the COM object, marshalling strings as BSTRs and
 * object parameters as interface pointers. Dual interfaces can be called through the vtable in
 * declaration order or late bound by DispId, so both the order of members and their DispIds must
 * match the registered type library. The collection interfaces pass around the document, layout
 * and block objects that the other interfaces act on.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FREngine
{
    /// <summary>
    /// ComImport with this Guid makes casts and QueryInterface requests use this IID. FDual means
    /// the object answers both vtable calls and IDispatch calls. FNonExtensible means late-bound
    /// callers cannot add members at run time.
    /// </summary>
    [ComImport]
    [Guid("10001023-0000-1056-976E-008048D53AE3")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IImageDocument
    {
        /// <summary>
        /// No managed body exists, because the COM interop layer supplies the call. The parameter
        /// types declared here therefore fix the marshalling and must match the native signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        void ChangeResolution([In] int NewResolution);
        /// <summary>
        /// ComAliasName only records the type library's name for the enum, and the value crosses as
        /// the enum's integer. The two bools use the COM interop default, a VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        void Transform([In] [ComAliasName("FREngine.RotationTypeEnum")] RotationTypeEnum Rotation, [In] bool Mirror, [In] bool Invert);
        /// <summary>
        /// The argument goes as an interface pointer (UnmanagedType.Interface), and a null
        /// reference is passed as a null pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        void Modify([In] [MarshalAs(UnmanagedType.Interface)] ImageModification Modification);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        void SaveModified();
        /// <summary>
        /// The default of null is compiled into each calling assembly. C# callers that omit
        /// PrepareMode pass a null interface pointer, and changing the default here only affects
        /// code rebuilt against it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        void SaveImageRegionTo([In] [MarshalAs(UnmanagedType.BStr)] string FolderName, [In] [MarshalAs(UnmanagedType.Interface)] Region Rects, [In] [MarshalAs(UnmanagedType.Interface)] PrepareImageMode PrepareMode = null);
        /// <summary>
        /// [In][Out] ref passes x and y by pointer and reads them back after the call, so the
        /// caller's own variables hold the converted coordinates afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        void ConvertCoordinates([In] [ComAliasName("FREngine.ImageTypeEnum")] ImageTypeEnum FromPage, [In] [ComAliasName("FREngine.ImageTypeEnum")] ImageTypeEnum ToPage, [In][Out] ref int x, [In][Out] ref int y);
        /// <summary>
        /// Results come back only through the two out parameters. Each is passed as a pointer the
        /// callee writes, and no incoming value is sent.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        void GetTextBackgroundColor([In] int Left, [In] int Top, [In] int Right, [In] int Bottom, [In] int Flags, out int TextColor, out int BackgroundColor);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(27)]
        void SaveTo([In] [MarshalAs(UnmanagedType.BStr)] string FolderName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(28)]
        void CorrectSkew([In] int CorrectSkewFlags);
        /// <summary>
        /// The native HRESULT is consumed by the runtime, which throws an exception on a failure
        /// code. The int seen here is the method's final out value, not a status.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(29)]
        int SaveToMemory();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(30)]
        void SaveToFile([In] [MarshalAs(UnmanagedType.BStr)] string FileName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(31)]
        void RemoveColorObjects([In] [MarshalAs(UnmanagedType.Interface)] Region Region, [In] [ComAliasName("FREngine.ObjectsColorEnum")] ObjectsColorEnum Color, [In] [ComAliasName("FREngine.ObjectsTypeEnum")] ObjectsTypeEnum Mode);
        /// <summary>
        /// ReferenceHue is a byte, so only 0 to 255 fit, and a C# caller holding an int must cast
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(32)]
        void SubtractColor([In] byte ReferenceHue, [In] int SaturationBoundary);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(33)]
        void RemoveCameraBlur([In] [MarshalAs(UnmanagedType.Interface)] Region Region = null);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(34)]
        void RemoveCameraNoise([In] [MarshalAs(UnmanagedType.Interface)] Region Region = null);
        /// <summary>
        /// Both defaults apply at compile time in the caller. Calling RemoveGarbage() with no
        /// arguments passes a null region and -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(35)]
        void RemoveGarbage([In] [MarshalAs(UnmanagedType.Interface)] Region Region = null, [In] int GarbageSize = -1);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(36)]
        void SmoothImage([In] [MarshalAs(UnmanagedType.Interface)] Region Region = null, [In] int AreaSize = 3);
    }

    /// <summary>
    /// InterfaceIsIUnknown gives this interface no IDispatch part. Calls go only through the
    /// vtable, so no DispIds are declared and the method's position is its slot.
    /// </summary>
    [ComImport]
    [Guid("1000103E-0000-1056-976E-008048D53AE3")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IImageDocumentEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void TransformationMade([In] [ComAliasName("FREngine.RotationTypeEnum")] RotationTypeEnum Rotation, [In] bool WasMirrored, [In] bool WasInverted);
    }
    /// <summary>
    /// ComVisible(false) hides the delegate from COM. Its parameter list repeats
    /// TransformationMade's, so a handler receives the same rotation and two flags.
    /// </summary>
    [ComVisible(false)]
    public delegate void IImageDocumentEvents_TransformationMadeEventHandler([In] [ComAliasName("FREngine.RotationTypeEnum")] RotationTypeEnum Rotation, [In] bool WasMirrored, [In] bool WasInverted);

    /// <summary>
    /// Every member addresses documents by an int Index or passes ImageDocument objects as
    /// interface pointers.
    /// </summary>
    [ComImport]
    [Guid("10001038-0000-1056-976E-008048D53AE3")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IImageDocumentsCollection
    {
        /// <summary>
        /// The returned pointer is wrapped in a runtime callable wrapper. The document's lifetime
        /// then follows COM reference counting through that wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImageDocument Item(
            [In] int Index);
        /// <summary>
        /// Attribute order has no effect. For the vtable, what matters is that Insert stays after
        /// Item and before Add.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Insert(
            [In][MarshalAs(UnmanagedType.Interface)] ImageDocument Value,
            [In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void Add(
            [In][MarshalAs(UnmanagedType.Interface)] ImageDocument Value);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void Remove(
            [In] int Index);
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveAll();
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CopyFrom(
            [In][MarshalAs(UnmanagedType.Interface)] ImageDocumentsCollection From);
    }

    /// <summary>
    /// Members come in Clear/Add pairs, one pair per kind of region, followed by CopyFrom and the
    /// file and memory save/load methods that also appear on the parameter interfaces below.
    /// </summary>
    [ComImport, Guid("10001025-0000-1056-976E-008048D53AE3"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface IImageModification
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void ClearClipRegions();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void AddClipRegion([In, MarshalAs(UnmanagedType.Interface)] Region Region);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void ClearInvertRegions();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void AddInvertRegion([In, MarshalAs(UnmanagedType.Interface)] Region Region);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void ClearPaintRegions();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void AddPaintRegion([In, MarshalAs(UnmanagedType.Interface)] Region Region, [In] int Color);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        void ClearReplaceBlackPixelsRegions();
        /// <summary>
        /// StrokesExpansion defaults to 0 in callers that omit it. AddReplaceWhitePixelsRegion uses
        /// the same parameter list.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        void AddReplaceBlackPixelsRegion([In, MarshalAs(UnmanagedType.Interface)] Region Region, [In] int Color, [In] int StrokesExpansion = 0);
        /// <summary>
        /// 0x10 through 0x13 are 16 to 19, continuing after 15 on AddReplaceBlackPixelsRegion.
        /// DispIds need not follow declaration order (CopyFrom below is 9), because late binding
        /// looks members up by number while vtable calls go by position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x10)]
        void ClearReplaceWhitePixelsRegions();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x11)]
        void AddReplaceWhitePixelsRegion([In, MarshalAs(UnmanagedType.Interface)] Region Region, [In] int Color, [In] int StrokesExpansion = 0);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x12)]
        void ClearRemoveGarbageRegions();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x13)]
        void AddRemoveGarbageRegion([In, MarshalAs(UnmanagedType.Interface)] Region Region, [In] int Attributes, [In] int GarbageSize = -1);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] ImageModification From);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        int SaveToMemory();
        /// <summary>
        /// The handle is declared as a plain int. The marshaller passes the number through
        /// unchanged and does not track what it refers to.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        void LoadFromMemory([In] int HGlobal);
    }

    /// <summary>
    /// FOleAutomation with an IUnknown-only layout means the interface uses Automation-compatible
    /// types and is called through its vtable. A managed class implementing it can be handed to
    /// COM, which then calls GetPassword through a COM-callable wrapper.
    /// </summary>
    [Guid("10001053-0000-1056-976E-008048D53AE3")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IImagePasswordCallback
    {
        /// <summary>
        /// The returned string goes back as a BSTR allocated by the marshaller. isResultValid is
        /// passed by pointer, so whatever the implementation assigns to it is what the native
        /// caller sees after the call.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        string GetPassword(
            [In] bool ownerNeeded,
            [In][Out] ref bool isResultValid);
    }

    /// <summary>
    /// CopyFrom plus the file and memory save/load methods use DispIds 8 to 12 here.
    /// IJpegExtendedParams uses 3 to 7 for the same set, so each interface must keep its own
    /// numbers.
    /// </summary>
    [Guid("10001020-0000-1056-976E-008048D53AE3")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [ComImport]
    public interface IImageProcessingParams
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] ImageProcessingParams From);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        int SaveToMemory();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        void LoadFromMemory([In] int HGlobal);
    }

    [Guid("100010AA-0000-1056-976E-008048D53AE3")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [ComImport]
    public interface IIncut
    {
        /// <summary>
        /// SpecialName marks this method as a property accessor in metadata. Because it takes a
        /// parameter, C# cannot declare it as a property, so callers invoke get_HorizontalOffset as
        /// a method with the reference enum.
        /// </summary>
        [DispId(5)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int get_HorizontalOffset(
            [In][ComAliasName("FREngine.FrameHorizontalReferenceEnum")] FrameHorizontalReferenceEnum Type);
        /// <summary>
        /// The two setters carry their own DispIds, 6 and 7, rather than pairing with the getter's
        /// 5. They are therefore separate methods in both the vtable and dispatch views.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void SetVerticalOffsetFromParagraph([In] int Value);
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetVerticalOffsetFromSectionTop([In] int Value);
    }

    [Guid("10001027-0000-1056-976E-008048D53AE3")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [ComImport]
    public interface IJpegExtendedParams
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] JpegExtendedParams From);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        int SaveToMemory();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void LoadFromMemory([In] int HGlobal);
    }

    [Guid("1000103C-0000-1056-976E-008048D53AE3")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface ILanguageDatabase
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void LoadFrom([In, MarshalAs(UnmanagedType.BStr)] string FolderPath);
        /// <summary>
        /// This takes the language names as one BSTR. CreateCompoundTextLanguage below takes them
        /// as a StringsCollection instead, and both return a TextLanguage through an interface
        /// pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TextLanguage CreateTextLanguage([In, MarshalAs(UnmanagedType.BStr)] string LanguageNames);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TextLanguage CreateCompoundTextLanguage([In, MarshalAs(UnmanagedType.Interface)] StringsCollection LanguageNames);
    }

    [Guid("10001001-0000-1056-976E-008048D53AE3")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [ComImport]
    public partial interface ILayout
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] Layout From);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        int SaveToMemory();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        void LoadFromMemory([In] int HGlobal);
        /// <summary>
        /// This returns the interface type IBlock, whereas other members use class types such as
        /// Layout; both marshal as interface pointers. BlockRegion is null when the caller omits
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IBlock AddBlock([In, ComAliasName("FREngine.BlockTypeEnum")] BlockTypeEnum BlockType, [In, MarshalAs(UnmanagedType.Interface)] Region BlockRegion = null);
        /// <summary>
        /// Index comes before the block type, unlike AddBlock, and BlockRegion again defaults to
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IBlock InsertBlock([In] int Index, [In, ComAliasName("FREngine.BlockTypeEnum")] BlockTypeEnum BlockType, [In, MarshalAs(UnmanagedType.Interface)] Region BlockRegion = null);
    }

    [Guid("10001002-0000-1056-976E-008048D53AE3")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [ComImport]
    public partial interface ILayoutBlocks
    {
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IBlock Item([In] int Index);
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Insert([In, MarshalAs(UnmanagedType.Interface)] IBlock Block, [In] int Index);
        /// <summary>
        /// Putting the attributes in one bracket list behaves the same as separate brackets. Only
        /// the member's position and DispId matter to callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void Add([In, MarshalAs(UnmanagedType.Interface)] IBlock Block);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void Remove([In] int Index);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveAll();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] LayoutBlocks From);
    }

    [Guid("10001039-0000-1056-976E-008048D53AE3")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [ComImport]
    public interface ILayoutsCollection
    {
        /// <summary>
        /// The members repeat IImageDocumentsCollection's DispIds 3 to 8 in the same order, but
        /// take and return Layout objects.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Layout Item([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void Insert([In, MarshalAs(UnmanagedType.Interface)] Layout Value, [In] int Index);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void Add([In, MarshalAs(UnmanagedType.Interface)] Layout Value);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void Remove([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        void RemoveAll();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] LayoutsCollection From);
    }

}
