/*
 * Declares the managed view of a COM object reached only through IDispatch: _DDalvefening lists
 * the calls a client can make, _DDalvefeningEvents lists the callbacks the object raises, and four
 * delegates give those callbacks managed signatures. Every call is dispatched by its DispId rather
 * than by its position, so the numbers, not the member order, must agree with the object's type
 * library. Words and texts cross the boundary as BSTRs, indexes as 16-bit shorts, and results come
 * back as int, bool or BSTR. Members sharing a prefix such as cus, map, auto or cache pair a count
 * call with calls that take an index.
 */
namespace BelsaLix
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  [ComImport]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [Guid("738A8173-C818-457E-B9D7-2A1EA76D89D6")]
  [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden)]
  public partial interface _DDalvefening
  {

    /// <summary>
    /// The MethodImpl and DispId pair repeats on every member: the DispId is what the runtime
    /// passes to IDispatch::Invoke to pick the target, so renaming a member leaves the call intact,
    /// but changing its number redirects it. The call IDs here run without gaps from 29 to 76.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(29)]
    int checkWord([MarshalAs(UnmanagedType.BStr)] string word);

    /// <summary>
    /// dicnum is a short, so a C# int needs an explicit cast; in an unchecked context (short)40000
    /// wraps to -25536, and that negative value is what the object receives.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(30)]
    int cusAdd(short dicnum, [MarshalAs(UnmanagedType.BStr)] string word);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(31)]
    int cusDelete(short dicnum, [MarshalAs(UnmanagedType.BStr)] string word);

    /// <summary>
    /// The word comes back as a BSTR and is handed to the caller as a managed string; dicnum and
    /// wordnum both stay within the short range of -32768 to 32767.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(32)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string cusGet(short dicnum, short wordnum);

    /// <summary>
    /// The count is returned as an int while cusGet takes a short wordnum, so a count above 32767
    /// cannot be walked position by position through cusGet.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(33)]
    int cusCount(short dicnum);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(34)]
    int getErrorType(short suggestion);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(35)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string getNextAlphabeticWord([MarshalAs(UnmanagedType.BStr)] string thisWord);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(36)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string getPrevAlphabeticWord([MarshalAs(UnmanagedType.BStr)] string thisWord);

    /// <summary>
    /// getNumVocabs returns an int, while getVocabName takes a short vocabnum, so the same 32767
    /// limit applies when walking its entries.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(37)]
    int getNumVocabs();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(38)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string getNextPartialWord([MarshalAs(UnmanagedType.BStr)] string fragment);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(39)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string getVocabName(short vocabnum);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(40)]
    bool isWordCorrect([MarshalAs(UnmanagedType.BStr)] string word);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(41)]
    int updateMappings();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(42)]
    int cusChange(short dicnum, [MarshalAs(UnmanagedType.BStr)] string origword, [MarshalAs(UnmanagedType.BStr)] string newword);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(43)]
    int mapCount();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(44)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string mapGetConfusion(short entry);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(45)]
    int mapSetConfusion(short entry, [MarshalAs(UnmanagedType.BStr)] string confusion);

    /// <summary>
    /// A replacement is addressed by two shorts, entry and replacenum; mapGetReplacement,
    /// mapGetNumReplacements and mapSetNumReplacements take the same entry argument, so all four
    /// work on one entry's list.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(46)]
    int mapSetReplacement(short entry, short replacenum, [MarshalAs(UnmanagedType.BStr)] string replacement);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(47)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string mapGetReplacement(short entry, short replacenum);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(48)]
    int mapGetNumReplacements(short entry);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(49)]
    int mapSetNumReplacements(short entry, short numreplacements);

    /// <summary>
    /// Here the entry is named entrynum rather than entry, but it is still a short sent as the
    /// first argument.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(50)]
    int mapDel(short entrynum);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(51)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string autoCorrect([MarshalAs(UnmanagedType.BStr)] string word);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(52)]
    int autoAdd([MarshalAs(UnmanagedType.BStr)] string word, [MarshalAs(UnmanagedType.BStr)] string replacement);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(53)]
    int autoDel([MarshalAs(UnmanagedType.BStr)] string word);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(54)]
    int autoGetCount();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(55)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string autoGetWord(short entrynum);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(56)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string autoGetReplaceword(short entrynum);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(57)]
    int cacheClear();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(58)]
    int cacheCount();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(59)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string cacheGetError(short errnum);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(60)]
    int cacheGetNumReplace(short errnum);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(61)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string cacheGetReplacement(short errnum, short replacenum);

    /// <summary>
    /// cacheGetReplacementError uses the same errnum and replacenum pair as cacheGetReplacement
    /// above, but yields an int instead of a BSTR.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(62)]
    int cacheGetReplacementError(short errnum, short replacenum);

    /// <summary>
    /// mapSetCount takes a short while mapCount returns an int, so a value read from mapCount must
    /// be cast down before it can be passed back here.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(63)]
    int mapSetCount(short nummaps);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(64)]
    int autoSetReplacement([MarshalAs(UnmanagedType.BStr)] string word, [MarshalAs(UnmanagedType.BStr)] string replacement);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(65)]
    int getNumSuggestions();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(66)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string getSuggestion(short sugnum);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(67)]
    int cacheResuggest();

    /// <summary>
    /// From syncDics onward most calls return bool rather than int; the value is read from the
    /// Invoke result and converted to a managed bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(68)]
    bool syncDics();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(69)]
    bool mapSetEnable(short entrynum, bool Enabled);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(70)]
    bool mapGetEnable(short entrynum);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(71)]
    bool mapSave();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(72)]
    bool mapDeleteAll();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(73)]
    bool isWordCorrectHook([MarshalAs(UnmanagedType.BStr)] string word);

    /// <summary>
    /// The whole text is passed as a single BSTR argument, and the outcome comes back as an int.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(74)]
    int spellBlock([MarshalAs(UnmanagedType.BStr)] string text);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(75)]
    bool choseSuggestion([MarshalAs(UnmanagedType.BStr)] string errorWord, [MarshalAs(UnmanagedType.BStr)] string chosenSuggestion);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(76)]
    bool cusDeleteAll(short dicnum);

    /// <summary>
    /// -552 is the standard dispatch ID OLE controls use for AboutBox; the void result leaves
    /// nothing for the caller to check.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(-552)]
    void AboutBox();
  }

  /// <summary>
  /// Outgoing interface: the COM object calls these methods on a sink, so a managed sink must
  /// implement this interface under this exact GUID for a connection to it to be accepted.
  /// </summary>
  [ComImport]
  [Guid("B4A53F9F-C478-411E-8F52-2BDA87328EDA")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [TypeLibType(TypeLibTypeFlags.FDispatchable)]
  public interface _DDalvefeningEvents
  {

    /// <summary>
    /// Event DispIds start at 1 and are numbered apart from the call interface's 29 to 76 range,
    /// because each dispatch interface has its own DispId space.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(1)]
    void ocxError(int errorcode, [MarshalAs(UnmanagedType.BStr)] string errordesc);

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(2)]
    void bgSpellComplete();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(3)]
    void resuggestComplete();

    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [DispId(4)]
    void debugMsg([MarshalAs(UnmanagedType.BStr)] string msg);
  }

  /// <summary>
  /// Each of the four delegates mirrors the parameters of one event method, including BStr
  /// marshaling on strings, and ComVisible(false) keeps them out of what the assembly exposes to
  /// COM.
  /// </summary>
  [ComVisible(false)]
  public delegate void _DDalvefeningEvents_bgSpellCompleteEventHandler();
  [ComVisible(false)]
  public delegate void _DDalvefeningEvents_debugMsgEventHandler([MarshalAs(UnmanagedType.BStr)] string msg);
  [ComVisible(false)]
  public delegate void _DDalvefeningEvents_ocxErrorEventHandler(int errorcode, [MarshalAs(UnmanagedType.BStr)] string errordesc);
  [ComVisible(false)]
  public delegate void _DDalvefeningEvents_resuggestCompleteEventHandler();
}
