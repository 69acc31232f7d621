#pragma warning disable CS1591

namespace HTMLCTRLLib
{
    using System.Runtime.InteropServices;
    


    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("3DC2F4CE-D68B-49F4-AC73-EC7340FAB57C")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public partial interface _DHtmlctrl
    {
        
        /// <summary>
        /// Calls are late-bound: the runtime invokes IDispatch with DispId 26, so renaming the
        /// method is harmless, but changing the number sends the call to a different member on the
        /// COM object. The method DispIds run contiguously from 26 to 69 in declaration order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int findIE();
        
        /// <summary>
        /// The result is the control's raw int value. PreserveSig means no HRESULT-to-exception
        /// rewriting is layered on the declared return type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int getCursorX();
        
        /// <summary>
        /// Pairs by name with getCursorX. Both return plain ints, so a caller combining them into a
        /// point does so on the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int getCursorY();
        
        /// <summary>
        /// The value is returned as a 32-bit int, not an IntPtr, so any code treating it as a
        /// handle must widen it itself.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int getCursorHwnd();
        
        /// <summary>
        /// The two ints are passed by value as dispatch arguments in the order x, y. Swapping them
        /// here silently changes what the COM side receives.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool startFromPoint(int x, int y);
        
        /// <summary>
        /// Takes no arguments. The bool comes from the dispatch result coerced to the declared
        /// type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool init();
        
        /// <summary>
        /// There is no parameter, so whatever is highlighted is decided by state held inside the
        /// COM object, not by anything passed from managed code.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool highlight();
        
        /// <summary>
        /// Declared with the same no-argument, bool-returning shape as highlight, at the next
        /// DispId (33).
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool unhighlight();
        
        /// <summary>
        /// wordnum goes through as an int with no managed-side range check; an out-of-range value
        /// reaches the COM object unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool highlightWord(int wordnum);
        
        /// <summary>
        /// The BStr marshaling attribute makes the runtime copy the returned BSTR into a managed
        /// string and free the native one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string getText();
        
        /// <summary>
        /// Uses the same BSTR-to-string return marshaling as getText, under its own DispId (36).
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string getSpeechText();
        
        /// <summary>
        /// Declared separately from getWordCount (DispId 40). The two are distinct dispatch members
        /// even though both return an int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int countWords();
        
        /// <summary>
        /// Returns a string through BSTR marshaling. Nothing on the managed side validates the
        /// content.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string getMainURL();
        
        /// <summary>
        /// Shares the shape of getMainURL but dispatches to DispId 39, so the two cannot be
        /// interchanged by editing only the name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string getActiveURL();
        
        /// <summary>
        /// Has its own DispId (40) apart from countWords (37). Callers choose between them by the
        /// member they call, not by any argument.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int getWordCount();
        
        /// <summary>
        /// dwMillisecs is a signed 32-bit int, so the largest value expressible here is 2147483647.
        /// The call returns nothing, and the managed caller is blocked until the dispatch call
        /// returns.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void sleep(int dwMillisecs);
        
        /// <summary>
        /// Takes no arguments, so any focus-change state read here lives in the COM object between
        /// calls.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(42)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool hasFocusChanged();
        
        /// <summary>
        /// Returns void, so a caller gets no confirmation from this member itself. Any reset can
        /// only be observed through a later hasFocusChanged call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(43)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void resetFocusChanged();
        
        /// <summary>
        /// Returns a 16-bit short, the only short-typed member here. Assigning the result to an int
        /// widens it without loss.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(44)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        short getTextType();
        
        /// <summary>
        /// Its no-argument bool shape matches canFastForward (DispId 60), which is a separate
        /// dispatch member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(45)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool fastForward();
        
        /// <summary>
        /// Takes no arguments and returns bool, like fastForward, but dispatches to DispId 46.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(46)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool rewind();
        
        /// <summary>
        /// The handle argument is a 32-bit int, so a caller holding an IntPtr must convert it
        /// before calling.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(47)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool startFromHwnd(int hwnd);
        
        /// <summary>
        /// Shares the (int x, int y) shape with isHoverable and startFromPoint. Each is told apart
        /// only by its DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(48)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool hover(int x, int y);
        
        /// <summary>
        /// Same argument order as hover. The bool result is returned directly because of
        /// PreserveSig.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(49)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool isHoverable(int x, int y);
        
        /// <summary>
        /// Void with no arguments. Any effect is visible only through later calls on the same COM
        /// object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void noReset();
        
        /// <summary>
        /// Declared alongside resetHover (DispId 66). Both take no arguments and return bool but
        /// are separate members.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(51)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool killHover();
        
        /// <summary>
        /// This member, canSpeechHighlight and disableSpeechHighlight occupy consecutive DispIds 52
        /// to 54.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(52)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool enableSpeechHighlight();
        
        /// <summary>
        /// A query-shaped member: no arguments, bool result, and nothing in its signature changes
        /// state.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(53)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool canSpeechHighlight();
        
        /// <summary>
        /// Mirrors enableSpeechHighlight's signature at DispId 54.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(54)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool disableSpeechHighlight();
        
        /// <summary>
        /// Takes no arguments, so any session state it sets up is held inside the COM object, not
        /// in a managed handle.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(55)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool startSession();
        
        /// <summary>
        /// Returns bool with no arguments. It can be polled repeatedly since it takes nothing from
        /// the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(56)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool areWindowsBusy();
        
        /// <summary>
        /// Takes a 32-bit int handle and returns a marshaled string. It is the only
        /// string-returning member that takes an argument other than an index.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(57)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string getSelection(int hwnd);
        
        /// <summary>
        /// Shares the int handle parameter with getSelection and startFromHwnd. The bool is the
        /// only result returned from this call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(58)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool headerParse(int hwnd);
        
        /// <summary>
        /// Takes no arguments and returns a string. By name it pairs with headerParse, but the
        /// signature ties them together only through state inside the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(59)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string headerData();
        
        /// <summary>
        /// The bool result comes back through the dispatch return value. There are no out
        /// parameters anywhere in this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(60)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool canFastForward();
        
        /// <summary>
        /// The no-argument bool shape gives the caller only the returned flag.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(61)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool ignore();
        
        /// <summary>
        /// This count and getSpeechTextArrayEntry form a size-plus-indexer pair. idx values are
        /// passed unchecked, so a caller loops from 0 up to the returned size itself.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(62)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int getSpeechTextArraySize();
        
        /// <summary>
        /// idx is not validated on the managed side. For example, after a size of 3, passing 3
        /// still reaches the COM object as-is.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(63)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string getSpeechTextArrayEntry(int idx);
        
        /// <summary>
        /// Takes the same int idx as getSpeechTextArrayEntry, so the two can be read in step for
        /// the same entry.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(64)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool getSpeechTextLinkStart(int idx);
        
        /// <summary>
        /// Counterpart to getSpeechTextLinkStart, with the same idx parameter and a bool result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(65)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool getSpeechTextLinkEnd(int idx);
        
        /// <summary>
        /// No arguments and a bool result. It dispatches to DispId 66, apart from killHover's 51.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(66)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool resetHover();
        
        /// <summary>
        /// Indexed the same way as getSpeechTextArrayEntry but over the array counted by
        /// getOrigTextArraySize.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(67)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string getOrigTextArrayEntry(int idx);
        
        /// <summary>
        /// Declared after its entry accessor. Declaration order does not matter, because dispatch
        /// goes by DispId (68) alone.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(68)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int getOrigTextArraySize();

        /// <summary>
        /// The last numbered method, at DispId 69. A new member would need an unused DispId that
        /// matches the COM side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(69)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool scrollToCurrentText();
        
        /// <summary>
        /// DispId -552 is the standard OLE automation dispatch id for showing a control's About
        /// box, not part of the 26 to 69 run.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AboutBox();
    }
    
    /// <summary>
    /// The COM object calls back through this interface with IDispatch. A sink handling these
    /// events must recognize DispIds 1 to 6, so renumbering breaks delivery even if the method
    /// names stay the same.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("9B43C5E2-0206-4369-AE2A-F7179078A575")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface _DHtmlctrlEvents
    {
        
        /// <summary>
        /// message arrives as a BSTR and is marshaled to a managed string before the handler sees
        /// it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void generalMessage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string message);
        
        /// <summary>
        /// code is a plain int. The meaning of each value is defined by the COM object, not here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void statusChange(int code);
        
        /// <summary>
        /// The only event with no arguments; its delegate below is likewise parameterless.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void halt();
        
        /// <summary>
        /// url and wnd arrive in that order; wnd is a 32-bit int, like the handle parameters on
        /// _DHtmlctrl.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void navStart([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string url, int wnd);
        
        /// <summary>
        /// Has the same argument list as navStart but uses DispId 5, so the sink separates the two
        /// by number.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void navComplete([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string url, int wnd);
        
        /// <summary>
        /// The final event, at DispId 6. The single string argument uses BSTR marshaling like
        /// generalMessage.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void haltSpeech([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string param);
    }

    /// <summary>
    /// ComVisible(false) keeps this delegate out of COM's view. Its parameter list must stay
    /// identical to generalMessage for a handler to be bound to that event.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DHtmlctrlEvents_generalMessageEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string message);

    /// <summary>
    /// Matches statusChange's single int argument.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DHtmlctrlEvents_statusChangeEventHandler(int code);

    /// <summary>
    /// Parameterless, matching halt. A handler for it receives nothing from the event.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DHtmlctrlEvents_haltEventHandler();

    /// <summary>
    /// Keeps navStart's order of url then wnd, with the same BSTR marshaling on url.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DHtmlctrlEvents_navStartEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string url, int wnd);

    /// <summary>
    /// Identical shape to the navStart delegate. It is a separate type so each event gets its own
    /// handler type.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DHtmlctrlEvents_navCompleteEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string url, int wnd);

    /// <summary>
    /// Mirrors haltSpeech's single BSTR parameter and is hidden from COM like the other event
    /// delegates.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DHtmlctrlEvents_haltSpeechEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string param);
}
