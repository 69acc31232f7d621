/*
 * Hosts a COM ActiveX control as a Windows Forms control and exposes its _DTextcontrol interface
 * as .NET properties, methods and events. The CLSID passed to the AxHost base identifies the
 * control to create. AxHost calls AttachInterfaces once the control exists, and that method stores
 * the interface in ocx. Every property and method here checks ocx first and throws
 * InvalidActiveXStateException while it is null; otherwise it passes arguments and results
 * straight through. CreateSink links an AxTextcontrolEventMulticaster to the control's
 * _DTextcontrolEvents connection point and keeps the cookie that DetachSink later disconnects, and
 * the internal RaiseOn methods hand each notification to the matching public event; CreateSink
 * reads ocx, so it relies on AttachInterfaces having run before it.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using Microsoft.Win32;
using System.ComponentModel.Design.Serialization;

namespace AxTEXTCONTROLLib
{
    using TEXTCONTROLLib;

    /// <summary>
    /// DefaultEvent makes stopEvent the event the Windows Forms designer picks by default for this
    /// control. ClsidAttribute carries the same CLSID as the string given to the base constructor.
    /// DesignTimeVisible lets the control appear on design surfaces.
    /// </summary>
    [DefaultEvent("stopEvent")]
    [System.Windows.Forms.AxHost.ClsidAttribute("{817dcd75-d08a-4408-9a1f-2a5fd5a9af25}")]
    [DesignTimeVisibleAttribute(true)]
    public class AxTextcontrol : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Typed handle to the hosted control's _DTextcontrol interface, which stays null until
        /// AttachInterfaces succeeds. The null checks in the members below depend on this. A call
        /// made before the control is attached, or after a failed cast, produces
        /// InvalidActiveXStateException instead of a NullReferenceException.
        /// </summary>
        private _DTextcontrol ocx = null;

        /// <summary>
        /// Sink object that receives the control's outgoing _DTextcontrolEvents calls. It is
        /// created in CreateSink with a reference back to this host.
        /// </summary>
        private AxTextcontrolEventMulticaster eventMulticaster;

        /// <summary>
        /// Handle returned when the sink is advised on the control's connection point. DetachSink
        /// needs it to disconnect, and it remains null if advising in CreateSink failed.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;

        #region AxTextctrl Constructor
        /// <summary>
        /// The string passed to the base is the control's CLSID without braces. AxHost uses it
        /// later to create the COM object, so ocx is still null while this constructor runs.
        /// </summary>
        public AxTextcontrol()
            : base("817dcd75-d08a-4408-9a1f-2a5fd5a9af25")
        {
            // Registers AboutBox as the host's about-box handler. That request is routed through
            // the forwarding AboutBox method below, which throws if the control is not attached
            // yet.
            SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
        }

        #endregion

        #region AxTextctrl Properties

        /// <summary>
        /// Hidden keeps the designer from serializing this value into generated code, because the
        /// value lives only in the COM object. DispId(1) is the dispatch id for the property; the
        /// properties here use ids 1 to 17 in declaration order.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1)]
        public virtual int activeWindow
        {
            get
            {
                // Guard shared by every accessor and method, because ocx is null before
                // AttachInterfaces has run or when its cast failed. For example, reading
                // activeWindow on a freshly constructed control whose COM object has not been
                // created takes this branch.
                if (ocx == null)
                {
                    // PropertyGet is passed with the member name, so the exception records that a
                    // read of activeWindow failed rather than a write or a method call.
                    throw new AxHost.InvalidActiveXStateException("activeWindow", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Each read goes to the COM object. Nothing is cached on the .NET side, so the
                // value returned is whatever the control reports at that moment.
                return ocx.activeWindow;
            }
            set
            {
                if (ocx == null)
                {
                    // Writes use PropertySet, so a failed assignment can be told apart from a
                    // failed read of the same property.
                    throw new AxHost.InvalidActiveXStateException("activeWindow", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The value is passed through unchanged. Any range check or rejection of it
                // happens, if at all, inside the COM control.
                ocx.activeWindow = value;
            }
        }

        /// <summary>
        /// The property is typed short, so only values from -32768 to 32767 can be assigned from
        /// .NET code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(2)]
        public virtual short selectionType
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("selectionType", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.selectionType;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("selectionType", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.selectionType = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(3)]
        public virtual short windowType
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("windowType", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.windowType;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("windowType", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.windowType = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(4)]
        public virtual bool debugOn
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("debugOn", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.debugOn;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("debugOn", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.debugOn = value;
            }
        }

        /// <summary>
        /// String properties are converted to and from the COM interface by the interop layer. This
        /// wrapper does not inspect, trim or validate the text in either direction.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(5)]
        public virtual string replaceBackSlash
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("replaceBackSlash", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.replaceBackSlash;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("replaceBackSlash", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.replaceBackSlash = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(6)]
        public virtual string pauseTag
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("pauseTag", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.pauseTag;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("pauseTag", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.pauseTag = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(7)]
        public virtual string iniFile
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("iniFile", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.iniFile;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("iniFile", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.iniFile = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(8)]
        public virtual string htmlTextColor
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("htmlTextColor", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.htmlTextColor;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("htmlTextColor", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.htmlTextColor = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(9)]
        public virtual string htmlBackColor
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("htmlBackColor", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.htmlBackColor;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("htmlBackColor", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.htmlBackColor = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(10)]
        public virtual bool pageOK
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("pageOK", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.pageOK;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("pageOK", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.pageOK = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(11)]
        public virtual bool preserveHtml
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("preserveHtml", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.preserveHtml;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("preserveHtml", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.preserveHtml = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(12)]
        public virtual string aviFile
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("aviFile", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.aviFile;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("aviFile", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.aviFile = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(13)]
        public virtual bool isPasswordWindow
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("isPasswordWindow", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.isPasswordWindow;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("isPasswordWindow", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.isPasswordWindow = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(14)]
        public virtual string replacePipe
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("replacePipe", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.replacePipe;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("replacePipe", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.replacePipe = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(15)]
        public virtual bool isHtmlOk
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("isHtmlOk", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.isHtmlOk;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("isHtmlOk", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.isHtmlOk = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(16)]
        public virtual bool isFramed
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("isFramed", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.isFramed;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("isFramed", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.isFramed = value;
            }
        }

        /// <summary>
        /// DispId(17) is the highest id used by the properties here. Any member added to this class
        /// needs an id that matches the COM interface and does not collide with these.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(17)]
        public virtual bool otherWindow
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("otherWindow", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.otherWindow;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("otherWindow", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.otherWindow = value;
            }
        }

        #endregion

        #region AxTextctrl Events

        /// <summary>
        /// Public events that mirror the control's notifications. stopEvent is the designer default
        /// set above. stopEvent, htmlCantCope, textHasChanged and htmlComplete all carry plain
        /// EventArgs.
        /// </summary>
        public event EventHandler stopEvent;

        /// <summary>
        /// ocxError and pageStatus use delegate types from TEXTCONTROLLib rather than EventHandler.
        /// Their handlers receive the _DTextcontrolEvents_ocxErrorEvent and
        /// _DTextcontrolEvents_pageStatusEvent objects given to RaiseOnocxError and
        /// RaiseOnpageStatus.
        /// </summary>
        public event _DTextcontrolEvents_ocxErrorEventHandler ocxError;

        public event _DTextcontrolEvents_pageStatusEventHandler pageStatus;

        public event EventHandler htmlCantCope;

        public event EventHandler textHasChanged;

        public event EventHandler htmlComplete;

        #endregion

        #region AxTextctrl Methods

        /// <summary>
        /// Each method below follows one pattern: it guards on ocx with MethodInvoke as the failure
        /// kind, calls the COM method with the same arguments, and returns its result unchanged. A
        /// false result stays a false result and is not turned into an exception.
        /// </summary>
        public virtual bool setRange()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("setRange", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // retVal only carries the COM result back. An exception raised by the COM call is not
            // caught here and reaches the caller.
            bool retVal = ocx.setRange();
            return retVal;
        }

        /// <summary>
        /// direction is typed short, matching the wrapped method's signature. It is forwarded
        /// without any validation.
        /// </summary>
        public virtual bool moveRange(short direction)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("moveRange", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = ocx.moveRange(direction);
            return retVal;
        }

        public virtual string parseRange()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("parseRange", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = ocx.parseRange();
            return retVal;
        }

        public virtual bool highlightRange()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("highlightRange", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = ocx.highlightRange();
            return retVal;
        }

        /// <summary>
        /// wordnum is forwarded as given. Whether it counts from zero or one, and what happens when
        /// it is out of range, are left to the control.
        /// </summary>
        public virtual bool highlightWord(int wordnum)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("highlightWord", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = ocx.highlightWord(wordnum);
            return retVal;
        }

        public virtual int countWords()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("countWords", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = ocx.countWords();
            return retVal;
        }

        public virtual string getRangeText()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("getRangeText", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = ocx.getRangeText();
            return retVal;
        }

        /// <summary>
        /// newText is not checked here before it is handed to the control.
        /// </summary>
        public virtual bool setRangeText(string newText)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("setRangeText", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = ocx.setRangeText(newText);
            return retVal;
        }

        /// <summary>
        /// Void COM methods keep the same guard but return nothing. delay is passed through with no
        /// unit conversion, so it is read in whatever unit the control uses.
        /// </summary>
        public virtual void Sleep(int delay)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Sleep", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Sleep(delay);
        }

        public virtual bool test()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("test", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = ocx.test();
            return retVal;
        }

        public virtual int findIE()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("findIE", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = ocx.findIE();
            return retVal;
        }

        /// <summary>
        /// hWindow is an int, so a window handle held as an IntPtr must be converted to a 32-bit
        /// value by the caller before it can be passed.
        /// </summary>
        public virtual string urlFromHwnd(int hWindow)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("urlFromHwnd", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = ocx.urlFromHwnd(hWindow);
            return retVal;
        }

        public virtual string getSelectionText()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("getSelectionText", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = ocx.getSelectionText();
            return retVal;
        }

        public virtual int getSelectionSize()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("getSelectionSize", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = ocx.getSelectionSize();
            return retVal;
        }

        public virtual string getAllText()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("getAllText", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = ocx.getAllText();
            return retVal;
        }

        public virtual bool setSelectionRange()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("setSelectionRange", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = ocx.setSelectionRange();
            return retVal;
        }

        /// <summary>
        /// This method is separate from the stopEvent event. This wrapper never raises stopEvent
        /// itself; the event fires only through RaiseOnstopEvent.
        /// </summary>
        public virtual bool stop()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("stop", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = ocx.stop();
            return retVal;
        }

        public virtual bool setAllRange()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("setAllRange", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = ocx.setAllRange();
            return retVal;
        }

        public virtual void debug()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("debug", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.debug();
        }

        public virtual bool isOtherWindow(int hwnd)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("isOtherWindow", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = ocx.isOtherWindow(hwnd);
            return retVal;
        }

        public virtual bool isEditable()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("isEditable", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = ocx.isEditable();
            return retVal;
        }

        public virtual int getPredWords()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("getPredWords", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = ocx.getPredWords();
            return retVal;
        }

        /// <summary>
        /// The index here is a short, while docGetWord takes an int, matching the two wrapped
        /// signatures.
        /// </summary>
        public virtual string getPredWord(short wordnum)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("getPredWord", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = ocx.getPredWord(wordnum);
            return retVal;
        }

        public virtual bool reParse()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("reParse", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = ocx.reParse();
            return retVal;
        }

        public virtual bool hasActiveDocChanged()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("hasActiveDocChanged", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = ocx.hasActiveDocChanged();
            return retVal;
        }

        public virtual int docGetNumWords()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("docGetNumWords", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = ocx.docGetNumWords();
            return retVal;
        }

        public virtual int docGetSelWord()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("docGetSelWord", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = ocx.docGetSelWord();
            return retVal;
        }

        public virtual string docGetWord(int wordnum)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("docGetWord", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = ocx.docGetWord(wordnum);
            return retVal;
        }

        public virtual string docGetCursorWord()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("docGetCursorWord", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = ocx.docGetCursorWord();
            return retVal;
        }

        public virtual string docGetCursorPredWord()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("docGetCursorPredWord", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = ocx.docGetCursorPredWord();
            return retVal;
        }

        /// <summary>
        /// This method shares a theme with the textHasChanged event, but the wrapper does not
        /// connect the two. The result comes only from the COM call.
        /// </summary>
        public virtual bool hasTextChanged()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("hasTextChanged", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = ocx.hasTextChanged();
            return retVal;
        }

        public virtual bool setSelectionText(string text)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("setSelectionText", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = ocx.setSelectionText(text);
            return retVal;
        }

        public virtual bool reset()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("reset", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = ocx.reset();
            return retVal;
        }

        /// <summary>
        /// Target of the delegate registered in the constructor, and also callable directly. Both
        /// routes throw InvalidActiveXStateException before the control is attached.
        /// </summary>
        public virtual void AboutBox()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.AboutBox();
        }

        #endregion

        #region Sink Helper Functions

        /// <summary>
        /// AxHost calls this to start receiving the control's events. The multicaster gets a
        /// reference to this host, and ConnectionPointCookie advises it on the _DTextcontrolEvents
        /// connection point of ocx.
        /// </summary>
        protected override void CreateSink()
        {
            // Failures here are swallowed. If advising fails, properties and methods still work,
            // but no events reach the public handlers and cookie stays null.
            try
            {
                // The sink is built before the cookie because the cookie constructor needs the
                // sink object to advise.
                eventMulticaster = new AxTextcontrolEventMulticaster(this);
                cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(_DTextcontrolEvents));
            }
            catch (Exception)
            {
            }
        }

        protected override void DetachSink()
        {
            try
            {
                // Removes the advise made in CreateSink so the control stops calling the
                // multicaster. Any exception is ignored, including the one that occurs when cookie
                // is null after a failed CreateSink.
                cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// AxHost calls this once the COM object exists. The cast asks the object for its
        /// _DTextcontrol interface. If the cast fails, the exception is ignored, ocx stays null,
        /// and the forwarding members throw their state exception.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                // GetOcx returns the underlying COM object held by AxHost, and this stored
                // interface is what every forwarding member and CreateSink use.
                ocx = (_DTextcontrol)GetOcx();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly can fire the event. The sender and arguments are
        /// passed through unchanged, and nothing happens when there are no subscribers.
        /// </summary>
        internal void RaiseOnstopEvent(object sender, EventArgs e)
        {
            // The null test skips the call when no handler is attached, because invoking a null
            // delegate would throw.
            if (stopEvent != null)
            {
                stopEvent(sender, e);
            }
        }

        /// <summary>
        /// Passes the interop argument object on to ocxError subscribers as received, without
        /// copying or checking it.
        /// </summary>
        internal void RaiseOnocxError(object sender, _DTextcontrolEvents_ocxErrorEvent e)
        {
            if (ocxError != null)
            {
                ocxError(sender, e);
            }
        }

        /// <summary>
        /// Same pass-through for pageStatus, with its own interop argument type.
        /// </summary>
        internal void RaiseOnpageStatus(object sender, _DTextcontrolEvents_pageStatusEvent e)
        {
            if (pageStatus != null)
            {
                pageStatus(sender, e);
            }
        }

        internal void RaiseOnhtmlCantCope(object sender, EventArgs e)
        {
            if (htmlCantCope != null)
            {
                htmlCantCope(sender, e);
            }
        }

        internal void RaiseOntextHasChanged(object sender, EventArgs e)
        {
            if (textHasChanged != null)
            {
                textHasChanged(sender, e);
            }
        }

        /// <summary>
        /// Same pattern for htmlComplete. Handlers run synchronously on the calling thread before
        /// this method returns.
        /// </summary>
        internal void RaiseOnhtmlComplete(object sender, EventArgs e)
        {
            if (htmlComplete != null)
            {
                htmlComplete(sender, e);
            }
        }

        #endregion
    }

}
