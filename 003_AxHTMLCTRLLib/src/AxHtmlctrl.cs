using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
namespace AxHTMLCTRLLib
{
    /// <summary>
    /// The class id here must match the string passed to the base constructor. AxHost uses it to
    /// create the ActiveX control this class wraps.
    /// </summary>
    [AxHost.Clsid("{a81d3a3d-01ba-440c-86a3-a9fb6eb5d202}")]
    [DesignTimeVisible(true)]
    [DefaultEvent("generalMessage")]
    public class AxHtmlctrl : AxHost
    {
        /// <summary>
        /// This is null from construction until AttachInterfaces succeeds. Every member checks it
        /// first and throws InvalidActiveXStateException while it is null.
        /// </summary>
        private HTMLCTRLLib._DHtmlctrl ocx = null;

        /// <summary>
        /// This is created in CreateSink and receives the control's events on this wrapper's
        /// behalf.
        /// </summary>
        private AxHtmlctrlEventMulticaster eventMulticaster = null;

        /// <summary>
        /// This is set in CreateSink and used in DetachSink to disconnect the same event
        /// subscription.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// The same class id as in the attribute. Changing one without the other makes the wrapper
        /// create a different control than it declares.
        /// </summary>
        public AxHtmlctrl() : base("a81d3a3d-01ba-440c-86a3-a9fb6eb5d202")
        {
            // Lets the host show the control's about box. The call goes through AboutBox, which
            // throws until the control is attached.
            SetAboutBoxDelegate(new AxHost.AboutBoxDelegate(AboutBox));
        }

        /// <summary>
        /// Each DispId must equal the dispatch id the control uses for this member. Hidden keeps
        /// the designer from writing the value into generated code, because setting it before the
        /// control is attached would throw.
        /// </summary>
        [DispId(1), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string iniFile
        {
            // The getter and setter both pass straight through to the control. Before attachment
            // they throw, naming the property and whether it was a get or a set.
            get { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("iniFile", AxHost.ActiveXInvokeKind.PropertyGet); } return this.ocx.iniFile; }
            set { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("iniFile", AxHost.ActiveXInvokeKind.PropertySet); } this.ocx.iniFile = value; }
        }

        [DispId(2), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool canHighlight
        {
            get { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("canHighlight", AxHost.ActiveXInvokeKind.PropertyGet); } return this.ocx.canHighlight; }
            set { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("canHighlight", AxHost.ActiveXInvokeKind.PropertySet); } this.ocx.canHighlight = value; }
        }

        [DispId(3), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool readyToSpeak
        {
            get { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("readyToSpeak", AxHost.ActiveXInvokeKind.PropertyGet); } return this.ocx.readyToSpeak; }
            set { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("readyToSpeak", AxHost.ActiveXInvokeKind.PropertySet); } this.ocx.readyToSpeak = value; }
        }

        [DispId(4), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int waitCount
        {
            get { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("waitCount", AxHost.ActiveXInvokeKind.PropertyGet); } return this.ocx.waitCount; }
            set { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("waitCount", AxHost.ActiveXInvokeKind.PropertySet); } this.ocx.waitCount = value; }
        }

        [DispId(5), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string pauseTag
        {
            get { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("pauseTag", AxHost.ActiveXInvokeKind.PropertyGet); } return this.ocx.pauseTag; }
            set { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("pauseTag", AxHost.ActiveXInvokeKind.PropertySet); } this.ocx.pauseTag = value; }
        }

        [DispId(6), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string bookmarkPrefix
        {
            get { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("bookmarkPrefix", AxHost.ActiveXInvokeKind.PropertyGet); } return this.ocx.bookmarkPrefix; }
            set { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("bookmarkPrefix", AxHost.ActiveXInvokeKind.PropertySet); } this.ocx.bookmarkPrefix = value; }
        }

        [DispId(7), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string bookmarkSuffix
        {
            get { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("bookmarkSuffix", AxHost.ActiveXInvokeKind.PropertyGet); } return this.ocx.bookmarkSuffix; }
            set { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("bookmarkSuffix", AxHost.ActiveXInvokeKind.PropertySet); } this.ocx.bookmarkSuffix = value; }
        }

        [DispId(8), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string pipeReplace
        {
            get { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("pipeReplace", AxHost.ActiveXInvokeKind.PropertyGet); } return this.ocx.pipeReplace; }
            set { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("pipeReplace", AxHost.ActiveXInvokeKind.PropertySet); } this.ocx.pipeReplace = value; }
        }

        /// <summary>
        /// Declared as short to match the control's 16-bit property type. Values outside
        /// -32768..32767 do not compile here.
        /// </summary>
        [DispId(9), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short firstBookmark
        {
            get { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("firstBookmark", AxHost.ActiveXInvokeKind.PropertyGet); } return this.ocx.firstBookmark; }
            set { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("firstBookmark", AxHost.ActiveXInvokeKind.PropertySet); } this.ocx.firstBookmark = value; }
        }

        [DispId(10), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string fgColor
        {
            get { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("fgColor", AxHost.ActiveXInvokeKind.PropertyGet); } return this.ocx.fgColor; }
            set { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("fgColor", AxHost.ActiveXInvokeKind.PropertySet); } this.ocx.fgColor = value; }
        }

        [DispId(11), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string bgColor
        {
            get { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("bgColor", AxHost.ActiveXInvokeKind.PropertyGet); } return this.ocx.bgColor; }
            set { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("bgColor", AxHost.ActiveXInvokeKind.PropertySet); } this.ocx.bgColor = value; }
        }

        [DispId(12), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string hoverColor
        {
            get { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("hoverColor", AxHost.ActiveXInvokeKind.PropertyGet); } return this.ocx.hoverColor; }
            set { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("hoverColor", AxHost.ActiveXInvokeKind.PropertySet); } this.ocx.hoverColor = value; }
        }

        [DispId(13), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool hoverShade
        {
            get { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("hoverShade", AxHost.ActiveXInvokeKind.PropertyGet); } return this.ocx.hoverShade; }
            set { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("hoverShade", AxHost.ActiveXInvokeKind.PropertySet); } this.ocx.hoverShade = value; }
        }

        [DispId(14), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool hoverOverHighlight
        {
            get { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("hoverOverHighlight", AxHost.ActiveXInvokeKind.PropertyGet); } return this.ocx.hoverOverHighlight; }
            set { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("hoverOverHighlight", AxHost.ActiveXInvokeKind.PropertySet); } this.ocx.hoverOverHighlight = value; }
        }

        [DispId(15), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool hoverShadeImg
        {
            get { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("hoverShadeImg", AxHost.ActiveXInvokeKind.PropertyGet); } return this.ocx.hoverShadeImg; }
            set { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("hoverShadeImg", AxHost.ActiveXInvokeKind.PropertySet); } this.ocx.hoverShadeImg = value; }
        }

        [DispId(16), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool allowBackgroundHover
        {
            get { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("allowBackgroundHover", AxHost.ActiveXInvokeKind.PropertyGet); } return this.ocx.allowBackgroundHover; }
            set { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("allowBackgroundHover", AxHost.ActiveXInvokeKind.PropertySet); } this.ocx.allowBackgroundHover = value; }
        }

        [DispId(17), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool pullWindowsToFront
        {
            get { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("pullWindowsToFront", AxHost.ActiveXInvokeKind.PropertyGet); } return this.ocx.pullWindowsToFront; }
            set { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("pullWindowsToFront", AxHost.ActiveXInvokeKind.PropertySet); } this.ocx.pullWindowsToFront = value; }
        }

        [DispId(18), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool stopSpeechNow
        {
            get { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("stopSpeechNow", AxHost.ActiveXInvokeKind.PropertyGet); } return this.ocx.stopSpeechNow; }
            set { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("stopSpeechNow", AxHost.ActiveXInvokeKind.PropertySet); } this.ocx.stopSpeechNow = value; }
        }

        [DispId(19), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool contRead
        {
            get { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("contRead", AxHost.ActiveXInvokeKind.PropertyGet); } return this.ocx.contRead; }
            set { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("contRead", AxHost.ActiveXInvokeKind.PropertySet); } this.ocx.contRead = value; }
        }

        [DispId(20), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool digForWindow
        {
            get { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("digForWindow", AxHost.ActiveXInvokeKind.PropertyGet); } return this.ocx.digForWindow; }
            set { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("digForWindow", AxHost.ActiveXInvokeKind.PropertySet); } this.ocx.digForWindow = value; }
        }

        [DispId(21), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool doHoverPaint
        {
            get { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("doHoverPaint", AxHost.ActiveXInvokeKind.PropertyGet); } return this.ocx.doHoverPaint; }
            set { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("doHoverPaint", AxHost.ActiveXInvokeKind.PropertySet); } this.ocx.doHoverPaint = value; }
        }

        [DispId(22), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool doChunk
        {
            get { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("doChunk", AxHost.ActiveXInvokeKind.PropertyGet); } return this.ocx.doChunk; }
            set { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("doChunk", AxHost.ActiveXInvokeKind.PropertySet); } this.ocx.doChunk = value; }
        }

        [DispId(23), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool doColor
        {
            get { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("doColor", AxHost.ActiveXInvokeKind.PropertyGet); } return this.ocx.doColor; }
            set { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("doColor", AxHost.ActiveXInvokeKind.PropertySet); } this.ocx.doColor = value; }
        }

        [DispId(24), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool hyperlinks
        {
            get { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("hyperlinks", AxHost.ActiveXInvokeKind.PropertyGet); } return this.ocx.hyperlinks; }
            set { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("hyperlinks", AxHost.ActiveXInvokeKind.PropertySet); } this.ocx.hyperlinks = value; }
        }

        [DispId(25), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool requireSelectionForBuild
        {
            get { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("requireSelectionForBuild", AxHost.ActiveXInvokeKind.PropertyGet); } return this.ocx.requireSelectionForBuild; }
            set { if ((this.ocx == null)) { throw new AxHost.InvalidActiveXStateException("requireSelectionForBuild", AxHost.ActiveXInvokeKind.PropertySet); } this.ocx.requireSelectionForBuild = value; }
        }

        /// <summary>
        /// Each event has its own backing field. The field holds the combined handler list and is
        /// null when nothing is subscribed.
        /// </summary>
        private _DHtmlctrlEvents_generalMessageEventHandler _DHtmlctrlEvents_generalMessageEvent;

        private _DHtmlctrlEvents_statusChangeEventHandler _DHtmlctrlEvents_statusChangeEvent;

        private EventHandler _DHtmlctrlEvents_haltEvent;

        private _DHtmlctrlEvents_navStartEventHandler _DHtmlctrlEvents_navStartEvent;

        private _DHtmlctrlEvents_navCompleteEventHandler _DHtmlctrlEvents_navCompleteEvent;

        private _DHtmlctrlEvents_haltSpeechEventHandler _DHtmlctrlEvents_haltSpeechEvent;

        /// <summary>
        /// The add and remove accessors are written by hand so the backing field can be updated
        /// atomically without a lock.
        /// </summary>
        public event _DHtmlctrlEvents_generalMessageEventHandler generalMessage
        {
            add
            {
                // This is a lock-free add. It reads the current handler list, builds the combined
                // list, and swaps it in only if no other thread changed the field in the meantime.
                // Otherwise it retries with the newer value. Combine with a null list returns the
                // new handler itself.
                _DHtmlctrlEvents_generalMessageEventHandler eh = _DHtmlctrlEvents_generalMessageEvent;
                _DHtmlctrlEvents_generalMessageEventHandler prev;
                do
                {
                    prev = eh;
                    _DHtmlctrlEvents_generalMessageEventHandler comb = (_DHtmlctrlEvents_generalMessageEventHandler)Delegate.Combine(prev, value);
                    // CompareExchange returns the value that was in the field. If that differs
                    // from prev, another thread won the race and the loop runs again.
                    eh = System.Threading.Interlocked.CompareExchange<_DHtmlctrlEvents_generalMessageEventHandler>(ref this.
                    _DHtmlctrlEvents_generalMessageEvent, comb, prev);
                } while ((eh != prev));
            }
            remove
            {
                // This is a lock-free remove that follows the same retry rule as add. Removing the
                // last handler leaves the field null. Removing a handler that was never added
                // leaves the list unchanged.
                _DHtmlctrlEvents_generalMessageEventHandler eh = _DHtmlctrlEvents_generalMessageEvent;
                _DHtmlctrlEvents_generalMessageEventHandler prev;
                do
                {
                    prev = eh;
                    _DHtmlctrlEvents_generalMessageEventHandler remove = (_DHtmlctrlEvents_generalMessageEventHandler)Delegate.Remove(prev, value);
                    eh = System.Threading.Interlocked.CompareExchange<_DHtmlctrlEvents_generalMessageEventHandler>(ref this.
                    _DHtmlctrlEvents_generalMessageEvent, remove, prev);
                } while ((eh != prev));
            }
        }

        public event _DHtmlctrlEvents_statusChangeEventHandler statusChange
        {
            add
            {
                // Lock-free add, with the same compare-and-retry pattern as generalMessage.
                _DHtmlctrlEvents_statusChangeEventHandler eh = _DHtmlctrlEvents_statusChangeEvent;
                _DHtmlctrlEvents_statusChangeEventHandler prev;
                do
                {
                    prev = eh;
                    _DHtmlctrlEvents_statusChangeEventHandler comb = (_DHtmlctrlEvents_statusChangeEventHandler)Delegate.Combine(prev, value);
                    eh = System.Threading.Interlocked.CompareExchange<_DHtmlctrlEvents_statusChangeEventHandler>(ref this.
                    _DHtmlctrlEvents_statusChangeEvent, comb, prev);
                } while ((eh != prev));
            }
            remove
            {
                // Lock-free remove. The field becomes null once the last handler is gone.
                _DHtmlctrlEvents_statusChangeEventHandler eh = _DHtmlctrlEvents_statusChangeEvent;
                _DHtmlctrlEvents_statusChangeEventHandler prev;
                do
                {
                    prev = eh;
                    _DHtmlctrlEvents_statusChangeEventHandler remove = (_DHtmlctrlEvents_statusChangeEventHandler)Delegate.Remove(prev, value);
                    eh = System.Threading.Interlocked.CompareExchange<_DHtmlctrlEvents_statusChangeEventHandler>(ref this.
                    _DHtmlctrlEvents_statusChangeEvent, remove, prev);
                } while ((eh != prev));
            }
        }

        public event EventHandler halt
        {
            add
            {
                // Lock-free add for halt, which carries plain EventArgs instead of a
                // control-specific argument type.
                EventHandler eh = _DHtmlctrlEvents_haltEvent;
                EventHandler prev;
                do
                {
                    prev = eh;
                    EventHandler comb = (EventHandler)Delegate.Combine(prev, value);
                    eh = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.
                    _DHtmlctrlEvents_haltEvent, comb, prev);
                } while ((eh != prev));
            }
            remove
            {
                // Lock-free remove for halt. When no handlers remain, the field is null.
                EventHandler eh = _DHtmlctrlEvents_haltEvent;
                EventHandler prev;
                do
                {
                    prev = eh;
                    EventHandler remove = (EventHandler)Delegate.Remove(prev, value);
                    eh = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.
                    _DHtmlctrlEvents_haltEvent, remove, prev);
                } while ((eh != prev));
            }
        }

        public event _DHtmlctrlEvents_navStartEventHandler navStart
        {
            add
            {
                // Lock-free add, with the same compare-and-retry pattern as generalMessage.
                _DHtmlctrlEvents_navStartEventHandler eh = _DHtmlctrlEvents_navStartEvent;
                _DHtmlctrlEvents_navStartEventHandler prev;
                do
                {
                    prev = eh;
                    _DHtmlctrlEvents_navStartEventHandler comb = (_DHtmlctrlEvents_navStartEventHandler)Delegate.Combine(prev, value);
                    eh = System.Threading.Interlocked.CompareExchange<_DHtmlctrlEvents_navStartEventHandler>(ref this.
                    _DHtmlctrlEvents_navStartEvent, comb, prev);
                } while ((eh != prev));
            }
            remove
            {
                // Lock-free remove. The field becomes null once the last handler is gone.
                _DHtmlctrlEvents_navStartEventHandler eh = _DHtmlctrlEvents_navStartEvent;
                _DHtmlctrlEvents_navStartEventHandler prev;
                do
                {
                    prev = eh;
                    _DHtmlctrlEvents_navStartEventHandler remove = (_DHtmlctrlEvents_navStartEventHandler)Delegate.Remove(prev, value);
                    eh = System.Threading.Interlocked.CompareExchange<_DHtmlctrlEvents_navStartEventHandler>(ref this.
                    _DHtmlctrlEvents_navStartEvent, remove, prev);
                } while ((eh != prev));
            }
        }

        public event _DHtmlctrlEvents_navCompleteEventHandler navComplete
        {
            add
            {
                // Lock-free add, with the same compare-and-retry pattern as generalMessage.
                _DHtmlctrlEvents_navCompleteEventHandler eh = _DHtmlctrlEvents_navCompleteEvent;
                _DHtmlctrlEvents_navCompleteEventHandler prev;
                do
                {
                    prev = eh;
                    _DHtmlctrlEvents_navCompleteEventHandler comb = (_DHtmlctrlEvents_navCompleteEventHandler)Delegate.Combine(prev, value);
                    eh = System.Threading.Interlocked.CompareExchange<_DHtmlctrlEvents_navCompleteEventHandler>(ref this.
                    _DHtmlctrlEvents_navCompleteEvent, comb, prev);
                } while ((eh != prev));
            }
            remove
            {
                // Lock-free remove. The field becomes null once the last handler is gone.
                _DHtmlctrlEvents_navCompleteEventHandler eh = _DHtmlctrlEvents_navCompleteEvent;
                _DHtmlctrlEvents_navCompleteEventHandler prev;
                do
                {
                    prev = eh;
                    _DHtmlctrlEvents_navCompleteEventHandler remove = (_DHtmlctrlEvents_navCompleteEventHandler)Delegate.Remove(prev, value);
                    eh = System.Threading.Interlocked.CompareExchange<_DHtmlctrlEvents_navCompleteEventHandler>(ref this.
                    _DHtmlctrlEvents_navCompleteEvent, remove, prev);
                } while ((eh != prev));
            }
        }

        public event _DHtmlctrlEvents_haltSpeechEventHandler haltSpeech
        {
            add
            {
                // Lock-free add, with the same compare-and-retry pattern as generalMessage.
                _DHtmlctrlEvents_haltSpeechEventHandler eh = _DHtmlctrlEvents_haltSpeechEvent;
                _DHtmlctrlEvents_haltSpeechEventHandler prev;
                do
                {
                    prev = eh;
                    _DHtmlctrlEvents_haltSpeechEventHandler comb = (_DHtmlctrlEvents_haltSpeechEventHandler)Delegate.Combine(prev, value);
                    eh = System.Threading.Interlocked.CompareExchange<_DHtmlctrlEvents_haltSpeechEventHandler>(ref this.
                    _DHtmlctrlEvents_haltSpeechEvent, comb, prev);
                } while ((eh != prev));
            }
            remove
            {
                // Lock-free remove. The field becomes null once the last handler is gone.
                _DHtmlctrlEvents_haltSpeechEventHandler eh = _DHtmlctrlEvents_haltSpeechEvent;
                _DHtmlctrlEvents_haltSpeechEventHandler prev;
                do
                {
                    prev = eh;
                    _DHtmlctrlEvents_haltSpeechEventHandler remove = (_DHtmlctrlEvents_haltSpeechEventHandler)Delegate.Remove(prev, value);
                    eh = System.Threading.Interlocked.CompareExchange<_DHtmlctrlEvents_haltSpeechEventHandler>(ref this.
                    _DHtmlctrlEvents_haltSpeechEvent, remove, prev);
                } while ((eh != prev));
            }
        }
        /// <summary>
        /// Like every method below, this throws InvalidActiveXStateException before the control is
        /// attached. After that, it returns whatever the control returns.
        /// </summary>
        public virtual bool ignore()
        {
            if ((this.ocx == null))
            { throw new AxHost.InvalidActiveXStateException("ignore", AxHost.ActiveXInvokeKind.MethodInvoke); }
            bool retVal = this.ocx.ignore();
            return retVal;
        }

        public virtual int getSpeechTextArraySize()
        {
            if ((this.ocx == null))
            { throw new AxHost.InvalidActiveXStateException("getSpeechTextArraySize", AxHost.ActiveXInvokeKind.MethodInvoke); }
            int retVal = this.ocx.getSpeechTextArraySize();
            return retVal;
        }

        /// <summary>
        /// idx is passed to the control unchanged. The wrapper applies no range check against
        /// getSpeechTextArraySize.
        /// </summary>
        public virtual string getSpeechTextArrayEntry(int idx)
        {
            if ((this.ocx == null))
            { throw new AxHost.InvalidActiveXStateException("getSpeechTextArrayEntry", AxHost.ActiveXInvokeKind.MethodInvoke); }
            string retVal = this.ocx.getSpeechTextArrayEntry(idx);
            return retVal;
        }

        public virtual bool getSpeechTextLinkStart(int idx)
        {
            if ((this.ocx == null))
            { throw new AxHost.InvalidActiveXStateException("getSpeechTextLinkStart", AxHost.ActiveXInvokeKind.MethodInvoke); }
            bool retVal = this.ocx.getSpeechTextLinkStart(idx);
            return retVal;
        }

        public virtual bool getSpeechTextLinkEnd(int idx)
        {
            if ((this.ocx == null))
            { throw new AxHost.InvalidActiveXStateException("getSpeechTextLinkEnd", AxHost.ActiveXInvokeKind.MethodInvoke); }
            bool retVal = this.ocx.getSpeechTextLinkEnd(idx);
            return retVal;
        }

        public virtual bool resetHover()
        {
            if ((this.ocx == null))
            { throw new AxHost.InvalidActiveXStateException("resetHover", AxHost.ActiveXInvokeKind.MethodInvoke); }
            bool retVal = this.ocx.resetHover();
            return retVal;
        }

        /// <summary>
        /// idx is passed to the control unchanged. The wrapper applies no range check against
        /// getOrigTextArraySize.
        /// </summary>
        public virtual string getOrigTextArrayEntry(int idx)
        {
            if ((this.ocx == null))
            { throw new AxHost.InvalidActiveXStateException("getOrigTextArrayEntry", AxHost.ActiveXInvokeKind.MethodInvoke); }
            string retVal = this.ocx.getOrigTextArrayEntry(idx);
            return retVal;
        }

        public virtual int getOrigTextArraySize()
        {
            if ((this.ocx == null))
            { throw new AxHost.InvalidActiveXStateException("getOrigTextArraySize", AxHost.ActiveXInvokeKind.MethodInvoke); }
            int retVal = this.ocx.getOrigTextArraySize();
            return retVal;
        }

        public virtual bool scrollToCurrentText()
        {
            if ((this.ocx == null))
            { throw new AxHost.InvalidActiveXStateException("scrollToCurrentText", AxHost.ActiveXInvokeKind.MethodInvoke); }
            bool retVal = this.ocx.scrollToCurrentText();
            return retVal;
        }

        /// <summary>
        /// This is also the delegate registered in the constructor, so the host's about-box request
        /// ends up here.
        /// </summary>
        public virtual void AboutBox()
        {
            if ((this.ocx == null))
            { throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke); }
            this.ocx.AboutBox();
        }

        public virtual int findIE()
        {
            if ((this.ocx == null))
            { throw new AxHost.InvalidActiveXStateException("findIE", AxHost.ActiveXInvokeKind.MethodInvoke); }
            int retVal = this.ocx.findIE();
            return retVal;
        }

        public virtual int getCursorX()
        {
            if ((this.ocx == null))
            { throw new AxHost.InvalidActiveXStateException("getCursorX", AxHost.ActiveXInvokeKind.MethodInvoke); }
            int retVal = this.ocx.getCursorX();
            return retVal;
        }

        public virtual int getCursorY()
        {
            if ((this.ocx == null))
            { throw new AxHost.InvalidActiveXStateException("getCursorY", AxHost.ActiveXInvokeKind.MethodInvoke); }
            int retVal = this.ocx.getCursorY();
            return retVal;
        }

        /// <summary>
        /// The window handle comes back as a 32-bit int, as the control declares it.
        /// </summary>
        public virtual int getCursorHwnd()
        {
            if ((this.ocx == null))
            { throw new AxHost.InvalidActiveXStateException("getCursorHwnd", AxHost.ActiveXInvokeKind.MethodInvoke); }
            int retVal = this.ocx.getCursorHwnd();
            return retVal;
        }

        /// <summary>
        /// The x and y coordinates are passed to the control as given. The wrapper converts no
        /// coordinates.
        /// </summary>
        public virtual bool startFromPoint(int x, int y)
        {
            if ((this.ocx == null))
            { throw new AxHost.InvalidActiveXStateException("startFromPoint", AxHost.ActiveXInvokeKind.MethodInvoke); }
            bool retVal = this.ocx.startFromPoint(x, y);
            return retVal;
        }

        public virtual bool init()
        {
            if ((this.ocx == null))
            { throw new AxHost.InvalidActiveXStateException("init", AxHost.ActiveXInvokeKind.MethodInvoke); }
            bool retVal = this.ocx.init();
            return retVal;
        }

        public virtual bool highlight()
        {
            if ((this.ocx == null))
            { throw new AxHost.InvalidActiveXStateException("highlight", AxHost.ActiveXInvokeKind.MethodInvoke); }
            bool retVal = this.ocx.highlight();
            return retVal;
        }

        public virtual bool unhighlight()
        {
            if ((this.ocx == null))
            { throw new AxHost.InvalidActiveXStateException("unhighlight", AxHost.ActiveXInvokeKind.MethodInvoke); }
            bool retVal = this.ocx.unhighlight();
            return retVal;
        }

        public virtual bool highlightWord(int wordnum)
        {
            if ((this.ocx == null))
            { throw new AxHost.InvalidActiveXStateException("highlightWord", AxHost.ActiveXInvokeKind.MethodInvoke); }
            bool retVal = this.ocx.highlightWord(wordnum);
            return retVal;
        }

        public virtual string getText()
        {
            if ((this.ocx == null))
            { throw new AxHost.InvalidActiveXStateException("getText", AxHost.ActiveXInvokeKind.MethodInvoke); }
            string retVal = this.ocx.getText();
            return retVal;
        }

        public virtual string getSpeechText()
        {
            if ((this.ocx == null))
            { throw new AxHost.InvalidActiveXStateException("getSpeechText", AxHost.ActiveXInvokeKind.MethodInvoke); }
            string retVal = this.ocx.getSpeechText();
            return retVal;
        }

        public virtual int countWords()
        {
            if ((this.ocx == null))
            { throw new AxHost.InvalidActiveXStateException("countWords", AxHost.ActiveXInvokeKind.MethodInvoke); }
            int retVal = this.ocx.countWords();
            return retVal;
        }

        public virtual string getMainURL()
        {
            if ((this.ocx == null))
            { throw new AxHost.InvalidActiveXStateException("getMainURL", AxHost.ActiveXInvokeKind.MethodInvoke); }
            string retVal = this.ocx.getMainURL();
            return retVal;
        }

        public virtual string getActiveURL()
        {
            if ((this.ocx == null))
            { throw new AxHost.InvalidActiveXStateException("getActiveURL", AxHost.ActiveXInvokeKind.MethodInvoke); }
            string retVal = this.ocx.getActiveURL();
            return retVal;
        }

        public virtual int getWordCount()
        {
            if ((this.ocx == null))
            { throw new AxHost.InvalidActiveXStateException("getWordCount", AxHost.ActiveXInvokeKind.MethodInvoke); }
            int retVal = this.ocx.getWordCount();
            return retVal;
        }

        /// <summary>
        /// The call runs on the control for the given number of milliseconds. The wrapper adds no
        /// timeout of its own.
        /// </summary>
        public virtual void sleep(int dwMillisecs)
        {
            if ((this.ocx == null))
            { throw new AxHost.InvalidActiveXStateException("sleep", AxHost.ActiveXInvokeKind.MethodInvoke); }
            this.ocx.sleep(dwMillisecs);
        }

        public virtual bool hasFocusChanged()
        {
            if ((this.ocx == null))
            { throw new AxHost.InvalidActiveXStateException("hasFocusChanged", AxHost.ActiveXInvokeKind.MethodInvoke); }
            bool retVal = this.ocx.hasFocusChanged();
            return retVal;
        }

        public virtual void resetFocusChanged()
        {
            if ((this.ocx == null))
            { throw new AxHost.InvalidActiveXStateException("resetFocusChanged", AxHost.ActiveXInvokeKind.MethodInvoke); }
            this.ocx.resetFocusChanged();
        }

        /// <summary>
        /// Returned as short to match the control's declared type. The wrapper does not interpret
        /// the value.
        /// </summary>
        public virtual short getTextType()
        {
            if ((this.ocx == null))
            { throw new AxHost.InvalidActiveXStateException("getTextType", AxHost.ActiveXInvokeKind.MethodInvoke); }
            short retVal = this.ocx.getTextType();
            return retVal;
        }

        public virtual bool fastForward()
        {
            if ((this.ocx == null))
            { throw new AxHost.InvalidActiveXStateException("fastForward", AxHost.ActiveXInvokeKind.MethodInvoke); }
            bool retVal = this.ocx.fastForward();
            return retVal;
        }

        public virtual bool rewind()
        {
            if ((this.ocx == null))
            { throw new AxHost.InvalidActiveXStateException("rewind", AxHost.ActiveXInvokeKind.MethodInvoke); }
            bool retVal = this.ocx.rewind();
            return retVal;
        }

        /// <summary>
        /// The window handle is passed as a 32-bit int, matching the control's signature.
        /// </summary>
        public virtual bool startFromHwnd(int hwnd)
        {
            if ((this.ocx == null))
            { throw new AxHost.InvalidActiveXStateException("startFromHwnd", AxHost.ActiveXInvokeKind.MethodInvoke); }
            bool retVal = this.ocx.startFromHwnd(hwnd);
            return retVal;
        }

        public virtual bool hover(int x, int y)
        {
            if ((this.ocx == null))
            { throw new AxHost.InvalidActiveXStateException("hover", AxHost.ActiveXInvokeKind.MethodInvoke); }
            bool retVal = this.ocx.hover(x, y);
            return retVal;
        }

        public virtual bool isHoverable(int x, int y)
        {
            if ((this.ocx == null))
            { throw new AxHost.InvalidActiveXStateException("isHoverable", AxHost.ActiveXInvokeKind.MethodInvoke); }
            bool retVal = this.ocx.isHoverable(x, y);
            return retVal;
        }

        public virtual void noReset()
        {
            if ((this.ocx == null))
            { throw new AxHost.InvalidActiveXStateException("noReset", AxHost.ActiveXInvokeKind.MethodInvoke); }
            this.ocx.noReset();
        }

        public virtual bool killHover()
        {
            if ((this.ocx == null))
            { throw new AxHost.InvalidActiveXStateException("killHover", AxHost.ActiveXInvokeKind.MethodInvoke); }
            bool retVal = this.ocx.killHover();
            return retVal;
        }

        public virtual bool enableSpeechHighlight()
        {
            if ((this.ocx == null))
            { throw new AxHost.InvalidActiveXStateException("enableSpeechHighlight", AxHost.ActiveXInvokeKind.MethodInvoke); }
            bool retVal = this.ocx.enableSpeechHighlight();
            return retVal;
        }

        public virtual bool canSpeechHighlight()
        {
            if ((this.ocx == null))
            { throw new AxHost.InvalidActiveXStateException("canSpeechHighlight", AxHost.ActiveXInvokeKind.MethodInvoke); }
            bool retVal = this.ocx.canSpeechHighlight();
            return retVal;
        }

        public virtual bool disableSpeechHighlight()
        {
            if ((this.ocx == null))
            { throw new AxHost.InvalidActiveXStateException("disableSpeechHighlight", AxHost.ActiveXInvokeKind.MethodInvoke); }
            bool retVal = this.ocx.disableSpeechHighlight();
            return retVal;
        }

        public virtual bool startSession()
        {
            if ((this.ocx == null))
            { throw new AxHost.InvalidActiveXStateException("startSession", AxHost.ActiveXInvokeKind.MethodInvoke); }
            bool retVal = this.ocx.startSession();
            return retVal;
        }

        public virtual bool areWindowsBusy()
        {
            if ((this.ocx == null))
            { throw new AxHost.InvalidActiveXStateException("areWindowsBusy", AxHost.ActiveXInvokeKind.MethodInvoke); }
            bool retVal = this.ocx.areWindowsBusy();
            return retVal;
        }

        /// <summary>
        /// The window handle is passed as an int, the same way startFromHwnd and headerParse take
        /// it.
        /// </summary>
        public virtual string getSelection(int hwnd)
        {
            if ((this.ocx == null))
            { throw new AxHost.InvalidActiveXStateException("getSelection", AxHost.ActiveXInvokeKind.MethodInvoke); }
            string retVal = this.ocx.getSelection(hwnd);
            return retVal;
        }

        public virtual bool headerParse(int hwnd)
        {
            if ((this.ocx == null))
            { throw new AxHost.InvalidActiveXStateException("headerParse", AxHost.ActiveXInvokeKind.MethodInvoke); }
            bool retVal = this.ocx.headerParse(hwnd);
            return retVal;
        }

        public virtual string headerData()
        {
            if ((this.ocx == null))
            { throw new AxHost.InvalidActiveXStateException("headerData", AxHost.ActiveXInvokeKind.MethodInvoke); }
            string retVal = this.ocx.headerData();
            return retVal;
        }

        public virtual bool canFastForward()
        {
            if ((this.ocx == null))
            { throw new AxHost.InvalidActiveXStateException("canFastForward", AxHost.ActiveXInvokeKind.MethodInvoke); }
            bool retVal = this.ocx.canFastForward();
            return retVal;
        }

        /// <summary>
        /// The base class calls this once the control exists. It connects the control's outgoing
        /// events to this wrapper.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                // The multicaster gets this wrapper so that incoming COM events can be forwarded
                // to the internal RaiseOn methods.
                this.eventMulticaster = new AxHtmlctrlEventMulticaster(this);
                // The cookie ties the multicaster to the control's _DHtmlctrlEvents connection
                // point. It is kept in a field so that DetachSink can undo this exact
                // subscription. Until this line succeeds, no control event reaches the handlers
                // below.
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(HTMLCTRLLib._DHtmlctrlEvents));
            }
            catch (Exception _ex)
            {
            }
        }

        /// <summary>
        /// The base class calls this when the control is torn down, so the control stops calling
        /// back into a wrapper that is going away.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                // This reverses the subscription made in CreateSink. If CreateSink never set the
                // cookie, the call fails, and the failure goes no further than this method.
                this.cookie.Disconnect();
            }
            catch (Exception _ex)
            {
            }
        }

        /// <summary>
        /// The base class calls this after the control is created. No member can be used until it
        /// has run.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                // This is the only place ocx is assigned. Until it succeeds, every property and
                // method in this class throws InvalidActiveXStateException instead of reaching the
                // control. The cast needs the created object to implement _DHtmlctrl. If it does
                // not, ocx stays null.
                this.ocx = ((HTMLCTRLLib._DHtmlctrl)(this.GetOcx()));
            }
            catch (Exception _ex)
            {
            }
        }

        /// <summary>
        /// The multicaster calls this when the control fires generalMessage. If no handler is
        /// attached, nothing happens.
        /// </summary>
        internal void RaiseOngeneralMessage(object sender, _DHtmlctrlEvents_generalMessageEvent e)
        {
            if (_DHtmlctrlEvents_generalMessageEvent != null) { _DHtmlctrlEvents_generalMessageEvent(sender, e); }
        }

        /// <summary>
        /// Forwards statusChange from the multicaster. It does nothing while the handler list is
        /// null.
        /// </summary>
        internal void RaiseOnstatusChange(object sender, _DHtmlctrlEvents_statusChangeEvent e)
        {
            if (_DHtmlctrlEvents_statusChangeEvent != null) { _DHtmlctrlEvents_statusChangeEvent(sender, e); }
        }

        /// <summary>
        /// Forwards halt from the multicaster. It does nothing while the handler list is null.
        /// </summary>
        internal void RaiseOnhalt(object sender, EventArgs e)
        {
            if (_DHtmlctrlEvents_haltEvent != null) { _DHtmlctrlEvents_haltEvent(sender, e); }
        }

        /// <summary>
        /// Forwards navStart from the multicaster. It does nothing while the handler list is null.
        /// </summary>
        internal void RaiseOnnavStart(object sender, _DHtmlctrlEvents_navStartEvent e)
        {
            if (_DHtmlctrlEvents_navStartEvent != null) { _DHtmlctrlEvents_navStartEvent(sender, e); }
        }

        /// <summary>
        /// Forwards navComplete from the multicaster. It does nothing while the handler list is
        /// null.
        /// </summary>
        internal void RaiseOnnavComplete(object sender, _DHtmlctrlEvents_navCompleteEvent e)
        {
            if (_DHtmlctrlEvents_navCompleteEvent != null) { _DHtmlctrlEvents_navCompleteEvent(sender, e); }
        }

        /// <summary>
        /// Forwards haltSpeech from the multicaster. It does nothing while the handler list is
        /// null.
        /// </summary>
        internal void RaiseOnhaltSpeech(object sender, _DHtmlctrlEvents_haltSpeechEvent e)
        {
            if (_DHtmlctrlEvents_haltSpeechEvent != null) { _DHtmlctrlEvents_haltSpeechEvent(sender, e); }
        }
    }
}
