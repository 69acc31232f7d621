#pragma warning disable 1591

namespace PREDENGINELib {
    
    
    /// <summary>
    /// ComImport with this Guid binds the interface to an existing COM interface ID instead of
    /// defining a new one. FHidden hides it from type-library browsers, and FDispatchable marks it
    /// as callable through IDispatch.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("C10232D8-F9DF-4143-B79D-8D5FF2E45A62")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface _DPredengine {
        
        /// <summary>
        /// PreserveSig makes the declared return the method's real result, not a value carried
        /// behind an HRESULT. Callers must check the returned bool themselves. The dispatch ids on
        /// this interface run from 18 to 66 without a gap.
        /// </summary>
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        bool fileBuildNew();
        
        /// <summary>
        /// MarshalAs BStr makes the runtime build a BSTR copy of the managed string for the call
        /// and release it afterward, so the caller keeps ownership of its own string.
        /// </summary>
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        bool fileBuildAdd([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string triplet);
        
        /// <summary>
        /// probability is a plain 32-bit int passed by value, and nothing on the managed side
        /// checks its range.
        /// </summary>
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        bool fileBuildNewProb([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string triplet, int probability);
        
        /// <summary>
        /// The filename travels as a BSTR like every other string argument, and the declaration
        /// puts no limit on its format.
        /// </summary>
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        bool fileBuildAndSave([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename);
        
        /// <summary>
        /// test, like the other void members, returns nothing, so the caller gets no result back
        /// from the call.
        /// </summary>
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        void test();
        
        /// <summary>
        /// The pred* getters below take an int index n. Nothing in these declarations ties n to
        /// predCountResults, so the valid range is whatever the component accepts.
        /// </summary>
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        bool predDo([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string triplet);
        
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        int predCountResults();
        
        /// <summary>
        /// The marshaler turns a returned BSTR into a managed string and then frees the native
        /// BSTR. The caller ends up with an ordinary string and has nothing to release.
        /// </summary>
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string predGetResult(int n);
        
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string predGetFragment(int n);
        
        /// <summary>
        /// predGetContext and predGetProb return 32-bit ints, and the declarations give no unit or
        /// range for them.
        /// </summary>
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        int predGetContext(int n);
        
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        int predGetProb(int n);
        
        /// <summary>
        /// The component returns a VARIANT_BOOL, which the marshaler converts to a managed bool, so
        /// callers never see the native true value of -1.
        /// </summary>
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        bool predIsUserWord(int n);
        
        /// <summary>
        /// The phon* members are a count, two string getters by int index, an add that takes two
        /// strings, and deletes by string or by int index.
        /// </summary>
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        int phonGetCount();
        
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string phonGetMapping(int n);
        
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string phonGetReplace(int n);
        
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        bool phonAdd([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string mapping, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string replacement);
        
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        bool phonDeleteMapping([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string mapping);
        
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        bool phonDeleteIndex(int n);
        
        /// <summary>
        /// File handling offers removal by index here and by name below, plus fileRemoveAll at
        /// DispId 53.
        /// </summary>
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        bool fileAdd([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename);
        
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        bool fileRemoveByIdx(int n);
        
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        bool fileRemoveByName([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename);
        
        /// <summary>
        /// fileGetName takes an int index, but fileSetInfo, fileGetInfo and fileDebugDump take
        /// short file numbers. A C# int needs an explicit cast for those, and a value such as 40000
        /// cannot be passed to them at all.
        /// </summary>
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        int fileGetCount();
        
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string fileGetName(int n);
        
        /// <summary>
        /// userLearn and userRemove take a single string, the same shape as predDo, fileBuildAdd
        /// and srchLookFor.
        /// </summary>
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        bool userLearn([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string triplet);
        
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(42)]
        bool userSave();
        
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(43)]
        bool userClearAll();
        
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(44)]
        bool userRemove([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string triplet);
        
        /// <summary>
        /// userGetInfo and userSetInfo index with an int, while fileSetInfo and fileGetInfo use two
        /// shorts.
        /// </summary>
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(45)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string userGetInfo(int n);
        
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(46)]
        bool userSetInfo(int n, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string info);
        
        /// <summary>
        /// filenum and infonum are 16-bit, so both must fit in -32768 to 32767 before the call is
        /// made.
        /// </summary>
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(47)]
        bool fileSetInfo(short filenum, short infonum, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string infostring);
        
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(48)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string fileGetInfo(short filenum, short infonum);
        
        /// <summary>
        /// predisSource passes two shorts, while srchIsInDatabase passes an int and a short. The
        /// arguments go out as VT_I2 for short and VT_I4 for int, so changing a width here changes
        /// what the component receives.
        /// </summary>
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(49)]
        bool predisSource(short nResult, short nDatabase);
        
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(50)]
        bool fileBuildSetInfo(short n, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string info);
        
        /// <summary>
        /// userIsValid and fileIsValid each take a filename and return a bool.
        /// </summary>
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(51)]
        bool userIsValid([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename);
        
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(52)]
        bool fileIsValid([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename);
        
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(53)]
        bool fileRemoveAll();
        
        /// <summary>
        /// userDumpFile and fileDebugDump return nothing; fileDebugDump takes its first argument as
        /// a short.
        /// </summary>
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(54)]
        void userDumpFile([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename);
        
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(55)]
        void fileDebugDump(short n, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string filename);
        
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(56)]
        bool userFileValid();
        
        /// <summary>
        /// fileBuildSetExclusionFile takes one filename, and fileBuildMakeExclusion at DispId 63
        /// takes an input and an output filename.
        /// </summary>
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(57)]
        bool fileBuildSetExclusionFile([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string excludeFile);
        
        /// <summary>
        /// The srch* members follow the pred* pattern: one call taking a string, a count, and
        /// queries by int index.
        /// </summary>
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(58)]
        bool srchLookFor([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string triplet);
        
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(59)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string srchGetResult(int n);
        
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(60)]
        bool srchIsInDatabase(int nResult, short nDatabase);
        
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(61)]
        bool srchIsUser(int nResult);
        
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(62)]
        int srchCountResults();
        
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(63)]
        bool fileBuildMakeExclusion([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string infile, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string outfile);
        
        /// <summary>
        /// fileGetTotalPhrases returns a 32-bit int with no arguments.
        /// </summary>
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(64)]
        int fileGetTotalPhrases();
        
        /// <summary>
        /// The enable flag is a short, not a bool, and phonGetMapEnable returns a short. Any 16-bit
        /// value, not only 0 or 1, reaches the component unchanged.
        /// </summary>
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(65)]
        bool phonSetMapEnable(short mapnum, short mapenable);
        
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(66)]
        short phonGetMapEnable(short mapnum);
        
        /// <summary>
        /// -552 is the standard OLE dispatch id for an about box, which is why it sits outside the
        /// 18 to 66 run.
        /// </summary>
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        void AboutBox();
    }
    
    /// <summary>
    /// Unlike _DPredengine, this event interface does not carry FHidden. The component is the
    /// caller here, so a sink implementing it must keep every DispId and parameter type exactly as
    /// declared to receive events.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("8955C1F4-E111-4F59-A1E9-CE4E42318057")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface _DPredengineEvents {
        
        /// <summary>
        /// progress carries percent as a short, while buildProgress carries percentage as an int.
        /// Each delegate below copies its own event's type.
        /// </summary>
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void progress(int code, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string message, short percent);
        
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void buildProgress(int code, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string message, int percentage);
        
        /// <summary>
        /// spellcheck passes one BSTR word and returns nothing.
        /// </summary>
        [System.Runtime.InteropServices.PreserveSigAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void spellcheck([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string word);
    }

    /// <summary>
    /// ComVisible(false) keeps the delegate out of COM exposure. Its parameters, including the
    /// short percent, match progress at DispId 1.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public delegate void _DPredengineEvents_progressEventHandler(int code, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string message, short percent);

    /// <summary>
    /// The int percentage matches buildProgress at DispId 2, so a short here would no longer match
    /// that event's signature.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public delegate void _DPredengineEvents_buildProgressEventHandler(int code, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string message, int percentage);

    /// <summary>
    /// The single BSTR parameter matches spellcheck at DispId 3.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DPredengineEvents_spellcheckEventHandler([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string word);
}
#pragma warning restore 1591
