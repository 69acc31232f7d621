/*
 * Declares the managed view of a COM dispatch interface and the .NET delegate types for its
 * events. Each method is bound to a dispatch ID, so calls go through IDispatch::Invoke by number
 * rather than by vtable slot, and the runtime supplies the call stubs. Strings cross the boundary
 * as BSTRs, and bool, short and int results come back directly to the caller.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TEXTCONTROLLib
{
	[ComImport]
	[Guid("D3599338-A7CC-4AE1-B872-29EBDE33E337")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	public partial interface _DTextcontrol
	{
		/// <summary>
		/// DispIds 18 through 50 run without gaps in this interface. Changing one breaks the
		/// binding to the matching member on the COM side, because dispatch calls are resolved by
		/// number, not by name.
		/// </summary>
		[PreserveSig]
		[DispId(18)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool setRange();

		[PreserveSig]
		[DispId(19)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool moveRange([In] short direction);

		/// <summary>
		/// The BStr return attribute makes the marshaler turn the returned COM string into a
		/// managed string, so a null BSTR comes back as null.
		/// </summary>
		[PreserveSig]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(20)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string parseRange();

		[PreserveSig]
		[DispId(21)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool highlightRange();

		/// <summary>
		/// wordnum is an int here, while getPredWord takes a short, so the two word indices are
		/// marshaled as different integer widths.
		/// </summary>
		[PreserveSig]
		[DispId(22)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool highlightWord([In] int wordnum);

		[PreserveSig]
		[DispId(23)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int countWords();

		[PreserveSig]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(24)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string getRangeText();

		/// <summary>
		/// The managed string is converted into a BSTR for the call, and the In attribute marks it
		/// as passed one way only.
		/// </summary>
		[PreserveSig]
		[DispId(25)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool setRangeText([MarshalAs(UnmanagedType.BStr)][In] string newText);

		[PreserveSig]
		[DispId(26)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Sleep([In] int delay);

		[PreserveSig]
		[DispId(27)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool test();

		[PreserveSig]
		[DispId(28)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int findIE();

		/// <summary>
		/// The window handle is passed as a plain int rather than an IntPtr, matching the integer
		/// parameter type of the dispatch member.
		/// </summary>
		[PreserveSig]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(29)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string urlFromHwnd([In] int hWindow);

		[PreserveSig]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(30)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string getSelectionText();

		[PreserveSig]
		[DispId(31)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int getSelectionSize();

		[PreserveSig]
		[DispId(32)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string getAllText();

		[PreserveSig]
		[DispId(33)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool setSelectionRange();

		[PreserveSig]
		[DispId(34)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool stop();

		[PreserveSig]
		[DispId(35)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool setAllRange();

		[PreserveSig]
		[DispId(36)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void debug();

		[PreserveSig]
		[DispId(37)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool isOtherWindow([In] int hwnd);

		[PreserveSig]
		[DispId(38)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool isEditable();

		[PreserveSig]
		[DispId(39)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int getPredWords();

		[PreserveSig]
		[DispId(40)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string getPredWord([In] short wordnum);

		[PreserveSig]
		[DispId(41)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool reParse();

		[PreserveSig]
		[DispId(42)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool hasActiveDocChanged();

		[PreserveSig]
		[DispId(43)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int docGetNumWords();

		[PreserveSig]
		[DispId(44)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int docGetSelWord();

		[PreserveSig]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(45)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string docGetWord([In] int wordnum);

		[PreserveSig]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(46)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string docGetCursorWord();

		[PreserveSig]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(47)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string docGetCursorPredWord();

		[PreserveSig]
		[DispId(48)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool hasTextChanged();

		[PreserveSig]
		[DispId(49)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool setSelectionText([MarshalAs(UnmanagedType.BStr)][In] string text);

		[PreserveSig]
		[DispId(50)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool reset();

		/// <summary>
		/// DispId -552 is the standard reserved dispatch ID for a control's About box, not one of
		/// the numbered members above.
		/// </summary>
		[PreserveSig]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-552)]
		void AboutBox();
	}
	/// <summary>
	/// These delegates are not exposed to COM. Each one mirrors the parameter list of one event
	/// method in _DTextcontrolEvents, so managed handlers can subscribe with matching signatures.
	/// </summary>
	[ComVisible(false)]
	public delegate void _DTextcontrolEvents_htmlCantCopeEventHandler();
	[ComVisible(false)]
	public delegate void _DTextcontrolEvents_htmlCompleteEventHandler();

	/// <summary>
	/// The delegate parameters keep the BStr attribute, so the event's string arguments arrive as
	/// managed strings.
	/// </summary>
	[ComVisible(false)]
	public delegate void _DTextcontrolEvents_ocxErrorEventHandler([MarshalAs(UnmanagedType.BStr)] string file, int line, [MarshalAs(UnmanagedType.BStr)] string desc);

	[ComVisible(false)]
	public delegate void _DTextcontrolEvents_pageStatusEventHandler(short pageType, bool pageStatus);

	[ComVisible(false)]
	public delegate void _DTextcontrolEvents_stopEventHandler();
	[ComVisible(false)]
	public delegate void _DTextcontrolEvents_textHasChangedEventHandler();
}
