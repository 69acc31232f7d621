/*
 * Connects managed code to a COM object in both directions. Outgoing calls go through
 * DalvefeningClass, whose members have no managed bodies; the runtime carries each call to the COM
 * object, passing strings as BSTRs and indexes as 16-bit shorts, with no checking on this side.
 * Incoming callbacks arrive at _DDalvefeningEvents_SinkHelper, which hands each of its four events
 * to a public delegate field. An event raised while its field is still null is dropped, so
 * handlers must be assigned before the COM object can fire.
 */
namespace BelsaLix {


	/// <summary>_DDalvefeningEvents</summary>
	[global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class _DDalvefeningEvents_SinkHelper : _DDalvefeningEvents {
		
		/// <summary>Event handler delegate for _DDalvefeningEvents.ocxError</summary>
		public _DDalvefeningEvents_ocxErrorEventHandler m_ocxErrorDelegate;
		
		/// <summary>Event handler delegate for _DDalvefeningEvents.bgSpellComplete</summary>
		public _DDalvefeningEvents_bgSpellCompleteEventHandler m_bgSpellCompleteDelegate;
		
		/// <summary>Event handler delegate for _DDalvefeningEvents.resuggestComplete</summary>
		public _DDalvefeningEvents_resuggestCompleteEventHandler m_resuggestCompleteDelegate;
		
		/// <summary>Event handler delegate for _DDalvefeningEvents.debugMsg</summary>
		public _DDalvefeningEvents_debugMsgEventHandler m_debugMsgDelegate;
		
		/// <summary>
		/// The constructor sets this to zero and nothing else in the class reads or changes it, so
		/// any other value it holds is written from outside. It is a plain public int with no
		/// synchronization.
		/// </summary>
		public int m_dwCookie;
		
		/// <summary>
		/// Passes the int and string through unchanged to m_ocxErrorDelegate. If no delegate is
		/// stored, the call returns with no effect, so an error raised before a handler is attached
		/// is lost. Only one field holds the handler, so several listeners must be combined into
		/// one multicast delegate stored here. An exception thrown by the handler is not caught and
		/// leaves this method.
		/// </summary>
		public void ocxError(int a, string b) {
			if ((this.m_ocxErrorDelegate != null)) {
				this.m_ocxErrorDelegate(a, b);
				return;
			}
		}
		
		/// <summary>
		/// Follows the same forward-if-set rule as ocxError. This event carries no arguments, so
		/// the handler learns only that it fired.
		/// </summary>
		public void bgSpellComplete() {
			if ((this.m_bgSpellCompleteDelegate != null)) {
				this.m_bgSpellCompleteDelegate();
				return;
			}
		}
		
		/// <summary>
		/// Carries no data and is forwarded only when m_resuggestCompleteDelegate is set; otherwise
		/// the callback is silently ignored.
		/// </summary>
		public void resuggestComplete() {
			if ((this.m_resuggestCompleteDelegate != null)) {
				this.m_resuggestCompleteDelegate();
				return;
			}
		}
		
		/// <summary>
		/// The string is handed to the delegate exactly as the COM side supplied it, including
		/// null. Nothing is logged here when no handler is set.
		/// </summary>
		public void debugMsg(string a) {
			if ((this.m_debugMsgDelegate != null)) {
				this.m_debugMsgDelegate(a);
				return;
			}
		}
		
		/// <summary>
		/// Internal, so only code in this assembly can create a sink. Each field is reset
		/// explicitly, which leaves all four events unhandled and the cookie at zero until outside
		/// code fills them in.
		/// </summary>
		internal _DDalvefeningEvents_SinkHelper() {
			this.m_dwCookie = 0;
			this.m_ocxErrorDelegate = null;
			this.m_bgSpellCompleteDelegate = null;
			this.m_resuggestCompleteDelegate = null;
			this.m_debugMsgDelegate = null;
		}
	}
	
	[global::System.Runtime.InteropServices.ComImport()]
	[global::System.Runtime.InteropServices.TypeLibType(((short)(34)))]
	[global::System.Runtime.InteropServices.Guid("A4E37C13-70E2-4628-A9AC-0F91162694D8")]
	[global::System.Runtime.InteropServices.ClassInterface(((short)(0)))]
	[global::System.Runtime.InteropServices.ComSourceInterfaces(typeof(_DDalvefeningEvents))]
	public partial class DalvefeningClass : _DDalvefening, Dalvefening, _DDalvefeningEvents_Event {
		
		/// <summary>
		/// Every member from here down is extern with a runtime-supplied body, so each call is
		/// marshalled straight to the COM object. PreserveSig makes the declared return the native
		/// value itself rather than a translated HRESULT. A failure therefore does not become an
		/// exception; whatever int the object returns reaches the caller as a plain number. The
		/// word is sent as a BSTR.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(29)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern int checkWord([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string word) ;
		
		/// <summary>
		/// dicnum is a short, so a caller holding an int must cast it. In an unchecked context,
		/// (short)40000 wraps to -25536 and reaches the COM object as that value. No range check
		/// happens on this side. cusDelete, cusGet, cusCount, cusChange and cusDeleteAll take the
		/// same kind of dicnum.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(30)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern int cusAdd(short dicnum, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string word) ;
		
		/// <summary>
		/// Same argument shape as cusAdd. The int result is passed back untranslated, so the caller
		/// decides what a given value means.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(31)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern int cusDelete(short dicnum, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string word) ;
		
		/// <summary>
		/// The returned BSTR is converted to a managed string and the native copy is released by
		/// the marshaller; a null BSTR comes back as null. Both indexes are shorts, so values above
		/// 32767 cannot be expressed without wrapping.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(32)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern string cusGet(short dicnum, short wordnum) ;
		
		/// <summary>
		/// Nothing on the managed side distinguishes a count from a status code; the int arrives
		/// exactly as returned.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(33)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern int cusCount(short dicnum) ;
		
		/// <summary>
		/// suggestion is a 16-bit index passed through unchecked. The int result is whatever the
		/// COM object returns for it.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(34)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern int getErrorType(short suggestion) ;
		
		/// <summary>
		/// Takes a word and returns a word, both as BSTRs. A null thisWord is sent as a null BSTR,
		/// and how that is treated is decided by the COM object.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(35)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern string getNextAlphabeticWord([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string thisWord) ;
		
		/// <summary>
		/// Mirrors getNextAlphabeticWord in signature, with the same string marshalling in both
		/// directions and the same null handling.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(36)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern string getPrevAlphabeticWord([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string thisWord) ;
		
		/// <summary>
		/// Returns an int, but getVocabName accepts only a short index. A value above 32767 cannot
		/// be addressed without wrapping when it is cast.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(37)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern int getNumVocabs() ;
		
		/// <summary>
		/// The fragment goes across as a BSTR and the result comes back as a managed string, or
		/// null if the COM object returns a null BSTR.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(38)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern string getNextPartialWord([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string fragment) ;
		
		/// <summary>
		/// vocabnum is sent unchecked; an out-of-range value is handled, or not, entirely by the
		/// COM object.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(39)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern string getVocabName(short vocabnum) ;
		
		/// <summary>
		/// Because of PreserveSig, the bool is the native return converted directly, not an
		/// out-value behind an HRESULT. A failure inside the object cannot be told apart from a
		/// false result here.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(40)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern bool isWordCorrect([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string word) ;
		
		/// <summary>
		/// Takes no arguments; its int result is returned untranslated.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(41)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern int updateMappings() ;
		
		/// <summary>
		/// origword and newword are both strings, so swapping them at a call site still compiles
		/// and sends the change in the opposite direction.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(42)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern int cusChange(short dicnum, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string origword, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string newword) ;
		
		/// <summary>
		/// The int result is passed through as-is. Entry indexes for the map methods below are
		/// shorts, so only values up to 32767 can be addressed.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(43)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern int mapCount() ;
		
		/// <summary>
		/// entry is a short sent without checking, and the BSTR result is converted to a managed
		/// string, or null.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(44)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern string mapGetConfusion(short entry) ;
		
		/// <summary>
		/// Pairs with mapGetConfusion on the same entry index. The int result is not converted to
		/// an exception on failure.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(45)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern int mapSetConfusion(short entry, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string confusion) ;
		
		/// <summary>
		/// entry and replacenum are both shorts, so exchanging them compiles silently and writes to
		/// a different slot. replacement is sent as a BSTR.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(46)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern int mapSetReplacement(short entry, short replacenum, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string replacement) ;
		
		/// <summary>
		/// Uses the same (entry, replacenum) order as mapSetReplacement; keep the two in step when
		/// calling.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(47)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern string mapGetReplacement(short entry, short replacenum) ;
		
		/// <summary>
		/// Returns an int for one entry; the managed side does not relate it to the index ranges
		/// accepted by mapGetReplacement.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(48)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern int mapGetNumReplacements(short entry) ;
		
		/// <summary>
		/// numreplacements is a short, so any count is limited to the 16-bit range before it leaves
		/// managed code.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(49)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern int mapSetNumReplacements(short entry, short numreplacements) ;
		
		/// <summary>
		/// entrynum goes across unchecked. Whether later entries shift is decided by the COM object
		/// and is not visible here.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(50)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern int mapDel(short entrynum) ;
		
		/// <summary>
		/// Sends one word and returns one string. A null return arrives as null, not as the input
		/// word.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(51)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern string autoCorrect([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string word) ;
		
		/// <summary>
		/// word and replacement are both strings in this order; autoSetReplacement uses the same
		/// order, and swapping them still compiles.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(52)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern int autoAdd([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string word, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string replacement) ;
		
		/// <summary>
		/// The int result is passed back untranslated, so a caller must inspect it to learn the
		/// outcome.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(53)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern int autoDel([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string word) ;
		
		/// <summary>
		/// Returns an int, while autoGetWord and autoGetReplaceword take short indexes. Iterating
		/// to this count with an int loop variable needs a cast per call.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(54)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern int autoGetCount() ;
		
		/// <summary>
		/// entrynum is a short passed straight through; the returned BSTR is converted and its
		/// native copy released by the marshaller.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(55)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern string autoGetWord(short entrynum) ;
		
		/// <summary>
		/// Takes the same entrynum as autoGetWord, so a caller reading a pair passes one index to
		/// both.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(56)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern string autoGetReplaceword(short entrynum) ;
		
		/// <summary>
		/// Takes no arguments; its int result is returned as the native value.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(57)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern int cacheClear() ;
		
		/// <summary>
		/// The count comes back as an int, but the cacheGet methods below index with shorts.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(58)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern int cacheCount() ;
		
		/// <summary>
		/// errnum is a 16-bit index sent without validation. The string result may be null.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(59)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern string cacheGetError(short errnum) ;
		
		/// <summary>
		/// Returns an int for one errnum; no check ties it to the replacenum values accepted by
		/// cacheGetReplacement.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(60)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern int cacheGetNumReplace(short errnum) ;
		
		/// <summary>
		/// errnum and replacenum are both shorts in this order, so exchanging them compiles and
		/// reads a different slot.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(61)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern string cacheGetReplacement(short errnum, short replacenum) ;
		
		/// <summary>
		/// Takes the same (errnum, replacenum) pair as cacheGetReplacement but returns an int
		/// instead of a string.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(62)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern int cacheGetReplacementError(short errnum, short replacenum) ;
		
		/// <summary>
		/// nummaps is a short, so the largest count that can be sent is 32767; a larger int must
		/// wrap when cast.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(63)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern int mapSetCount(short nummaps) ;
		
		/// <summary>
		/// word and replacement are sent in the same order as autoAdd. The int result is not turned
		/// into an exception.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(64)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern int autoSetReplacement([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string word, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string replacement) ;
		
		/// <summary>
		/// Returns an int, while getSuggestion takes a short index.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(65)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern int getNumSuggestions() ;
		
		/// <summary>
		/// sugnum is passed through unchecked; the returned BSTR becomes a managed string, or null.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(66)]
		[return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern string getSuggestion(short sugnum) ;
		
		/// <summary>
		/// Takes no arguments and returns an int untranslated. Any event the COM object raises
		/// afterwards reaches code only through the sink helper's delegates.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(67)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern int cacheResuggest() ;
		
		/// <summary>
		/// Returns the native result converted to bool. A failure and a false result look the same
		/// to the caller.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(68)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern bool syncDics() ;
		
		/// <summary>
		/// Sends a short index and a bool. The bool result is the native return, with no HRESULT
		/// behind it.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(69)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern bool mapSetEnable(short entrynum, bool Enabled) ;
		
		/// <summary>
		/// Reads the flag for one entrynum; the index is 16-bit and unchecked here.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(70)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern bool mapGetEnable(short entrynum) ;
		
		/// <summary>
		/// Takes no arguments. Its bool is the only signal of the outcome, since PreserveSig
		/// suppresses exceptions.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(71)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern bool mapSave() ;
		
		/// <summary>
		/// Returns a bool like mapSave; nothing on this side confirms the effect, for example by
		/// checking mapCount.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(72)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern bool mapDeleteAll() ;
		
		/// <summary>
		/// Same signature as isWordCorrect but a separate member with its own dispatch id, so the
		/// two are not interchangeable.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(73)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern bool isWordCorrectHook([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string word) ;
		
		/// <summary>
		/// The whole text is marshalled as one BSTR in a single call. The int result arrives as
		/// returned.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(74)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern int spellBlock([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string text) ;
		
		/// <summary>
		/// errorWord comes first and chosenSuggestion second; both are strings, so reversed
		/// arguments still compile.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(75)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern bool choseSuggestion([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string errorWord, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string chosenSuggestion) ;
		
		/// <summary>
		/// dicnum is a short like the other cus methods. The bool is the native result, with no
		/// exception on failure.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(76)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern bool cusDeleteAll(short dicnum) ;
		
		/// <summary>
		/// The other members use consecutive dispatch ids 29 through 76, and this one uses a
		/// negative id. These ids identify members for calls made by id, so changing any of them
		/// would route such calls to a different member. With a void return and PreserveSig,
		/// nothing comes back from this call.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=global::System.Runtime.CompilerServices.MethodCodeType.Runtime)]
		[global::System.Runtime.InteropServices.DispId(-552)]
		[global::System.Runtime.InteropServices.PreserveSig()]
		public virtual extern void AboutBox() ;
	}
}
