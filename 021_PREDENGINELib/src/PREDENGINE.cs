#pragma warning disable 1591

namespace PREDENGINELib {
    
    
    /// <summary>
    ///ClassInterface(None = 0)
    ///</summary>
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _DPredengineEvents_SinkHelper : _DPredengineEvents {
        
        /// <summary>
        /// Handler run by spellcheck. While it is null, spellcheck events are dropped. Assigning a
        /// new delegate replaces the old one, so several handlers run only if they are first
        /// combined into one multicast delegate.
        /// </summary>
        public PREDENGINELib._DPredengineEvents_spellcheckEventHandler m_spellcheckDelegate;
        
        /// <summary>
        /// Handler run by buildProgress, with the same null rule. Its signature takes (int, string,
        /// int), matching buildProgress argument for argument.
        /// </summary>
        public PREDENGINELib._DPredengineEvents_buildProgressEventHandler m_buildProgressDelegate;
        
        /// <summary>
        /// Handler run by progress. Its third parameter is a short, unlike buildProgress's int, so
        /// the two handler types can't stand in for each other.
        /// </summary>
        public PREDENGINELib._DPredengineEvents_progressEventHandler m_progressDelegate;
        
        /// <summary>
        /// The constructor starts this at zero. None of the sink's event methods read or change it.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Entry point for the object's spellcheck event. It forwards the single string argument
        /// unchanged to m_spellcheckDelegate.
        /// </summary>
        public void spellcheck(string a) {
            // With this check, an event that has no subscriber is a no-op instead of a
            // NullReferenceException.
            if ((this.m_spellcheckDelegate != null)) {
                // Any exception thrown by the handler leaves this method uncaught, because nothing
                // here catches it.
                this.m_spellcheckDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Relays the three arguments, in order a, b, c, to m_buildProgressDelegate when one is
        /// set.
        /// </summary>
        public void buildProgress(int a, string b, int c) {
            // Same null rule as spellcheck: an unsubscribed buildProgress event is ignored.
            if ((this.m_buildProgressDelegate != null)) {
                this.m_buildProgressDelegate(a, b, c);
                return;
            }
        }
        
        /// <summary>
        /// Relays the arguments a, b and c to m_progressDelegate. The third is 16-bit, so the
        /// handler receives the short exactly as it arrived.
        /// </summary>
        public void progress(int a, string b, short c) {
            // If no handler is set, the progress event is ignored.
            if ((this.m_progressDelegate != null)) {
                this.m_progressDelegate(a, b, c);
                return;
            }
        }
        
        /// <summary>
        /// Internal, so only code in this assembly can create a sink. A new sink has no handlers
        /// and a zero cookie, so every event method does nothing until a delegate is assigned.
        /// </summary>
        internal _DPredengineEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_spellcheckDelegate = null;
            this.m_buildProgressDelegate = null;
            this.m_progressDelegate = null;
        }
    }

    /// <summary>
    /// ComImport means `new PredengineClass()` asks COM to create the object whose class id is the
    /// Guid below. The runtime then routes each extern member to that object. ClassInterface None
    /// means no class interface is generated for it. ComSourceInterfaces names _DPredengineEvents,
    /// the interface the sink helper implements, as the object's event source; the doubled null
    /// ends that list.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(34)))]
    [global::System.Runtime.InteropServices.GuidAttribute("C592DFB0-0631-4327-B9D3-973C0A5166BE")]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("PREDENGINELib._DPredengineEvents\0\0")]
    [global::System.Runtime.InteropServices.ComImport()]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class PredengineClass : _DPredengine, Predengine, _DPredengineEvents_Event {
        
        /// <summary>
        /// Each extern member has no body. InternalCall hands the call to the runtime, which
        /// forwards it to the COM object, and PreserveSig keeps the signature exactly as written.
        /// The DispId values run from 18 to 66, one per member, and tie each declaration to its COM
        /// member. The bool returned is whatever the object reports.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(18)]
        public virtual extern bool fileBuildNew();
        
        /// <summary>
        /// The triplet string is marshaled as a BSTR and passed through without any managed
        /// validation.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(19)]
        public virtual extern bool fileBuildAdd([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string triplet);
        
        /// <summary>
        /// The probability is passed by value as a 32-bit int. Nothing on the managed side limits
        /// its range.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(20)]
        public virtual extern bool fileBuildNewProb([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string triplet, int probability);
        
        /// <summary>
        /// No managed file I/O happens here. The filename is handed over as text, and the bool
        /// result is the only success signal.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(21)]
        public virtual extern bool fileBuildAndSave([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string filename);
        
        /// <summary>
        /// Takes no arguments and returns nothing, so a caller learns its outcome only through
        /// other members or events.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(22)]
        public virtual extern void test();
        
        /// <summary>
        /// Takes one BSTR and returns only a bool; no result list comes back from this call itself.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(23)]
        public virtual extern bool predDo([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string triplet);
        
        /// <summary>
        /// The int count is passed back exactly as the COM object reports it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(24)]
        public virtual extern int predCountResults();
        
        /// <summary>
        /// The marshaler copies the returned BSTR into a managed string. n reaches the object
        /// unchecked, so a value such as -1 is not stopped on this side.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(25)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string predGetResult(int n);
        
        /// <summary>
        /// Indexed by an int in the same way as predGetResult, with no managed bounds check on n.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(26)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string predGetFragment(int n);
        
        /// <summary>
        /// Returns an int for index n; what the value means is defined by the COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(27)]
        public virtual extern int predGetContext(int n);
        
        /// <summary>
        /// The int result for index n comes straight from the COM object, with no scaling or
        /// clamping here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(28)]
        public virtual extern int predGetProb(int n);
        
        /// <summary>
        /// The bool for index n is returned exactly as the object reports it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(29)]
        public virtual extern bool predIsUserWord(int n);
        
        /// <summary>
        /// The int count comes straight from the COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(30)]
        public virtual extern int phonGetCount();
        
        /// <summary>
        /// Returns a BSTR for index n, copied to a managed string. An out-of-range n is handled
        /// only by the COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(31)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string phonGetMapping(int n);
        
        /// <summary>
        /// Indexed like phonGetMapping, with the same unchecked int n.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(32)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string phonGetReplace(int n);
        
        /// <summary>
        /// Both arguments are strings, so swapping mapping and replacement still compiles. The
        /// order given here is the only guard.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(33)]
        public virtual extern bool phonAdd([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string mapping, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string replacement);
        
        /// <summary>
        /// Removes by string key. phonDeleteIndex below removes by int position instead.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(34)]
        public virtual extern bool phonDeleteMapping([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string mapping);
        
        /// <summary>
        /// Removes by int position, passed unchecked.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(35)]
        public virtual extern bool phonDeleteIndex(int n);
        
        /// <summary>
        /// The filename goes over as a BSTR. Any resolution of the path happens inside the COM
        /// object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(36)]
        public virtual extern bool fileAdd([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string filename);
        
        /// <summary>
        /// Removes by int position. fileRemoveByName below is the string-keyed alternative.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(37)]
        public virtual extern bool fileRemoveByIdx(int n);
        
        /// <summary>
        /// Removes by filename string rather than by position.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(38)]
        public virtual extern bool fileRemoveByName([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string filename);
        
        /// <summary>
        /// The int count is reported by the COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(39)]
        public virtual extern int fileGetCount();
        
        /// <summary>
        /// The int n is passed unchecked, and the returned BSTR is copied to a managed string.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(40)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string fileGetName(int n);
        
        /// <summary>
        /// Takes one BSTR and reports success as a bool.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(41)]
        public virtual extern bool userLearn([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string triplet);
        
        /// <summary>
        /// No arguments; the bool is the only outcome reported.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(42)]
        public virtual extern bool userSave();
        
        /// <summary>
        /// No arguments; returns a bool result.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(43)]
        public virtual extern bool userClearAll();
        
        /// <summary>
        /// Takes one BSTR and returns a bool result.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(44)]
        public virtual extern bool userRemove([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string triplet);
        
        /// <summary>
        /// Returns the BSTR for int index n.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(45)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string userGetInfo(int n);
        
        /// <summary>
        /// The index is an int here, while fileSetInfo below takes short indexes.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(46)]
        public virtual extern bool userSetInfo(int n, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string info);
        
        /// <summary>
        /// Both indexes are 16-bit. An int such as fileGetCount's result needs an explicit cast,
        /// and in an unchecked context (short)40000 wraps to -25536 before it is sent.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(47)]
        public virtual extern bool fileSetInfo(short filenum, short infonum, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string infostring);
        
        /// <summary>
        /// Takes the same two short indexes as fileSetInfo and returns a BSTR copied to a managed
        /// string.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(48)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string fileGetInfo(short filenum, short infonum);
        
        /// <summary>
        /// Both arguments are short. srchIsInDatabase takes an int result index with a short
        /// database index instead, so the two don't share argument types.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(49)]
        public virtual extern bool predisSource(short nResult, short nDatabase);
        
        /// <summary>
        /// The index is a short, so int values need a cast, with the same wrap risk as fileSetInfo.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(50)]
        public virtual extern bool fileBuildSetInfo(short n, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string info);
        
        /// <summary>
        /// The filename goes over as a BSTR, and the COM object alone decides the bool result.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(51)]
        public virtual extern bool userIsValid([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string filename);
        
        /// <summary>
        /// Same shape as userIsValid: one BSTR in, one bool out.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(52)]
        public virtual extern bool fileIsValid([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string filename);
        
        /// <summary>
        /// No arguments; the bool is the only sign of success.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(53)]
        public virtual extern bool fileRemoveAll();
        
        /// <summary>
        /// Returns void, so the caller gets no success indication from this call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(54)]
        public virtual extern void userDumpFile([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string filename);
        
        /// <summary>
        /// Takes a short index and a BSTR filename, and returns nothing.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(55)]
        public virtual extern void fileDebugDump(short n, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string filename);
        
        /// <summary>
        /// No arguments; the bool result comes straight from the object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(56)]
        public virtual extern bool userFileValid();
        
        /// <summary>
        /// Takes one BSTR filename and reports success as a bool.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(57)]
        public virtual extern bool fileBuildSetExclusionFile([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string excludeFile);
        
        /// <summary>
        /// Takes one BSTR and returns a bool result.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(58)]
        public virtual extern bool srchLookFor([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string triplet);
        
        /// <summary>
        /// Returns the BSTR at int index n; n is not bounds-checked on the managed side.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(59)]
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string srchGetResult(int n);
        
        /// <summary>
        /// The result index is an int but the database index is a short, so a database number above
        /// 32767 can't be passed without a wrapping cast.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(60)]
        public virtual extern bool srchIsInDatabase(int nResult, short nDatabase);
        
        /// <summary>
        /// Takes an int result index and returns a bool.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(61)]
        public virtual extern bool srchIsUser(int nResult);
        
        /// <summary>
        /// The int count is reported by the COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(62)]
        public virtual extern int srchCountResults();
        
        /// <summary>
        /// Both paths are strings, so swapping infile and outfile still compiles. The parameter
        /// order is the only guard.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(63)]
        public virtual extern bool fileBuildMakeExclusion([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string infile, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string outfile);
        
        /// <summary>
        /// Returns an int exactly as the COM object reports it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(64)]
        public virtual extern int fileGetTotalPhrases();
        
        /// <summary>
        /// The enable flag is a short rather than a bool, so any 16-bit value reaches the COM
        /// object, not only zero and one.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(65)]
        public virtual extern bool phonSetMapEnable(short mapnum, short mapenable);
        
        /// <summary>
        /// Returns a short rather than a bool, so callers compare it against specific values
        /// instead of treating it as true or false.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(66)]
        public virtual extern short phonGetMapEnable(short mapnum);
        
        /// <summary>
        /// The only member with a negative DispId, outside the 18 to 66 range used above. It takes
        /// no arguments and returns nothing.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(-552)]
        public virtual extern void AboutBox();
    }
}
#pragma warning restore 1591
