/*
 * Wraps an ActiveX control for Windows Forms by deriving from AxHost, exposing its properties,
 * methods and events as ordinary .NET members. Each property and method checks the shared ocx
 * field and forwards the call to the COM interface stored there, returning whatever the control
 * returns. AxHost drives the setup. AttachInterfaces stores the interface once the underlying
 * object exists, and CreateSink then connects an event sink through a connection point. If the
 * interface was never stored, ocx stays null and every forwarding member throws
 * InvalidActiveXStateException instead of calling through. DetachSink drops the event connection
 * when AxHost tears the control down.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AxBelsaLix
{
    /// <summary>
    /// DefaultEvent makes ocxError the event the forms designer wires up when the control is
    /// double-clicked. The Clsid attribute repeats the class id passed to the base constructor, so
    /// when one of them is changed the other must be changed with it.
    /// </summary>
    [DefaultEvent("ocxError")]
    [DesignTimeVisible(true)]
    [AxHost.Clsid("{a4e37c13-70e2-4628-a9ac-0f91162694d8}")]
    public class AxDalvefening : AxHost
    {
        /// <summary>
        /// Starts as null and is set only by a successful cast in AttachInterfaces. Every property
        /// accessor and method tests it first, which is why members used before the native control
        /// exists fail with InvalidActiveXStateException rather than NullReferenceException.
        /// </summary>
        private BelsaLix._DDalvefening ocx;
        /// <summary>
        /// Built in CreateSink with a reference back to this wrapper, and handed to the connection
        /// point as the object that receives the control's events.
        /// </summary>
        private AxDalvefeningEventMulticaster eventMulticaster;
        /// <summary>
        /// Null whenever CreateSink failed before the ConnectionPointCookie constructor returned.
        /// DetachSink calls Disconnect on it without checking, and relies on its catch block for
        /// the null case.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// Gives AxHost the class id as a bare string without braces, and AxHost uses that id to
        /// create the native control. No member may touch ocx here, because AttachInterfaces has
        /// not run yet.
        /// </summary>
        public AxDalvefening() : base("a4e37c13-70e2-4628-a9ac-0f91162694d8")
        {
            // Registers AboutBox as the handler AxHost invokes for its about-box request. Because
            // AboutBox itself checks ocx, asking for the about box before the control is attached
            // throws.
            this.SetAboutBoxDelegate(new AboutBoxDelegate(this.AboutBox));
        }

        /// <summary>
        /// ocxError and debugMsg use control-specific argument types, while bgSpellComplete and
        /// resuggestComplete use plain EventArgs and carry nothing beyond the sender. Each event is
        /// raised only through its matching RaiseOn method further down.
        /// </summary>
        public event _DDalvefeningEvents_ocxErrorEventHandler ocxError;
        public event EventHandler bgSpellComplete;
        public event EventHandler resuggestComplete;
        public event _DDalvefeningEvents_debugMsgEventHandler debugMsg;

        #region Properties

        /// <summary>
        /// Hidden keeps the forms designer from writing this property into generated initialisation
        /// code, so values must be assigned at run time once the control exists. DispId must match
        /// the dispatch id the control itself declares for the member. In this class the ids run
        /// from 1 to 28 with no repeats.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1)]
        public virtual string customDicFile
        {
            // Passes the kind PropertyGet and the member name to the exception, so the message
            // shows which access failed while the control was not attached.
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("customDicFile", ActiveXInvokeKind.PropertyGet);
                return this.ocx.customDicFile;
            }
            // The value is handed to the control unchanged. This wrapper does no validation, so
            // anything the control rejects surfaces from the COM call rather than from this
            // setter.
            set
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("customDicFile", ActiveXInvokeKind.PropertySet);
                this.ocx.customDicFile = value;
            }
        }

        /// <summary>
        /// Follows the same pattern as customDicFile: a null check, then forwarding through the
        /// interface, with a separate dispatch id.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(2)]
        public virtual string adminCustomDicFile
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("adminCustomDicFile", ActiveXInvokeKind.PropertyGet);
                return this.ocx.adminCustomDicFile;
            }
            set
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("adminCustomDicFile", ActiveXInvokeKind.PropertySet);
                this.ocx.adminCustomDicFile = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(3)]
        public virtual string autoCorrectFile
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("autoCorrectFile", ActiveXInvokeKind.PropertyGet);
                return this.ocx.autoCorrectFile;
            }
            set
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("autoCorrectFile", ActiveXInvokeKind.PropertySet);
                this.ocx.autoCorrectFile = value;
            }
        }

        /// <summary>
        /// The first of the bool flags. Each one reads and writes the control's value directly, so
        /// the wrapper caches nothing and a read always returns the control's current setting.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(4)]
        public virtual bool doAnagrams
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("doAnagrams", ActiveXInvokeKind.PropertyGet);
                // Because nothing is cached, a getter called after the control is torn down and
                // ocx is cleared would throw rather than return a stale value.
                return this.ocx.doAnagrams;
            }
            set
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("doAnagrams", ActiveXInvokeKind.PropertySet);
                this.ocx.doAnagrams = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(5)]
        public virtual bool doAutoCorrect
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("doAutoCorrect", ActiveXInvokeKind.PropertyGet);
                return this.ocx.doAutoCorrect;
            }
            set
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("doAutoCorrect", ActiveXInvokeKind.PropertySet);
                this.ocx.doAutoCorrect = value;
            }
        }

        /// <summary>
        /// Like every flag here, a setter call reaches the control at once. The order in which
        /// several flags are set matters only as far as the control itself treats it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(6)]
        public virtual bool doExtraLetter
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("doExtraLetter", ActiveXInvokeKind.PropertyGet);
                return this.ocx.doExtraLetter;
            }
            set
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("doExtraLetter", ActiveXInvokeKind.PropertySet);
                this.ocx.doExtraLetter = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(7)]
        public virtual bool doJoinedWords
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("doJoinedWords", ActiveXInvokeKind.PropertyGet);
                return this.ocx.doJoinedWords;
            }
            set
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("doJoinedWords", ActiveXInvokeKind.PropertySet);
                this.ocx.doJoinedWords = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(8)]
        public virtual bool doMapping
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("doMapping", ActiveXInvokeKind.PropertyGet);
                return this.ocx.doMapping;
            }
            set
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("doMapping", ActiveXInvokeKind.PropertySet);
                this.ocx.doMapping = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(9)]
        public virtual bool doMissing
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("doMissing", ActiveXInvokeKind.PropertyGet);
                return this.ocx.doMissing;
            }
            set
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("doMissing", ActiveXInvokeKind.PropertySet);
                this.ocx.doMissing = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(10)]
        public virtual bool doOneWrong
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("doOneWrong", ActiveXInvokeKind.PropertyGet);
                return this.ocx.doOneWrong;
            }
            set
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("doOneWrong", ActiveXInvokeKind.PropertySet);
                this.ocx.doOneWrong = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(11)]
        public virtual bool doSoundex
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("doSoundex", ActiveXInvokeKind.PropertyGet);
                return this.ocx.doSoundex;
            }
            set
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("doSoundex", ActiveXInvokeKind.PropertySet);
                this.ocx.doSoundex = value;
            }
        }

        /// <summary>
        /// The ignore flags from dispid 12 to 17 share the accessor pattern of the do flags. Only
        /// the member name passed to the exception and the dispatch id differ.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(12)]
        public virtual bool ignoreAllCaps
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("ignoreAllCaps", ActiveXInvokeKind.PropertyGet);
                return this.ocx.ignoreAllCaps;
            }
            set
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("ignoreAllCaps", ActiveXInvokeKind.PropertySet);
                this.ocx.ignoreAllCaps = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(13)]
        public virtual bool ignoreCappedWords
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("ignoreCappedWords", ActiveXInvokeKind.PropertyGet);
                return this.ocx.ignoreCappedWords;
            }
            set
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("ignoreCappedWords", ActiveXInvokeKind.PropertySet);
                this.ocx.ignoreCappedWords = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(14)]
        public virtual bool ignoreDomainNames
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("ignoreDomainNames", ActiveXInvokeKind.PropertyGet);
                return this.ocx.ignoreDomainNames;
            }
            set
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("ignoreDomainNames", ActiveXInvokeKind.PropertySet);
                this.ocx.ignoreDomainNames = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(15)]
        public virtual bool ignoreMixedCase
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("ignoreMixedCase", ActiveXInvokeKind.PropertyGet);
                return this.ocx.ignoreMixedCase;
            }
            set
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("ignoreMixedCase", ActiveXInvokeKind.PropertySet);
                this.ocx.ignoreMixedCase = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(16)]
        public virtual bool ignoreMixedDigits
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("ignoreMixedDigits", ActiveXInvokeKind.PropertyGet);
                return this.ocx.ignoreMixedDigits;
            }
            set
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("ignoreMixedDigits", ActiveXInvokeKind.PropertySet);
                this.ocx.ignoreMixedDigits = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(17)]
        public virtual bool ignoreNonAlpha
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("ignoreNonAlpha", ActiveXInvokeKind.PropertyGet);
                return this.ocx.ignoreNonAlpha;
            }
            set
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("ignoreNonAlpha", ActiveXInvokeKind.PropertySet);
                this.ocx.ignoreNonAlpha = value;
            }
        }

        /// <summary>
        /// A string property like the other file-name members. The wrapper passes the string
        /// through as given and does not check that a file exists.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(18)]
        public virtual string mapFile
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("mapFile", ActiveXInvokeKind.PropertyGet);
                return this.ocx.mapFile;
            }
            set
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("mapFile", ActiveXInvokeKind.PropertySet);
                this.ocx.mapFile = value;
            }
        }

        /// <summary>
        /// A bool flag with dispid 19, placed between the file-name members. Dispatch ids do not
        /// follow member type.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(19)]
        public virtual bool tightSoundex
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("tightSoundex", ActiveXInvokeKind.PropertyGet);
                return this.ocx.tightSoundex;
            }
            set
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("tightSoundex", ActiveXInvokeKind.PropertySet);
                this.ocx.tightSoundex = value;
            }
        }

        /// <summary>
        /// An int forwarded without conversion or range check. The unit of the value is not defined
        /// anywhere in this wrapper.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(20)]
        public virtual int timeOut
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("timeOut", ActiveXInvokeKind.PropertyGet);
                return this.ocx.timeOut;
            }
            set
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("timeOut", ActiveXInvokeKind.PropertySet);
                this.ocx.timeOut = value;
            }
        }

        /// <summary>
        /// Read and written as a whole int. The wrapper neither checks nor interprets the value it
        /// passes on.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(21)]
        public virtual int vocabMask
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("vocabMask", ActiveXInvokeKind.PropertyGet);
                return this.ocx.vocabMask;
            }
            set
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("vocabMask", ActiveXInvokeKind.PropertySet);
                this.ocx.vocabMask = value;
            }
        }

        /// <summary>
        /// Typed as short, so only -32768 to 32767 can be expressed. A caller holding an int must
        /// cast, e.g. (short)2, and an out-of-range int either wraps or throws depending on the
        /// checked context.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(22)]
        public virtual short wordLenDiff
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("wordLenDiff", ActiveXInvokeKind.PropertyGet);
                return this.ocx.wordLenDiff;
            }
            set
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("wordLenDiff", ActiveXInvokeKind.PropertySet);
                this.ocx.wordLenDiff = value;
            }
        }

        /// <summary>
        /// Another string property, dispid 23, forwarded exactly like customDicFile.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(23)]
        public virtual string overlapDicFile
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("overlapDicFile", ActiveXInvokeKind.PropertyGet);
                return this.ocx.overlapDicFile;
            }
            set
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("overlapDicFile", ActiveXInvokeKind.PropertySet);
                this.ocx.overlapDicFile = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(24)]
        public virtual bool doMsWord
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("doMsWord", ActiveXInvokeKind.PropertyGet);
                return this.ocx.doMsWord;
            }
            set
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("doMsWord", ActiveXInvokeKind.PropertySet);
                this.ocx.doMsWord = value;
            }
        }

        /// <summary>
        /// Dispid 25 sits after overlapDicFile and doMsWord. New members must take the id the
        /// control assigns, not the next number in source order.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(25)]
        public virtual string dicFile
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("dicFile", ActiveXInvokeKind.PropertyGet);
                return this.ocx.dicFile;
            }
            set
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("dicFile", ActiveXInvokeKind.PropertySet);
                this.ocx.dicFile = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(26)]
        public virtual string cacheFile
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("cacheFile", ActiveXInvokeKind.PropertyGet);
                return this.ocx.cacheFile;
            }
            set
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("cacheFile", ActiveXInvokeKind.PropertySet);
                this.ocx.cacheFile = value;
            }
        }

        /// <summary>
        /// A bool flag with dispid 27, forwarded without caching like the other flags.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(27)]
        public virtual bool ignoreDecimals
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("ignoreDecimals", ActiveXInvokeKind.PropertyGet);
                return this.ocx.ignoreDecimals;
            }
            set
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("ignoreDecimals", ActiveXInvokeKind.PropertySet);
                this.ocx.ignoreDecimals = value;
            }
        }

        /// <summary>
        /// The last property, dispid 28. Every property above follows the same check-then-forward
        /// shape, so a new one can be copied from here.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(28)]
        public virtual bool doHyphenation
        {
            get
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("doHyphenation", ActiveXInvokeKind.PropertyGet);
                return this.ocx.doHyphenation;
            }
            set
            {
                if (this.ocx == null)
                    throw new InvalidActiveXStateException("doHyphenation", ActiveXInvokeKind.PropertySet);
                this.ocx.doHyphenation = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Methods check ocx the same way properties do, but report ActiveXInvokeKind.MethodInvoke.
        /// The int or bool result is the control's own return value, passed back unchanged.
        /// </summary>
        public virtual int cacheClear()
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("cacheClear", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.cacheClear();
        }

        /// <summary>
        /// Returns an int, while the methods that take an error index take a short. A count above
        /// 32767 therefore cannot be fully walked by index through these signatures.
        /// </summary>
        public virtual int cacheCount()
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("cacheCount", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.cacheCount();
        }

        /// <summary>
        /// errnum is a short, so an int loop variable must be cast, e.g. cacheGetError((short)i).
        /// </summary>
        public virtual string cacheGetError(short errnum)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("cacheGetError", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.cacheGetError(errnum);
        }

        public virtual int cacheGetNumReplace(short errnum)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("cacheGetNumReplace", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.cacheGetNumReplace(errnum);
        }

        /// <summary>
        /// Takes two short indexes, errnum and replacenum. Both are passed to the control
        /// unchanged, and any range rule is the control's own.
        /// </summary>
        public virtual string cacheGetReplacement(short errnum, short replacenum)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("cacheGetReplacement", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.cacheGetReplacement(errnum, replacenum);
        }

        public virtual int cacheGetReplacementError(short errnum, short replacenum)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("cacheGetReplacementError", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.cacheGetReplacementError(errnum, replacenum);
        }

        /// <summary>
        /// nummaps arrives as a short and is forwarded without checking its sign or size.
        /// </summary>
        public virtual int mapSetCount(short nummaps)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("mapSetCount", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.mapSetCount(nummaps);
        }

        public virtual int autoSetReplacement(string word, string replacement)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("autoSetReplacement", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.autoSetReplacement(word, replacement);
        }

        /// <summary>
        /// Returns an int, but getSuggestion takes a short index. A loop from 0 to this count needs
        /// a cast on each index.
        /// </summary>
        public virtual int getNumSuggestions()
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("getNumSuggestions", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.getNumSuggestions();
        }

        /// <summary>
        /// sugnum goes to the control as given. Whether indexes start at 0 or 1 is not visible in
        /// this wrapper.
        /// </summary>
        public virtual string getSuggestion(short sugnum)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("getSuggestion", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.getSuggestion(sugnum);
        }

        /// <summary>
        /// Only forwards the call. The resuggestComplete event reaches handlers only if CreateSink
        /// managed to connect the sink.
        /// </summary>
        public virtual int cacheResuggest()
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("cacheResuggest", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.cacheResuggest();
        }

        /// <summary>
        /// The bool result is the control's return value, and this wrapper adds no retry or error
        /// mapping.
        /// </summary>
        public virtual bool syncDics()
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("syncDics", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.syncDics();
        }

        /// <summary>
        /// Pairs with mapGetEnable, which reads the same entrynum flag back through the control.
        /// </summary>
        public virtual bool mapSetEnable(short entrynum, bool enabled)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("mapSetEnable", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.mapSetEnable(entrynum, enabled);
        }

        public virtual bool mapGetEnable(short entrynum)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("mapGetEnable", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.mapGetEnable(entrynum);
        }

        public virtual bool mapSave()
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("mapSave", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.mapSave();
        }

        public virtual bool mapDeleteAll()
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("mapDeleteAll", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.mapDeleteAll();
        }

        public virtual bool isWordCorrectHook(string word)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("isWordCorrectHook", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.isWordCorrectHook(word);
        }

        /// <summary>
        /// The whole text string is passed in one call. bgSpellComplete is raised only when the
        /// sink was connected, so a failed CreateSink leaves callers with no notification.
        /// </summary>
        public virtual int spellBlock(string text)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("spellBlock", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.spellBlock(text);
        }

        public virtual bool choseSuggestion(string errorWord, string chosenSuggestion)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("choseSuggestion", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.choseSuggestion(errorWord, chosenSuggestion);
        }

        /// <summary>
        /// dicnum selects which dictionary the control acts on. The same short selector is used by
        /// cusAdd, cusDelete, cusGet, cusCount and cusChange.
        /// </summary>
        public virtual bool cusDeleteAll(short dicnum)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("cusDeleteAll", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.cusDeleteAll(dicnum);
        }

        /// <summary>
        /// The only void member. It is also the delegate registered in the constructor, so the
        /// about box can surface InvalidActiveXStateException when the control is not attached.
        /// </summary>
        public virtual void AboutBox()
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("AboutBox", ActiveXInvokeKind.MethodInvoke);
            this.ocx.AboutBox();
        }

        public virtual int checkWord(string word)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("checkWord", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.checkWord(word);
        }

        public virtual int cusAdd(short dicnum, string word)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("cusAdd", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.cusAdd(dicnum, word);
        }

        public virtual int cusDelete(short dicnum, string word)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("cusDelete", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.cusDelete(dicnum, word);
        }

        /// <summary>
        /// wordnum is a short, while cusCount returns an int. Walking a dictionary larger than
        /// 32767 entries is not possible through this signature.
        /// </summary>
        public virtual string cusGet(short dicnum, short wordnum)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("cusGet", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.cusGet(dicnum, wordnum);
        }

        public virtual int cusCount(short dicnum)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("cusCount", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.cusCount(dicnum);
        }

        /// <summary>
        /// Takes a short named suggestion and returns the control's int code untouched. This
        /// wrapper does not interpret the code.
        /// </summary>
        public virtual int getErrorType(short suggestion)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("getErrorType", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.getErrorType(suggestion);
        }

        /// <summary>
        /// Forwards thisWord as given. How the control handles null or an unknown word is up to the
        /// control.
        /// </summary>
        public virtual string getNextAlphabeticWord(string thisWord)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("getNextAlphabeticWord", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.getNextAlphabeticWord(thisWord);
        }

        public virtual string getPrevAlphabeticWord(string thisWord)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("getPrevAlphabeticWord", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.getPrevAlphabeticWord(thisWord);
        }

        /// <summary>
        /// Returns an int count, while getVocabName takes a short vocabnum, so callers cast each
        /// index.
        /// </summary>
        public virtual int getNumVocabs()
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("getNumVocabs", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.getNumVocabs();
        }

        public virtual string getNextPartialWord(string fragment)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("getNextPartialWord", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.getNextPartialWord(fragment);
        }

        public virtual string getVocabName(short vocabnum)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("getVocabName", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.getVocabName(vocabnum);
        }

        public virtual bool isWordCorrect(string word)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("isWordCorrect", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.isWordCorrect(word);
        }

        public virtual int updateMappings()
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("updateMappings", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.updateMappings();
        }

        public virtual int cusChange(short dicnum, string origword, string newword)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("cusChange", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.cusChange(dicnum, origword, newword);
        }

        /// <summary>
        /// Returns an int, while the entry parameters of the map methods are shorts, so an entry
        /// beyond 32767 cannot be addressed.
        /// </summary>
        public virtual int mapCount()
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("mapCount", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.mapCount();
        }

        public virtual string mapGetConfusion(short entry)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("mapGetConfusion", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.mapGetConfusion(entry);
        }

        public virtual int mapSetConfusion(short entry, string confusion)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("mapSetConfusion", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.mapSetConfusion(entry, confusion);
        }

        /// <summary>
        /// Takes two shorts and a string, forwarded in the same order. The int result comes
        /// straight from the control.
        /// </summary>
        public virtual int mapSetReplacement(short entry, short replacenum, string replacement)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("mapSetReplacement", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.mapSetReplacement(entry, replacenum, replacement);
        }

        public virtual string mapGetReplacement(short entry, short replacenum)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("mapGetReplacement", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.mapGetReplacement(entry, replacenum);
        }

        public virtual int mapGetNumReplacements(short entry)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("mapGetNumReplacements", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.mapGetNumReplacements(entry);
        }

        /// <summary>
        /// The entry and the new count both arrive as shorts. A count of zero or below goes to the
        /// control unchecked.
        /// </summary>
        public virtual int mapSetNumReplacements(short entry, short numreplacements)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("mapSetNumReplacements", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.mapSetNumReplacements(entry, numreplacements);
        }

        public virtual int mapDel(short entrynum)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("mapDel", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.mapDel(entrynum);
        }

        public virtual string autoCorrect(string word)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("autoCorrect", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.autoCorrect(word);
        }

        public virtual int autoAdd(string word, string replacement)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("autoAdd", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.autoAdd(word, replacement);
        }

        public virtual int autoDel(string word)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("autoDel", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.autoDel(word);
        }

        /// <summary>
        /// Returns an int, while autoGetWord and autoGetReplaceword take a short entrynum, so a
        /// loop over this count needs casts.
        /// </summary>
        public virtual int autoGetCount()
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("autoGetCount", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.autoGetCount();
        }

        public virtual string autoGetWord(short entrynum)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("autoGetWord", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.autoGetWord(entrynum);
        }

        /// <summary>
        /// Reads the replacement for the same entrynum whose word autoGetWord returns.
        /// </summary>
        public virtual string autoGetReplaceword(short entrynum)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("autoGetReplaceword", ActiveXInvokeKind.MethodInvoke);
            return this.ocx.autoGetReplaceword(entrynum);
        }

        #endregion

        #region Hosting

        /// <summary>
        /// Called by AxHost to hook up events. It must run after AttachInterfaces, because the
        /// cookie is built from ocx.
        /// </summary>
        protected override void CreateSink()
        {
            // The empty catch lets the control keep working for properties and methods when events
            // cannot be connected. In that case none of the four events ever fires.
            try
            {
                // Assigned before the cookie, so the field holds a sink even when the connection
                // attempt that follows throws.
                this.eventMulticaster = new AxDalvefeningEventMulticaster(this);
                // This throws if ocx is null or the control has no connection point for
                // _DDalvefeningEvents. When that happens, cookie stays null and DetachSink has to
                // cope with it.
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(BelsaLix._DDalvefeningEvents));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Called by AxHost to drop the event connection set up in CreateSink.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                // When CreateSink failed, cookie is null and this line throws
                // NullReferenceException. The catch below swallows it along with any failure from
                // the disconnect itself.
                this.cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Called by AxHost once the native object exists, and it is the only place ocx is
        /// assigned.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                // The cast throws InvalidCastException if the created object does not implement
                // _DDalvefening. The catch leaves ocx null, so every later member call throws
                // InvalidActiveXStateException.
                this.ocx = (BelsaLix._DDalvefening)this.GetOcx();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Internal, so code in this assembly can raise the event but users of the control cannot.
        /// </summary>
        internal void RaiseOnocxError(object sender, _DDalvefeningEvents_ocxErrorEvent e)
        {
            // With no subscribers the event field is null, and the call does nothing.
            if (this.ocxError != null)
            {
                // Passes the given sender through rather than substituting this wrapper, so
                // handlers see whatever the caller supplied.
                this.ocxError(sender, e);
            }
        }

        /// <summary>
        /// Same shape as RaiseOnocxError, but with plain EventArgs and therefore no payload.
        /// </summary>
        internal void RaiseOnbgSpellComplete(object sender, EventArgs e)
        {
            if (this.bgSpellComplete != null)
            {
                this.bgSpellComplete(sender, e);
            }
        }

        /// <summary>
        /// Does nothing when resuggestComplete has no handlers, and otherwise invokes them with the
        /// sender and args unchanged.
        /// </summary>
        internal void RaiseOnresuggestComplete(object sender, EventArgs e)
        {
            if (this.resuggestComplete != null)
            {
                this.resuggestComplete(sender, e);
            }
        }

        /// <summary>
        /// Raises debugMsg with the control-specific argument object exactly as received. Without
        /// subscribers it has no effect.
        /// </summary>
        internal void RaiseOndebugMsg(object sender, _DDalvefeningEvents_debugMsgEvent e)
        {
            if (this.debugMsg != null)
            {
                this.debugMsg(sender, e);
            }
        }

        #endregion
    }
}
