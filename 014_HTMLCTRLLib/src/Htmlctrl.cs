using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace HTMLCTRLLib
{
    /// <summary>
    /// The control's properties, each at the DispId that AxHtmlctrl forwards it by.
    /// </summary>
    public partial interface _DHtmlctrl
    {
        [DispId(1)]
        string iniFile { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(2)]
        bool canHighlight { get; set; }
        [DispId(3)]
        bool readyToSpeak { get; set; }
        [DispId(4)]
        int waitCount { get; set; }
        [DispId(5)]
        string pauseTag { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(6)]
        string bookmarkPrefix { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(7)]
        string bookmarkSuffix { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(8)]
        string pipeReplace { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(9)]
        short firstBookmark { get; set; }
        [DispId(10)]
        string fgColor { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(11)]
        string bgColor { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(12)]
        string hoverColor { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(13)]
        bool hoverShade { get; set; }
        [DispId(14)]
        bool hoverOverHighlight { get; set; }
        [DispId(15)]
        bool hoverShadeImg { get; set; }
        [DispId(16)]
        bool allowBackgroundHover { get; set; }
        [DispId(17)]
        bool pullWindowsToFront { get; set; }
        [DispId(18)]
        bool stopSpeechNow { get; set; }
        [DispId(19)]
        bool contRead { get; set; }
        [DispId(20)]
        bool digForWindow { get; set; }
        [DispId(21)]
        bool doHoverPaint { get; set; }
        [DispId(22)]
        bool doChunk { get; set; }
        [DispId(23)]
        bool doColor { get; set; }
        [DispId(24)]
        bool hyperlinks { get; set; }
        [DispId(25)]
        bool requireSelectionForBuild { get; set; }
    }

    /// <summary>
    /// The same properties on the runtime-callable wrapper, and the control's events, which the
    /// runtime connects through _DHtmlctrlEvents_EventProvider.
    /// </summary>
    public partial class HtmlctrlClass
    {
        [DispId(1)]
        public virtual extern string iniFile { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(2)]
        public virtual extern bool canHighlight { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(3)]
        public virtual extern bool readyToSpeak { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(4)]
        public virtual extern int waitCount { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(5)]
        public virtual extern string pauseTag { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(6)]
        public virtual extern string bookmarkPrefix { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(7)]
        public virtual extern string bookmarkSuffix { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(8)]
        public virtual extern string pipeReplace { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(9)]
        public virtual extern short firstBookmark { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(10)]
        public virtual extern string fgColor { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(11)]
        public virtual extern string bgColor { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(12)]
        public virtual extern string hoverColor { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(13)]
        public virtual extern bool hoverShade { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(14)]
        public virtual extern bool hoverOverHighlight { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(15)]
        public virtual extern bool hoverShadeImg { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(16)]
        public virtual extern bool allowBackgroundHover { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(17)]
        public virtual extern bool pullWindowsToFront { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(18)]
        public virtual extern bool stopSpeechNow { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(19)]
        public virtual extern bool contRead { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(20)]
        public virtual extern bool digForWindow { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(21)]
        public virtual extern bool doHoverPaint { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(22)]
        public virtual extern bool doChunk { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(23)]
        public virtual extern bool doColor { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(24)]
        public virtual extern bool hyperlinks { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(25)]
        public virtual extern bool requireSelectionForBuild { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        public virtual extern event _DHtmlctrlEvents_generalMessageEventHandler generalMessage;
        public virtual extern event _DHtmlctrlEvents_statusChangeEventHandler statusChange;
        public virtual extern event _DHtmlctrlEvents_haltEventHandler halt;
        public virtual extern event _DHtmlctrlEvents_navStartEventHandler navStart;
        public virtual extern event _DHtmlctrlEvents_navCompleteEventHandler navComplete;
        public virtual extern event _DHtmlctrlEvents_haltSpeechEventHandler haltSpeech;
    }

    /// <summary>
    /// The coclass interface: new Htmlctrl() creates a HtmlctrlClass, with the dispatch interface's IID.
    /// </summary>
    [ComImport]
    [Guid("3DC2F4CE-D68B-49F4-AC73-EC7340FAB57C")]
    [CoClass(typeof(HtmlctrlClass))]
    public interface Htmlctrl : _DHtmlctrl, _DHtmlctrlEvents_Event
    {
    }

    /// <summary>
    /// The control's events as .NET events; adding a handler advises a sink on the control's
    /// connection point.
    /// </summary>
    [ComEventInterface(typeof(_DHtmlctrlEvents), typeof(_DHtmlctrlEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DHtmlctrlEvents_Event
    {
        event _DHtmlctrlEvents_generalMessageEventHandler generalMessage;
        event _DHtmlctrlEvents_statusChangeEventHandler statusChange;
        event _DHtmlctrlEvents_haltEventHandler halt;
        event _DHtmlctrlEvents_navStartEventHandler navStart;
        event _DHtmlctrlEvents_navCompleteEventHandler navComplete;
        event _DHtmlctrlEvents_haltSpeechEventHandler haltSpeech;
    }
}
