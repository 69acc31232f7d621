using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TEXTCONTROLLib
{
    /// <summary>
    /// The control's properties, each at the DispId that AxTextcontrol forwards it by.
    /// </summary>
    public partial interface _DTextcontrol
    {
        [DispId(1)]
        int activeWindow { get; set; }
        [DispId(2)]
        short selectionType { get; set; }
        [DispId(3)]
        short windowType { get; set; }
        [DispId(4)]
        bool debugOn { get; set; }
        [DispId(5)]
        string replaceBackSlash { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(6)]
        string pauseTag { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(7)]
        string iniFile { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(8)]
        string htmlTextColor { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(9)]
        string htmlBackColor { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(10)]
        bool pageOK { get; set; }
        [DispId(11)]
        bool preserveHtml { get; set; }
        [DispId(12)]
        string aviFile { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(13)]
        bool isPasswordWindow { get; set; }
        [DispId(14)]
        string replacePipe { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(15)]
        bool isHtmlOk { get; set; }
        [DispId(16)]
        bool isFramed { get; set; }
        [DispId(17)]
        bool otherWindow { get; set; }
    }

    /// <summary>
    /// The same properties on the runtime-callable wrapper, and the control's events, which the
    /// runtime connects through _DTextcontrolEvents_EventProvider. The method stop is implemented
    /// explicitly as _DTextcontrol.stop, so that the stop event can keep its name here.
    /// </summary>
    public partial class TextcontrolClass
    {
        [DispId(1)]
        public virtual extern int activeWindow { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(2)]
        public virtual extern short selectionType { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(3)]
        public virtual extern short windowType { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(4)]
        public virtual extern bool debugOn { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(5)]
        public virtual extern string replaceBackSlash { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(6)]
        public virtual extern string pauseTag { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(7)]
        public virtual extern string iniFile { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(8)]
        public virtual extern string htmlTextColor { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(9)]
        public virtual extern string htmlBackColor { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(10)]
        public virtual extern bool pageOK { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(11)]
        public virtual extern bool preserveHtml { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(12)]
        public virtual extern string aviFile { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(13)]
        public virtual extern bool isPasswordWindow { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(14)]
        public virtual extern string replacePipe { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(15)]
        public virtual extern bool isHtmlOk { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(16)]
        public virtual extern bool isFramed { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(17)]
        public virtual extern bool otherWindow { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        public virtual extern event _DTextcontrolEvents_stopEventHandler stop;
        public virtual extern event _DTextcontrolEvents_ocxErrorEventHandler ocxError;
        public virtual extern event _DTextcontrolEvents_pageStatusEventHandler pageStatus;
        public virtual extern event _DTextcontrolEvents_htmlCantCopeEventHandler htmlCantCope;
        public virtual extern event _DTextcontrolEvents_textHasChangedEventHandler textHasChanged;
        public virtual extern event _DTextcontrolEvents_htmlCompleteEventHandler htmlComplete;
    }

    /// <summary>
    /// The coclass interface: new Textcontrol() creates a TextcontrolClass, with the dispatch interface's IID.
    /// </summary>
    [ComImport]
    [Guid("D3599338-A7CC-4AE1-B872-29EBDE33E337")]
    [CoClass(typeof(TextcontrolClass))]
    public interface Textcontrol : _DTextcontrol, _DTextcontrolEvents_Event
    {
    }

    /// <summary>
    /// The control's events as .NET events; adding a handler advises a sink on the control's
    /// connection point.
    /// </summary>
    [ComEventInterface(typeof(_DTextcontrolEvents), typeof(_DTextcontrolEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DTextcontrolEvents_Event
    {
        event _DTextcontrolEvents_stopEventHandler stop;
        event _DTextcontrolEvents_ocxErrorEventHandler ocxError;
        event _DTextcontrolEvents_pageStatusEventHandler pageStatus;
        event _DTextcontrolEvents_htmlCantCopeEventHandler htmlCantCope;
        event _DTextcontrolEvents_textHasChangedEventHandler textHasChanged;
        event _DTextcontrolEvents_htmlCompleteEventHandler htmlComplete;
    }
}
