/*
 * Exposes a COM text control to managed code. TextcontrolClass has no managed method bodies: each
 * member carries a dispatch ID, and the runtime forwards calls on it to the COM object. Events
 * raised by the COM object arrive through _DTextcontrolEvents_SinkHelper, which implements the
 * event interface. The helper passes each callback to the matching delegate field. Callbacks that
 * arrive while that field is still null are dropped without error.
 */
namespace TEXTCONTROLLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Supporting class for the event sink
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DTextcontrolEvents_SinkHelper : _DTextcontrolEvents {
        /// <summary>
        /// One delegate per event. Null means no handler, and the matching callback below then
        /// returns without doing anything. The fields are public, so code outside this class can
        /// attach or clear handlers directly.
        /// </summary>
        public _DTextcontrolEvents_stopEventHandler m_stopDelegate;
        public _DTextcontrolEvents_ocxErrorEventHandler m_ocxErrorDelegate;
        public _DTextcontrolEvents_pageStatusEventHandler m_pageStatusDelegate;
        public _DTextcontrolEvents_htmlCantCopeEventHandler m_htmlCantCopeDelegate;
        public _DTextcontrolEvents_textHasChangedEventHandler m_textHasChangedDelegate;
        public _DTextcontrolEvents_htmlCompleteEventHandler m_htmlCompleteDelegate;

        /// <summary>
        /// Starts at zero and is neither read nor changed anywhere in this class. Any other value
        /// is left for the code that registers the sink to write.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Internal, so only code in this assembly can create a sink. Every handler starts null and
        /// the cookie starts at zero, so a new sink ignores all callbacks until delegates are
        /// assigned.
        /// </summary>
        internal _DTextcontrolEvents_SinkHelper() {
            m_dwCookie = 0;
            m_stopDelegate = null;
            m_ocxErrorDelegate = null;
            m_pageStatusDelegate = null;
            m_htmlCantCopeDelegate = null;
            m_textHasChangedDelegate = null;
            m_htmlCompleteDelegate = null;
        }

        /// <summary>
        /// Called by the COM object through _DTextcontrolEvents. The null check is what lets an
        /// event with no subscriber pass silently.
        /// </summary>
        public void stop() {
            if (m_stopDelegate != null) m_stopDelegate();
        }

        /// <summary>
        /// a, b and c go to the handler unchanged and in the same order. No conversion or
        /// validation happens here.
        /// </summary>
        public void ocxError(string a, int b, string c) {
            if (m_ocxErrorDelegate != null) m_ocxErrorDelegate(a, b, c);
        }

        /// <summary>
        /// The short and bool arrive already marshalled and reach the handler as they are.
        /// </summary>
        public void pageStatus(short a, bool b) {
            if (m_pageStatusDelegate != null) m_pageStatusDelegate(a, b);
        }

        public void htmlCantCope() {
            if (m_htmlCantCopeDelegate != null) m_htmlCantCopeDelegate();
        }

        public void textHasChanged() {
            if (m_textHasChangedDelegate != null) m_textHasChangedDelegate();
        }

        public void htmlComplete() {
            if (m_htmlCompleteDelegate != null) m_htmlCompleteDelegate();
        }
    }

    [ComImport, Guid("817DCD75-D08A-4408-9A1F-2A5FD5A9AF25"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl), ComSourceInterfaces("TEXTCONTROLLib._DTextcontrolEvents\0\0")]
    public partial class TextcontrolClass : _DTextcontrol, Textcontrol, _DTextcontrolEvents_Event {
        /// <summary>
        /// None of the extern members has a managed body. InternalCall hands the call to the
        /// runtime, which dispatches it to the COM object by its DispId. PreserveSig keeps the
        /// signature exactly as declared.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(18)]
        public virtual extern bool setRange();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(19)]
        public virtual extern bool moveRange([In] short direction);
        /// <summary>
        /// BStr marshalling turns the COM BSTR into a managed string. The same attribute appears on
        /// every string result and string parameter in this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(20)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string parseRange();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(21)]
        public virtual extern bool highlightRange();
        /// <summary>
        /// wordnum is an int here, while getPredWord takes a short. A word number such as 40000
        /// therefore fits only here, since a short stops at 32767.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(22)]
        public virtual extern bool highlightWord([In] int wordnum);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(23)]
        public virtual extern int countWords();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(24)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string getRangeText();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(25)]
        public virtual extern bool setRangeText([In, MarshalAs(UnmanagedType.BStr)] string newText);
        /// <summary>
        /// Declared void, so no result or status comes back. debug and AboutBox are the other void
        /// members.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(26)]
        public virtual extern void Sleep([In] int delay);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(27)]
        public virtual extern bool test();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(28)]
        public virtual extern int findIE();
        /// <summary>
        /// The window handle is passed as a 32-bit int. Nothing here converts from IntPtr, so the
        /// COM object receives whatever integer the caller supplies.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(29)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string urlFromHwnd([In] int hWindow);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(30)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string getSelectionText();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(31)]
        public virtual extern int getSelectionSize();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(32)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string getAllText();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(33)]
        public virtual extern bool setSelectionRange();
        /// <summary>
        /// Explicit implementation, so the class has no public stop method for this member. Callers
        /// reach DispId 34 only through a _DTextcontrol reference. The sink's stop method is a
        /// separate event callback.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(34)]
        extern bool _DTextcontrol.stop();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(35)]
        public virtual extern bool setAllRange();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(36)]
        public virtual extern void debug();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(37)]
        public virtual extern bool isOtherWindow([In] int hwnd);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(38)]
        public virtual extern bool isEditable();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(39)]
        public virtual extern int getPredWords();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(40)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string getPredWord([In] short wordnum);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(41)]
        public virtual extern bool reParse();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(42)]
        public virtual extern bool hasActiveDocChanged();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(43)]
        public virtual extern int docGetNumWords();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(44)]
        public virtual extern int docGetSelWord();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(45)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string docGetWord([In] int wordnum);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(46)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string docGetCursorWord();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(47)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string docGetCursorPredWord();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(48)]
        public virtual extern bool hasTextChanged();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(49)]
        public virtual extern bool setSelectionText([In, MarshalAs(UnmanagedType.BStr)] string text);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(50)]
        public virtual extern bool reset();
        /// <summary>
        /// DispId -552 is the standard COM dispatch ID for a control's About box. It lies outside
        /// the consecutive 18 to 50 range used by the other members.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-552)]
        public virtual extern void AboutBox();
    }
}
