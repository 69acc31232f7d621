/*
 * Exposes a COM HTML control to managed code. _DHtmlctrlEvents_SinkHelper receives the control's
 * event callbacks through the _DHtmlctrlEvents interface and passes each one to its matching
 * delegate field, so an event with no delegate assigned is dropped. HtmlctrlClass declares the
 * control's methods as extern stubs. The runtime routes calls on these stubs to the COM object by
 * dispatch id and turns BSTR results into strings. The class also names _DHtmlctrlEvents as its
 * source interface, which is the interface the sink helper implements.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace HTMLCTRLLib {
    /// <summary>
    /// FHidden hides the type from type-library browsers. ClassInterfaceType.None means no class
    /// interface is generated, so COM sees this object only through the interfaces it implements.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DHtmlctrlEvents_SinkHelper : _DHtmlctrlEvents {
        /// <summary>
        /// Every delegate field is public and starts as null. Assigning a field enables its
        /// callback, and setting it back to null turns that callback into a no-op again.
        /// </summary>
        public _DHtmlctrlEvents_generalMessageEventHandler m_generalMessageDelegate;
        public _DHtmlctrlEvents_statusChangeEventHandler m_statusChangeDelegate;
        public _DHtmlctrlEvents_haltEventHandler m_haltDelegate;
        public _DHtmlctrlEvents_navStartEventHandler m_navStartDelegate;
        public _DHtmlctrlEvents_navCompleteEventHandler m_navCompleteDelegate;
        public _DHtmlctrlEvents_haltSpeechEventHandler m_haltSpeechDelegate;
        /// <summary>
        /// Set to zero by the constructor; it is kept with the delegates but no callback in this
        /// class reads it.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Passes the message through unchanged; a null string reaches the delegate as null.
        /// </summary>
        public void generalMessage(string message) {
            if (m_generalMessageDelegate != null) {
                m_generalMessageDelegate(message);
            }
        }

        /// <summary>
        /// Passes the status as a raw integer with no range check, so its meaning is decided
        /// entirely by the handler.
        /// </summary>
        public void statusChange(int status) {
            if (m_statusChangeDelegate != null) {
                m_statusChangeDelegate(status);
            }
        }

        /// <summary>
        /// Takes no arguments, so the handler gets only the fact that the event fired.
        /// </summary>
        public void halt() {
            if (m_haltDelegate != null) {
                m_haltDelegate();
            }
        }

        /// <summary>
        /// Passes url and code to the handler in the same order they arrive.
        /// </summary>
        public void navStart(string url, int code) {
            if (m_navStartDelegate != null) {
                m_navStartDelegate(url, code);
            }
        }

        /// <summary>
        /// Has the same shape as navStart, so one handler signature fits both events.
        /// </summary>
        public void navComplete(string url, int code) {
            if (m_navCompleteDelegate != null) {
                m_navCompleteDelegate(url, code);
            }
        }

        /// <summary>
        /// Passes the text unchanged to the handler.
        /// </summary>
        public void haltSpeech(string text) {
            if (m_haltSpeechDelegate != null) {
                m_haltSpeechDelegate(text);
            }
        }

        /// <summary>
        /// Being internal, only code in this assembly can create a sink. The assignments below
        /// repeat the default field values.
        /// </summary>
        internal _DHtmlctrlEvents_SinkHelper() {
            m_dwCookie = 0;
            m_generalMessageDelegate = null;
            m_statusChangeDelegate = null;
            m_haltDelegate = null;
            m_navStartDelegate = null;
            m_navCompleteDelegate = null;
            m_haltSpeechDelegate = null;
        }
    }

    [ComImport]
    [Guid("A81D3A3D-01BA-440C-86A3-A9FB6EB5D202")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ComSourceInterfaces("HTMLCTRLLib._DHtmlctrlEvents\0\0")]
    public partial class HtmlctrlClass : _DHtmlctrl, Htmlctrl, _DHtmlctrlEvents_Event {
        /// <summary>
        /// Every stub here is extern with InternalCall and has no managed body. PreserveSig keeps
        /// each signature as declared, so a failure HRESULT is not rewritten into an exception and
        /// no out parameter is promoted to a return value. DispId is the member's dispatch number,
        /// and it must match the control's type library.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(26)]
        public virtual extern int findIE();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(27)]
        public virtual extern int getCursorX();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(28)]
        public virtual extern int getCursorY();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(29)]
        public virtual extern int getCursorHwnd();

        /// <summary>
        /// x and y are plain ints passed straight to the control; this wrapper does no bounds or
        /// sign check.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(30)]
        public virtual extern bool startFromPoint(int x, int y);

        /// <summary>
        /// The bool result is the control's own answer; the wrapper neither checks it nor acts on
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(31)]
        public virtual extern bool init();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(32)]
        public virtual extern bool highlight();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(33)]
        public virtual extern bool unhighlight();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(34)]
        public virtual extern bool highlightWord(int wordnum);

        /// <summary>
        /// MarshalAs BStr has the marshaller copy the returned BSTR into a managed string and free
        /// the native buffer.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(35)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string getText();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(36)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string getSpeechText();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(37)]
        public virtual extern int countWords();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(38)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string getMainURL();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(39)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string getActiveURL();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(40)]
        public virtual extern int getWordCount();

        /// <summary>
        /// The wait time is sent as a signed int, so any value, including zero or a negative one,
        /// reaches the control unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(41)]
        public virtual extern void sleep(int dwMillisecs);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(42)]
        public virtual extern bool hasFocusChanged();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(43)]
        public virtual extern void resetFocusChanged();

        /// <summary>
        /// This is the only stub here that returns a 16-bit value; a caller that widens it must
        /// keep the sign.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(44)]
        public virtual extern short getTextType();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(45)]
        public virtual extern bool fastForward();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(46)]
        public virtual extern bool rewind();

        /// <summary>
        /// A window handle travels as a 32-bit int, so a handle wider than 32 bits cannot be passed
        /// through this signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(47)]
        public virtual extern bool startFromHwnd(int hwnd);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(48)]
        public virtual extern bool hover(int x, int y);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(49)]
        public virtual extern bool isHoverable(int x, int y);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(50)]
        public virtual extern void noReset();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(51)]
        public virtual extern bool killHover();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(52)]
        public virtual extern bool enableSpeechHighlight();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(53)]
        public virtual extern bool canSpeechHighlight();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(54)]
        public virtual extern bool disableSpeechHighlight();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(55)]
        public virtual extern bool startSession();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(56)]
        public virtual extern bool areWindowsBusy();

        /// <summary>
        /// The window handle is passed as an int in the same way as startFromHwnd, and the returned
        /// BSTR is turned into a string as in getText.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(57)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string getSelection(int hwnd);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(58)]
        public virtual extern bool headerParse(int hwnd);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(59)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string headerData();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(60)]
        public virtual extern bool canFastForward();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(61)]
        public virtual extern bool ignore();

        /// <summary>
        /// Together with getSpeechTextArrayEntry, this returns a count that a caller can use to
        /// bound the idx it passes. The wrapper does no bounds check itself, so the control alone
        /// handles out-of-range indexes.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(62)]
        public virtual extern int getSpeechTextArraySize();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(63)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string getSpeechTextArrayEntry(int idx);

        /// <summary>
        /// Uses the same idx as getSpeechTextArrayEntry, but returns a bool for that entry instead
        /// of its text.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(64)]
        public virtual extern bool getSpeechTextLinkStart(int idx);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(65)]
        public virtual extern bool getSpeechTextLinkEnd(int idx);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(66)]
        public virtual extern bool resetHover();

        /// <summary>
        /// Follows the same index-and-BSTR pattern as getSpeechTextArrayEntry, bounded here by
        /// getOrigTextArraySize.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(67)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string getOrigTextArrayEntry(int idx);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(68)]
        public virtual extern int getOrigTextArraySize();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(69)]
        public virtual extern bool scrollToCurrentText();

        /// <summary>
        /// Dispatch id -552 is the standard ActiveX DISPID_ABOUTBOX, so any container that shows an
        /// About box for controls reaches this member.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-552)]
        public virtual extern void AboutBox();
    }
}
