/*
 * Declares managed views of a COM automation object so that .NET code can call it late-bound and
 * take its callbacks. Both interfaces are ComImport dispinterfaces. Every call goes through
 * IDispatch, and the runtime finds each member on the COM side by its DispId, not by its position
 * or name. Strings cross as BSTRs. The first interface holds the callable members, and the second
 * declares three callback methods whose signatures the delegates repeat for managed handlers.
 * Nothing here holds state, so any state or required call order lives in the COM object.
 */
namespace PREDENGINELib
{


    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("AA1E6C5A-40E0-4310-961D-F2AB8CF4CACA")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4112)))]
    public partial interface _DPredengine
    {
        /// <summary>
        /// DispIds 18 through 67 run without gaps and must equal the ones in the COM type library.
        /// Because this interface is called by DispId, moving a member is harmless, but renumbering
        /// one sends the call to a different method on the COM side. Each bool return is converted
        /// from the dispatch result by the interop marshaller.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        bool fileBuildNew();
        
        /// <summary>
        /// The BStr attribute makes the marshaller hand the string over as a COM BSTR for the
        /// duration of the call. The same holds for every string parameter and string return in
        /// both interfaces.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        bool fileBuildAdd([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string triplet);

        /// <summary>
        /// Dispatch arguments are matched by position, so the string and the int reach the COM side
        /// in this order, and swapping them here would swap what it receives.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        bool fileBuildNewProb([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string triplet, int probability);

        [System.Runtime.InteropServices.DispIdAttribute(21)]
        bool fileBuildAndSave([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename);

        /// <summary>
        /// With no arguments and no return value, a failing HRESULT from the COM side can reach the
        /// caller only as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        void test();

        /// <summary>
        /// The triplet string travels as a BSTR like the other string parameters, and the bool
        /// result is the only value this call returns to the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        bool predDo([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string triplet);

        /// <summary>
        /// The declaration puts no bounds on n in any of the index-taking members below. What an
        /// out-of-range value does is decided entirely by the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        int predCountResults();

        [System.Runtime.InteropServices.DispIdAttribute(25)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string predGetResult(int n);

        [System.Runtime.InteropServices.DispIdAttribute(26)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string predGetFragment(int n);

        [System.Runtime.InteropServices.DispIdAttribute(27)]
        int predGetContext(int n);

        [System.Runtime.InteropServices.DispIdAttribute(28)]
        int predGetProb(int n);

        [System.Runtime.InteropServices.DispIdAttribute(29)]
        bool predIsUserWord(int n);

        [System.Runtime.InteropServices.DispIdAttribute(30)]
        int phonGetCount();

        [System.Runtime.InteropServices.DispIdAttribute(31)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string phonGetMapping(int n);

        [System.Runtime.InteropServices.DispIdAttribute(32)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string phonGetReplace(int n);

        /// <summary>
        /// The two BStr arguments are passed in declaration order, mapping first and replacement
        /// second.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        bool phonAdd([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string mapping, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string replacement);

        [System.Runtime.InteropServices.DispIdAttribute(34)]
        bool phonDeleteMapping([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string mapping);

        [System.Runtime.InteropServices.DispIdAttribute(35)]
        bool phonDeleteIndex(int n);

        [System.Runtime.InteropServices.DispIdAttribute(36)]
        bool fileAdd([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename);

        [System.Runtime.InteropServices.DispIdAttribute(37)]
        bool fileRemoveByIdx(int n);

        [System.Runtime.InteropServices.DispIdAttribute(38)]
        bool fileRemoveByName([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename);

        [System.Runtime.InteropServices.DispIdAttribute(39)]
        int fileGetCount();

        [System.Runtime.InteropServices.DispIdAttribute(40)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string fileGetName(int n);

        [System.Runtime.InteropServices.DispIdAttribute(41)]
        bool userLearn([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string triplet);

        [System.Runtime.InteropServices.DispIdAttribute(42)]
        bool userSave();

        [System.Runtime.InteropServices.DispIdAttribute(43)]
        bool userClearAll();

        [System.Runtime.InteropServices.DispIdAttribute(44)]
        bool userRemove([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string triplet);

        [System.Runtime.InteropServices.DispIdAttribute(45)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string userGetInfo(int n);

        /// <summary>
        /// The int index goes first and the BStr info second. Both are packed as dispatch arguments
        /// in that order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(46)]
        bool userSetInfo(int n, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string info);

        /// <summary>
        /// Both index parameters are 16-bit shorts, so an int from the caller needs an explicit
        /// cast, which wraps silently in an unchecked context. For example, (short)40000 becomes
        /// -25536, and that negative number is what the COM side would see.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(47)]
        bool fileSetInfo(short filenum, short infonum, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string infostring);

        [System.Runtime.InteropServices.DispIdAttribute(48)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string fileGetInfo(short filenum, short infonum);

        /// <summary>
        /// Both parameters are shorts, so the same 16-bit limit and wrapping on casts from int
        /// apply here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(49)]
        bool predisSource(short nResult, short nDatabase);

        [System.Runtime.InteropServices.DispIdAttribute(50)]
        bool fileBuildSetInfo(short n, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string info);

        [System.Runtime.InteropServices.DispIdAttribute(51)]
        bool userIsValid([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename);

        [System.Runtime.InteropServices.DispIdAttribute(52)]
        bool fileIsValid([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename);

        [System.Runtime.InteropServices.DispIdAttribute(53)]
        bool fileRemoveAll();

        [System.Runtime.InteropServices.DispIdAttribute(54)]
        void userDumpFile([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename);

        [System.Runtime.InteropServices.DispIdAttribute(55)]
        void fileDebugDump(short n, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename);

        [System.Runtime.InteropServices.DispIdAttribute(56)]
        bool userFileValid();

        [System.Runtime.InteropServices.DispIdAttribute(57)]
        bool fileBuildSetExclusionFile([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string excludeFile);

        [System.Runtime.InteropServices.DispIdAttribute(58)]
        bool srchLookFor([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string triplet);

        [System.Runtime.InteropServices.DispIdAttribute(59)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string srchGetResult(int n);

        /// <summary>
        /// This member mixes a 32-bit result index with a 16-bit database number, so only the
        /// second argument is subject to the short range.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(60)]
        bool srchIsInDatabase(int nResult, short nDatabase);

        [System.Runtime.InteropServices.DispIdAttribute(61)]
        bool srchIsUser(int nResult);

        [System.Runtime.InteropServices.DispIdAttribute(62)]
        int srchCountResults();

        [System.Runtime.InteropServices.DispIdAttribute(63)]
        bool fileBuildMakeExclusion([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string infile, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string outfile);

        [System.Runtime.InteropServices.DispIdAttribute(64)]
        int fileGetTotalPhrases();

        /// <summary>
        /// mapenable is declared as a short rather than a bool, and phonGetMapEnable also returns a
        /// short. Any value in the 16-bit range passes through unchanged to or from the COM side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(65)]
        bool phonSetMapEnable(short mapnum, short mapenable);

        [System.Runtime.InteropServices.DispIdAttribute(66)]
        short phonGetMapEnable(short mapnum);

        /// <summary>
        /// The search string is passed as a BSTR, and the only value returned to the caller is the
        /// bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(67)]
        bool userFullSearch([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string lookfor);

        /// <summary>
        /// -552 is the standard DISPID_ABOUTBOX dispatch ID used by ActiveX controls, and it lies
        /// outside the 18 to 67 run of the other members.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        void AboutBox();
    }


    /// <summary>
    /// TypeLibType 4096 is FDispatchable alone, while the first interface's 4112 adds FHidden
    /// (0x10). A class implementing this interface can act as an IDispatch sink whose methods are
    /// reached through DispIds 1 to 3.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("0652353B-63F2-4B84-A0B4-81066DCB1627")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4096)))]
    public interface _DPredengineEvents
    {
        /// <summary>
        /// percent is a short here, but buildProgress declares percentage as an int. The delegates
        /// keep this difference, so a handler written for one signature does not fit the other.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void progress(int code, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string message, short percent);
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void buildProgress(int code, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string message, int percentage);
        
        /// <summary>
        /// This method takes a single BSTR word and returns nothing, so a sink cannot send any
        /// value back through this call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void spellcheck([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string word);
    }


    /// <summary>
    /// ComVisible(false) hides the delegates from COM. They only give managed handlers the same
    /// parameter lists as the callback methods, including the BStr marshalling on message.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DPredengineEvents_progressEventHandler(int code, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string message, short percent);

    /// <summary>
    /// This delegate mirrors DispId 2, with an int percentage rather than the short used by the
    /// progress handler.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DPredengineEvents_buildProgressEventHandler(int code, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string message, int percentage);

    /// <summary>
    /// This delegate mirrors DispId 3 and carries one BStr string.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DPredengineEvents_spellcheckEventHandler([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string word);

}
