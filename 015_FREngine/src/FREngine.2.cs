/*
 * Declares managed views of COM interfaces so .NET code can work with a native engine's page
 * sections and streams, page structure, paragraph text, plain text, predefined languages and
 * several parameter objects. No method has a managed body. Each is an InternalCall member of a
 * ComImport interface, so the runtime forwards the call through COM interop and converts arguments
 * as the marshalling attributes on each parameter direct. Interface pointers come back wrapped as
 * the FREngine types named in each signature, and strings cross as BSTRs. Collections are read
 * through Item by index. Several parameter objects share one copy, file save/load and memory
 * save/load pattern.
 */
namespace FREngine {
    /// <summary>
    /// Every interface here pairs ComImport with a fixed Guid. Casting a COM object to the
    /// interface makes the runtime query the native object for that identifier, so the Guid must
    /// match the native definition exactly or the cast fails at run time. This one exposes the
    /// owning Application and elements by index.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("100010B3-0000-1056-976E-008048D53AE3"), System.Runtime.InteropServices.TypeLibType((short)4288)]
    public interface IPageElements {
        /// <summary>
        /// The DispId sits on both the property and its getter. Late-bound IDispatch callers reach
        /// members by this number, so it has to match the type library.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        FREngine.Engine Application { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

        /// <summary>
        /// The result comes back as an interface pointer wrapped for managed use. There is no
        /// PreserveSig, so any failure HRESULT from the native side, for example for an index it
        /// rejects, arrives as a managed exception rather than a null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(2)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FREngine.PageElement Item([System.Runtime.InteropServices.In] int Index);
    }

    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("10001021-0000-1056-976E-008048D53AE3"), System.Runtime.InteropServices.TypeLibType((short)4288)]
    public partial interface IPageProcessingParams {
        /// <summary>
        /// From crosses as an interface pointer, so the native code works with the source object
        /// itself rather than a managed copy. The call returns nothing; its whole effect lies in
        /// the native objects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(12)]
        void CopyFrom([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] FREngine.PageProcessingParams From);

        /// <summary>
        /// Path is marshalled as a BSTR, and a null string crosses as a null BSTR. Checks on the
        /// path and the file format all happen on the native side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(13)]
        void SaveToFile([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);

        /// <summary>
        /// Takes the same kind of BSTR path as SaveToFile. A failing load surfaces as an exception
        /// because failure HRESULTs are converted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(14)]
        void LoadFromFile([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);

        /// <summary>
        /// The returned value is a raw int, not an IntPtr or SafeHandle, so the marshaller attaches
        /// no release logic to it. The caller is responsible for the memory it refers to.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(15)]
        int SaveToMemory();

        /// <summary>
        /// HGlobal is the same plain int type that SaveToMemory returns, which lets a saved block
        /// be passed straight back in. Nothing in the signature checks that the int came from such
        /// a call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(16)]
        void LoadFromMemory([System.Runtime.InteropServices.In] int HGlobal);
    }

    /// <summary>
    /// Lets callers create and remove the streams that belong to a page section. Each creating call
    /// returns a general PageStream rather than a specific stream type.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("100010A7-0000-1056-976E-008048D53AE3"), System.Runtime.InteropServices.TypeLibType((short)4288)]
    public interface IPageSection {
        /// <summary>
        /// Returns the new stream wrapped as PageStream. To treat it as main text, call
        /// GetAsMainText on it through IPageStream.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(6)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FREngine.PageStream CreateMainStream();

        /// <summary>
        /// Takes no arguments and returns nothing. Managed wrappers for a main stream obtained
        /// earlier remain referenced in managed code after this call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(7)]
        void RemoveMainStream();

        /// <summary>
        /// An incut comes back as a general PageStream; GetAsIncut on IPageStream yields the
        /// incut-specific view.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(8)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FREngine.PageStream AddIncut();

        /// <summary>
        /// Follows the same pattern as AddIncut: the footnote stream is returned as PageStream, and
        /// GetAsFootnote converts it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(9)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FREngine.PageStream AddFootnote();
    }

    /// <summary>
    /// Collection of page sections. It supports reading by index, appending with Add and clearing
    /// with RemoveAll.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("100010A2-0000-1056-976E-008048D53AE3"), System.Runtime.InteropServices.TypeLibType((short)4288)]
    public interface IPageSections {
        /// <summary>
        /// The index base and the accepted range are set by the native collection. An index it
        /// refuses arrives as an exception, not as null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(3)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FREngine.PageSection Item([System.Runtime.InteropServices.In] int Index);

        /// <summary>
        /// Returns the newly created section, so the caller can start adding streams to it without
        /// looking it up by index again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(5)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FREngine.PageSection Add();

        /// <summary>
        /// Clears the collection on the native side. Wrappers for sections read earlier are still
        /// held by managed code, but what they refer to after this call is decided natively.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(7)]
        void RemoveAll();
    }

    /// <summary>
    /// One stream type with four conversion methods. Streams created by IPageSection and
    /// IPageStructure are returned as PageStream and are turned into the matching specialised view
    /// here.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("100010A6-0000-1056-976E-008048D53AE3"), System.Runtime.InteropServices.TypeLibType((short)4288)]
    public interface IPageStream {
        /// <summary>
        /// Asks the native object for its main-text view. The result comes back as a wrapped
        /// interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(8)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FREngine.MainText GetAsMainText();

        /// <summary>
        /// Counterpart of AddIncut: converts a stream to the incut view.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(9)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FREngine.Incut GetAsIncut();

        /// <summary>
        /// Counterpart of AddArtefact on IPageStructure: converts a stream to the artefact view.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(10)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FREngine.Artefact GetAsArtefact();

        /// <summary>
        /// Counterpart of AddFootnote on IPageSection: converts a stream to the footnote view.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(11)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FREngine.Footnote GetAsFootnote();
    }

    /// <summary>
    /// Read-only stream collection with the same shape as IPageElements: the owning Application
    /// plus Item by index.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("100010B4-0000-1056-976E-008048D53AE3"), System.Runtime.InteropServices.TypeLibType((short)4288)]
    public interface IPageStreams {
        /// <summary>
        /// The Application getter uses DispId 1, the same number as in IPageElements. Dispatch
        /// identifiers only need to be unique within one interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        FREngine.Engine Application { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(1)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }

        /// <summary>
        /// Returns the stream at Index. Use the GetAs methods of IPageStream to reach a specific
        /// stream type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(2)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FREngine.PageStream Item([System.Runtime.InteropServices.In] int Index);
    }

    /// <summary>
    /// Groups page-level objects: running titles, artefact streams, background layers and black
    /// separators. Layers and separators each use Add, get_ and Remove calls that share one
    /// Position argument.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("100010A4-0000-1056-976E-008048D53AE3"), System.Runtime.InteropServices.TypeLibType((short)4288)]
    public interface IPageStructure {
        /// <summary>
        /// The bool is marshalled as a COM VARIANT_BOOL, so true crosses as -1 and false as 0.
        /// Which kind of running title each value produces is decided natively.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(8)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FREngine.RunningTitle CreateRunningTitle([System.Runtime.InteropServices.In] bool CreateHeader);

        /// <summary>
        /// Removes running titles in a single call. There is no per-item argument, so individual
        /// titles cannot be chosen here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(9)]
        void DeleteRunningTitles();

        /// <summary>
        /// The artefact comes back as a general PageStream. GetAsArtefact on IPageStream gives the
        /// artefact-specific view.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(13)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FREngine.PageStream AddArtefact();

        /// <summary>
        /// SpecialName together with the get_ prefix shapes this as an indexed property getter. C#
        /// cannot declare named indexed properties, so it appears as a method taking Position.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(15)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.CompilerServices.SpecialName]
        FREngine.BackgroundLayer get_BackgroundLayer([System.Runtime.InteropServices.In] int Position);

        /// <summary>
        /// Returns the new layer. Use get_BackgroundLayer with a Position to reach it again later.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(16)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FREngine.BackgroundLayer AddBackgroundLayer();

        /// <summary>
        /// Takes the same Position argument as get_BackgroundLayer. After a removal, later
        /// positions may refer to different layers, so fetch Position values again rather than
        /// reusing old ones.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(17)]
        void RemoveBackgroundLayer([System.Runtime.InteropServices.In] int Position);

        /// <summary>
        /// Indexed getter shaped like get_BackgroundLayer: SpecialName plus a Position argument,
        /// exposed as a method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(19)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.CompilerServices.SpecialName]
        FREngine.BlackSeparator get_BlackSeparator([System.Runtime.InteropServices.In] int Position);

        /// <summary>
        /// Appends a separator and returns it wrapped, matching AddBackgroundLayer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(20)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FREngine.BlackSeparator AddBlackSeparator();

        /// <summary>
        /// Uses the same Position argument as get_BackgroundLayer. Re-read positions after each
        /// removal before acting on them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(21)]
        void RemoveBlackSeparator([System.Runtime.InteropServices.In] int Position);
    }

    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("10001014-0000-1056-976E-008048D53AE3"), System.Runtime.InteropServices.TypeLibType((short)4288)]
    public partial interface IParagraph {
        /// <summary>
        /// Result is passed in by the caller, and the method returns nothing. The only way any
        /// output can reach the caller is through the native side changing that CharParams object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(13)]
        void GetCharParams([System.Runtime.InteropServices.In] int Position, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] FREngine.CharParams Result);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(14)]
        void SetCharParams([System.Runtime.InteropServices.In] int Position, [System.Runtime.InteropServices.In] int Count, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] FREngine.CharParams @params, [System.Runtime.InteropServices.In] int CharFlagMask, [System.Runtime.InteropServices.In] int StyleFlagMask);

        /// <summary>
        /// Takes the same pair of masks as SetCharParams and returns a position as an int. A caller
        /// can loop by feeding each returned position back in as the next Position.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(15)]
        int NextGroup([System.Runtime.InteropServices.In] int Position, [System.Runtime.InteropServices.In] int CharFlagMask, [System.Runtime.InteropServices.In] int StyleFlagMask);

        /// <summary>
        /// String crosses as a BSTR. The params argument supplies the character formatting for the
        /// inserted text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(16)]
        void Insert([System.Runtime.InteropServices.In] int Position, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string String, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] FREngine.CharParams @params);

        /// <summary>
        /// Unlike GetCharParams, this returns a new CharParams object instead of filling one the
        /// caller supplies.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(18)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FREngine.CharParams GetDropCapCharParams([System.Runtime.InteropServices.In] int pos);

        /// <summary>
        /// ToPos is a C# optional parameter, so a call written Remove(5) sends FromPos 5 and ToPos
        /// -1. How -1 is read is left to the native side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(20)]
        void Remove([System.Runtime.InteropServices.In] int FromPos, [System.Runtime.InteropServices.In] int ToPos = -1);

        /// <summary>
        /// The returned BSTR is converted to a managed string, and a null BSTR arrives as null.
        /// FromPos and ToPos take the same position values as Remove.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(21)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string Range([System.Runtime.InteropServices.In] int FromPos, [System.Runtime.InteropServices.In] int ToPos);

        /// <summary>
        /// Indexed getter exposed as a method. Position is a character position, as in SetHyperlink
        /// and GetHyperlinkRange.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(23)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.CompilerServices.SpecialName]
        FREngine.Hyperlink get_Hyperlink([System.Runtime.InteropServices.In] int Position);

        /// <summary>
        /// Position and Count select the span to change, the same pattern as SetCharParams.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(24)]
        void SetHyperlink([System.Runtime.InteropServices.In] int Position, [System.Runtime.InteropServices.In] int Count, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] FREngine.Hyperlink Value);

        /// <summary>
        /// Both results are C# out parameters, so the caller does not need to initialise them. The
        /// marshaller copies them back after the native call returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(25)]
        void GetHyperlinkRange([System.Runtime.InteropServices.In] int Position, out int StartPos, out int Count);

        /// <summary>
        /// Takes a bookmark Index rather than a character Position and returns the bookmark text as
        /// a BSTR converted to a string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(26)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.CompilerServices.SpecialName]
        string get_Bookmark([System.Runtime.InteropServices.In] int Index);

        /// <summary>
        /// Position and Count select the span. The Bookmark name crosses as a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(28)]
        void SetBookmark([System.Runtime.InteropServices.In] int Position, [System.Runtime.InteropServices.In] int Count, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Bookmark);

        /// <summary>
        /// Bookmarks are chosen here by name rather than by position or index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(29)]
        void DeleteBookmark([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Bookmark);

        /// <summary>
        /// Looks up a span by bookmark name. StartPos and Count are out values, filled the same way
        /// as in GetHyperlinkRange.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(30)]
        void GetBookmarkRange([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Bookmark, out int StartPos, out int Count);

        /// <summary>
        /// Returns a wrapped object for the given character Position. A failure HRESULT becomes an
        /// exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(31)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FREngine.WordRecognitionVariants GetWordRecognitionVariants([System.Runtime.InteropServices.In] int Position);

        /// <summary>
        /// CharParams is passed alongside Position, in the same way Insert passes formatting for
        /// new text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(32)]
        void InsertParagraphBreak([System.Runtime.InteropServices.In] int Position, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] FREngine.CharParams CharParams);

        /// <summary>
        /// Takes a Text interface pointer where Insert takes a BSTR string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(33)]
        void InsertText([System.Runtime.InteropServices.In] int pos, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] FREngine.Text Text);

        /// <summary>
        /// An int return needs no MarshalAs. SpecialName and the get_ prefix present it as an
        /// indexed getter keyed by Position.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(38), System.Runtime.CompilerServices.SpecialName]
        int get_ColumnNumber([System.Runtime.InteropServices.In] int Position);
    }

    /// <summary>
    /// Read-only collection of paragraph lines with only Item by index.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("10001018-0000-1056-976E-008048D53AE3"), System.Runtime.InteropServices.TypeLibType((short)4288)]
    public interface IParagraphLines {
        /// <summary>
        /// Returns the line at Index. Failures from the native collection become exceptions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(3)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FREngine.ParagraphLine Item([System.Runtime.InteropServices.In] int Index);
    }

    /// <summary>
    /// Follows the same CopyFrom, file and memory save/load pattern as IPageProcessingParams. The
    /// DispIds differ, and these must match this interface's own type library entries.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("10001015-0000-1056-976E-008048D53AE3"), System.Runtime.InteropServices.TypeLibType((short)4288)]
    public interface IParagraphParams {
        /// <summary>
        /// From crosses as an interface pointer of type ParagraphParams, so only an object of the
        /// matching type can be passed in.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(17)]
        void CopyFrom([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] FREngine.ParagraphParams From);

        /// <summary>
        /// Path is a BSTR; a null string crosses as a null BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(18)]
        void SaveToFile([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);

        /// <summary>
        /// Uses the same path marshalling as SaveToFile, and load failures become exceptions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(19)]
        void LoadFromFile([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);

        /// <summary>
        /// Returns the memory handle as a raw int, with no release logic attached by the
        /// marshaller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(20)]
        int SaveToMemory();

        /// <summary>
        /// HGlobal has the same int type that SaveToMemory returns, so a saved block can be handed
        /// back in directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(21)]
        void LoadFromMemory([System.Runtime.InteropServices.In] int HGlobal);
    }

    /// <summary>
    /// Exposes only CopyFrom, taking another ParagraphStyle as an interface pointer.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("100010BE-0000-1056-976E-008048D53AE3"), System.Runtime.InteropServices.TypeLibType((short)4288)]
    public interface IParagraphStyle {
        /// <summary>
        /// The call returns nothing, so its effect lies entirely in the native objects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(7)]
        void CopyFrom([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] FREngine.ParagraphStyle From);
    }

    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("10001013-0000-1056-976E-008048D53AE3"), System.Runtime.InteropServices.TypeLibType((short)4288)]
    public partial interface IParagraphs {
        /// <summary>
        /// Returns the paragraph at Index, wrapped for managed use.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(3)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FREngine.Paragraph Item([System.Runtime.InteropServices.In] int Index);

        /// <summary>
        /// Inverse lookup to Item: it maps a Paragraph object back to an int index in the same
        /// index scheme.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(4)]
        int GetIndex([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] FREngine.Paragraph Paragraph);
    }

    /// <summary>
    /// Per-character view of plain text. The geometry, confidence and page getters are each keyed
    /// by a character Index, and GetCharacterData returns all of these values in one call.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("10001047-0000-1056-976E-008048D53AE3"), System.Runtime.InteropServices.TypeLibType((short)4288)]
    public interface IPlainText {
        /// <summary>
        /// Each get_ call crosses the COM boundary once and returns one int. Reading many
        /// characters this way costs one native call per value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(5), System.Runtime.CompilerServices.SpecialName]
        int get_Top([System.Runtime.InteropServices.In] int Index);

        /// <summary>
        /// Uses the same Index as get_Top and returns one coordinate per call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(6), System.Runtime.CompilerServices.SpecialName]
        int get_Right([System.Runtime.InteropServices.In] int Index);

        /// <summary>
        /// Uses the same Index as get_Top and get_Right.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(7), System.Runtime.CompilerServices.SpecialName]
        int get_Bottom([System.Runtime.InteropServices.In] int Index);

        /// <summary>
        /// Both enums carry ComAliasName, which records the type-library names. They cross as their
        /// underlying integer values, and the path crosses as a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(8)]
        void SaveToTextFile([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.ComAliasName("FREngine.TextEncodingTypeEnum")] FREngine.TextEncodingTypeEnum EncodingType, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.ComAliasName("FREngine.CodePageEnum")] FREngine.CodePageEnum CodePageEnum);

        /// <summary>
        /// Uses the same character Index as the geometry getters and returns the confidence as an
        /// int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(9), System.Runtime.CompilerServices.SpecialName]
        int get_CharConfidence([System.Runtime.InteropServices.In] int Index);

        /// <summary>
        /// Takes only a BSTR path; the format of the written file is produced natively.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(10)]
        void SaveToAsciiXMLFile([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);

        /// <summary>
        /// Six out SAFEARRAY structures are filled in one native call, which replaces per-index
        /// calls to the page, border and confidence getters. The caller receives raw tagSAFEARRAY
        /// values, not managed arrays.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(11)]
        void GetCharacterData(out FREngine.tagSAFEARRAY pageNumbers, out FREngine.tagSAFEARRAY leftBorders, out FREngine.tagSAFEARRAY topBorders, out FREngine.tagSAFEARRAY rightBorders, out FREngine.tagSAFEARRAY bottomBorders, out FREngine.tagSAFEARRAY confidences);

        /// <summary>
        /// Uses the same Index as the other getters and returns a page number as an int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(12), System.Runtime.CompilerServices.SpecialName]
        int get_PageNumber([System.Runtime.InteropServices.In] int Index);
    }

    /// <summary>
    /// Collection of predefined languages, reachable by index or by internal name.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("10001010-0000-1056-976E-008048D53AE3"), System.Runtime.InteropServices.TypeLibType((short)4288)]
    public interface IPredefinedLanguages {
        /// <summary>
        /// Returns the language at Index. Failures become exceptions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(3)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FREngine.PredefinedLanguage Item([System.Runtime.InteropServices.In] int Index);

        /// <summary>
        /// InternalName crosses as a BSTR. A name the native side rejects comes back as a failure
        /// HRESULT, turned into an exception, or as a null interface, depending on the native code.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(4)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FREngine.PredefinedLanguage FindLanguage([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string InternalName);
    }

    /// <summary>
    /// Another parameter object with the shared CopyFrom, file and memory save/load set, under its
    /// own Guid and DispIds.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("10001026-0000-1056-976E-008048D53AE3"), System.Runtime.InteropServices.TypeLibType((short)4288)]
    public interface IPrepareImageMode {
        /// <summary>
        /// From must be a PrepareImageMode, and it is passed as an interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(20)]
        void CopyFrom([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] FREngine.PrepareImageMode From);

        /// <summary>
        /// Path crosses as a BSTR. Writing the file is done natively.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(21)]
        void SaveToFile([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);

        /// <summary>
        /// Load failures reported by the native side become managed exceptions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(22)]
        void LoadFromFile([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);

        /// <summary>
        /// Returns a raw int handle, with no release logic from the marshaller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(23)]
        int SaveToMemory();

        /// <summary>
        /// Accepts the same int type that SaveToMemory returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(24)]
        void LoadFromMemory([System.Runtime.InteropServices.In] int HGlobal);
    }

    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("10001029-0000-1056-976E-008048D53AE3"), System.Runtime.InteropServices.TypeLibType((short)4288)]
    public partial interface IRTFExportParams {
        /// <summary>
        /// Same CopyFrom pattern for export parameters, taking an RTFExportParams interface
        /// pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(15)]
        void CopyFrom([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] FREngine.RTFExportParams From);

        /// <summary>
        /// Path is marshalled as a BSTR; a null string crosses as a null BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(16)]
        void SaveToFile([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);

        /// <summary>
        /// Uses the same path marshalling as SaveToFile, and failures become exceptions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(17)]
        void LoadFromFile([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Path);

        /// <summary>
        /// Returns the memory handle as a plain int. The marshaller adds no ownership to it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(18)]
        int SaveToMemory();

        /// <summary>
        /// HGlobal matches the int returned by SaveToMemory, so a saved block can round-trip
        /// through this call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispId(19)]
        void LoadFromMemory([System.Runtime.InteropServices.In] int HGlobal);
    }
}
