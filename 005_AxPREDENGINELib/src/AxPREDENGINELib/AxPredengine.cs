/*
 * Hosts a COM ActiveX control on a Windows Forms surface through AxHost and passes calls and
 * events between it and .NET code. AxHost creates the COM object after construction.
 * AttachInterfaces then stores it in ocx as a typed interface, and CreateSink connects an event
 * sink to the control's connection point so that COM events come back through the three Raise
 * methods. Each property and method checks ocx first and throws InvalidActiveXStateException while
 * it is null, so calls work only once attachment has succeeded. After that check they forward to
 * the COM object with no caching, validation or conversion, and return its result as is.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AxPREDENGINELib
{
    /// <summary>
    /// Double-clicking the control in the Windows Forms designer wires up progress. The Clsid
    /// attribute names the COM class that AxHost creates, and it must match the CLSID string passed
    /// to the base constructor below, or the attribute and the created object disagree.
    /// </summary>
    [DefaultEvent("progress")]
    [DesignTimeVisible(true)]
    [AxHost.Clsid("{01ee0cbb-f392-4d9e-972e-19832faad19e}")]
    public class AxPredengine : AxHost
    {
        /// <summary>
        /// Typed interface of the hosted COM object, set only by AttachInterfaces. It stays null
        /// before that call, or if the cast there fails, and every member below tests it before
        /// doing anything else.
        /// </summary>
        private PREDENGINELib._DPredengine ocx;
        /// <summary>
        /// Event sink built in CreateSink with this instance and handed to the connection point.
        /// Keeping it in a field keeps the managed sink reachable for as long as the connection
        /// exists.
        /// </summary>
        private AxPredengineEventMulticaster eventMulticaster;
        /// <summary>
        /// Handle to the connection made in CreateSink, later passed to Disconnect in DetachSink.
        /// If CreateSink throws before the assignment, this stays null and the Disconnect call in
        /// DetachSink fails inside its try block.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// In this class only RaiseOnprogress raises this event, and it does so only when at least
        /// one handler is attached.
        /// </summary>
        public event _DPredengineEvents_progressEventHandler progress;
        /// <summary>
        /// Raised only from RaiseOnbuildProgress. The handler type and event-args type are declared
        /// in this namespace rather than in the COM interop assembly.
        /// </summary>
        public event _DPredengineEvents_buildProgressEventHandler buildProgress;
        /// <summary>
        /// Raised only from RaiseOnspellcheck, under the same no-subscriber rule as the other two
        /// events.
        /// </summary>
        public event _DPredengineEvents_spellcheckEventHandler spellcheck;

        /// <summary>
        /// AxHost takes the CLSID here as a string without braces. The COM object is not created
        /// during construction, so ocx is still null afterwards and any member called on a freshly
        /// constructed instance throws InvalidActiveXStateException.
        /// </summary>
        public AxPredengine() : base("01ee0cbb-f392-4d9e-972e-19832faad19e")
        {
            // Registers AboutBox as AxHost's about-box handler so the host can show it on request.
            // That path goes through the same null check, so it throws until the control is
            // attached.
            this.SetAboutBoxDelegate(new AxHost.AboutBoxDelegate(this.AboutBox));
        }

        /// <summary>
        /// Every property from here to testprop follows the same shape. Hidden keeps the designer
        /// from writing the value into generated initialisation code, so it is set only at run time
        /// once ocx exists. DispId records the dispatch ID of the matching COM member, and both
        /// accessors forward to ocx after the null check.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1)]
        public virtual bool predAlpha
        {
            get
            {
                if (this.ocx == null)
                {
                    // The exception carries the member name and PropertyGet or PropertySet, so its
                    // message tells a failed read apart from a failed write of the same property.
                    throw new AxHost.InvalidActiveXStateException("predAlpha", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Nothing is cached: each read is a fresh COM call, and any exception the COM
                // object raises reaches the caller unchanged because the wrapper has no catch
                // here.
                return this.ocx.predAlpha;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("predAlpha", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The write happens immediately, so a value set before the control is attached is
                // not queued for later; the setter throws instead.
                this.ocx.predAlpha = value;
            }
        }

        /// <summary>
        /// The wrapper applies no range check on this int. A value such as -5 is handed to the COM
        /// object exactly as given, and any rejection would show up as an exception from that call.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(2)]
        public virtual int predWeightUser
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("predWeightUser", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.predWeightUser;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("predWeightUser", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The value is not stored in this class. A later read goes back to ocx and returns
                // whatever the COM object then reports.
                this.ocx.predWeightUser = value;
            }
        }

        /// <summary>
        /// Same get/set forwarding as predWeightUser. These int properties sit side by side with
        /// consecutive DispIds 2 to 5, and the wrapper treats them identically.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(3)]
        public virtual int predWeightTriplet
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("predWeightTriplet", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.predWeightTriplet;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("predWeightTriplet", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.predWeightTriplet = value;
            }
        }

        /// <summary>
        /// Forwarded in both directions with no local state, so reading straight after a write
        /// makes a second COM call rather than echoing the written value.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(4)]
        public virtual int predWeightPair
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("predWeightPair", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.predWeightPair;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("predWeightPair", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.predWeightPair = value;
            }
        }

        /// <summary>
        /// Same pattern again; the only things that set it apart from its neighbours are the DispId
        /// and the name used in the exception.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(5)]
        public virtual int predWeightSingle
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("predWeightSingle", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.predWeightSingle;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("predWeightSingle", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.predWeightSingle = value;
            }
        }

        /// <summary>
        /// The int passes through untouched in both directions. Any relation to the other int
        /// properties is not enforced in this wrapper.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(6)]
        public virtual int predMinContext
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("predMinContext", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.predMinContext;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("predMinContext", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.predMinContext = value;
            }
        }

        /// <summary>
        /// String values are marshalled through COM on every access. The wrapper keeps no copy, so
        /// a read returns the COM object's current value, not a remembered one.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(7)]
        public virtual string phonFile
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("phonFile", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.phonFile;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("phonFile", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.phonFile = value;
            }
        }

        /// <summary>
        /// Int property forwarded like the others. The wrapper does not tie it to phonFile or
        /// phonEnable; each is set independently.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(8)]
        public virtual int phonDepth
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("phonDepth", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.phonDepth;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("phonDepth", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.phonDepth = value;
            }
        }

        /// <summary>
        /// Bool properties are forwarded as .NET bool, and the interop interface handles the
        /// conversion to and from the COM boolean type.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(9)]
        public virtual bool phonEnable
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("phonEnable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.phonEnable;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("phonEnable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.phonEnable = value;
            }
        }

        /// <summary>
        /// String property with the same forward-only behaviour as phonFile; the wrapper neither
        /// stores nor checks the path-like value.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(10)]
        public virtual string userFile
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("userFile", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.userFile;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("userFile", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.userFile = value;
            }
        }

        /// <summary>
        /// Both read and write are forwarded. The wrapper never resets this value between calls, so
        /// it changes only through a caller's set or through the COM object itself.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(11)]
        public virtual bool wasError
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("wasError", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.wasError;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("wasError", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.wasError = value;
            }
        }

        /// <summary>
        /// Forwarded in both directions like every other property; this class neither stores nor
        /// inspects the string.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(12)]
        public virtual string unlock
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("unlock", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.unlock;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("unlock", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.unlock = value;
            }
        }

        /// <summary>
        /// Int passed through unchecked. The wrapper does not use it to limit predCountResults or
        /// predGetResult; only the COM object can.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(13)]
        public virtual int predMaxResults
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("predMaxResults", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.predMaxResults;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("predMaxResults", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.predMaxResults = value;
            }
        }

        /// <summary>
        /// Settable as well as readable here; the wrapper treats it as an ordinary bool property
        /// and adds no link to the spellcheck event.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(14)]
        public virtual bool spellresult
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("spellresult", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.spellresult;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("spellresult", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.spellresult = value;
            }
        }

        /// <summary>
        /// Bool forwarded both ways with no local copy.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(15)]
        public virtual bool userLearnRepeatedWords
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("userLearnRepeatedWords", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.userLearnRepeatedWords;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("userLearnRepeatedWords", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.userLearnRepeatedWords = value;
            }
        }

        /// <summary>
        /// Another bool forwarded both ways; it has no effect inside this class on how the srch
        /// methods below are called.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(16)]
        public virtual bool srchUserOnly
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("srchUserOnly", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.srchUserOnly;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("srchUserOnly", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.srchUserOnly = value;
            }
        }

        /// <summary>
        /// Last property in the DispId 1 to 17 run, handled exactly like the rest.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(17)]
        public virtual bool testprop
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("testprop", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.testprop;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("testprop", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.testprop = value;
            }
        }

        /// <summary>
        /// This is the method the constructor registered as the about-box delegate. From here on
        /// the exceptions use MethodInvoke, which marks a failed method call rather than a property
        /// access.
        /// </summary>
        public virtual void AboutBox()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }

        /// <summary>
        /// Every method from here on follows the same pattern: null check, one COM call, result
        /// returned unchanged. The index n is not compared with fileGetCount, so an out-of-range
        /// value is passed to the COM object as is.
        /// </summary>
        public virtual string fileGetName(int n)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("fileGetName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string returnValue = this.ocx.fileGetName(n);
            return returnValue;
        }

        /// <summary>
        /// The bool comes straight from the COM call. A false result is returned, not thrown, so
        /// callers must check it themselves.
        /// </summary>
        public virtual bool userLearn(string triplet)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("userLearn", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.userLearn(triplet);
            return returnValue;
        }

        /// <summary>
        /// Returns the COM object's success flag unchanged. There is no retry or exception when it
        /// reports false.
        /// </summary>
        public virtual bool userSave()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("userSave", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.userSave();
            return returnValue;
        }

        /// <summary>
        /// Parameterless COM call whose bool result is returned as is; nothing in this class is
        /// cleared alongside it.
        /// </summary>
        public virtual bool userClearAll()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("userClearAll", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.userClearAll();
            return returnValue;
        }

        /// <summary>
        /// Takes the same kind of string argument as userLearn. Like it, the string is forwarded
        /// without trimming or validation.
        /// </summary>
        public virtual bool userRemove(string triplet)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("userRemove", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.userRemove(triplet);
            return returnValue;
        }

        /// <summary>
        /// Int index forwarded unchecked; the returned string may be whatever the COM object
        /// produces for that index.
        /// </summary>
        public virtual string userGetInfo(int n)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("userGetInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string returnValue = this.ocx.userGetInfo(n);
            return returnValue;
        }

        /// <summary>
        /// The pair (n, info) goes to the COM object together in one call, and the bool it returns
        /// is the only sign of success.
        /// </summary>
        public virtual bool userSetInfo(int n, string info)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("userSetInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.userSetInfo(n, info);
            return returnValue;
        }

        /// <summary>
        /// Both indices are short, so an int index has to be cast. For example, 40000 cast to short
        /// in an unchecked context becomes -25536 before it reaches the COM object.
        /// </summary>
        public virtual bool fileSetInfo(short filenum, short infonum, string infostring)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("fileSetInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.fileSetInfo(filenum, infonum, infostring);
            return returnValue;
        }

        /// <summary>
        /// Same short index pair as fileSetInfo. The two calls address the same (filenum, infonum)
        /// slots, but this class does not check that a value was set first.
        /// </summary>
        public virtual string fileGetInfo(short filenum, short infonum)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("fileGetInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string returnValue = this.ocx.fileGetInfo(filenum, infonum);
            return returnValue;
        }

        /// <summary>
        /// nResult is short here, while srchIsInDatabase takes an int nResult. A result index above
        /// 32767 therefore cannot be expressed in this call without wrapping.
        /// </summary>
        public virtual bool predisSource(short nResult, short nDatabase)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("predisSource", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.predisSource(nResult, nDatabase);
            return returnValue;
        }

        /// <summary>
        /// n is short, unlike most index parameters in this class, which take int. The string is
        /// forwarded unchanged.
        /// </summary>
        public virtual bool fileBuildSetInfo(short n, string info)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("fileBuildSetInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.fileBuildSetInfo(n, info);
            return returnValue;
        }

        /// <summary>
        /// Takes a file name and returns the COM object's verdict. The wrapper does not touch the
        /// file system itself.
        /// </summary>
        public virtual bool userIsValid(string filename)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("userIsValid", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.userIsValid(filename);
            return returnValue;
        }

        /// <summary>
        /// Same shape as userIsValid: the name is forwarded and the bool result returned unchanged.
        /// </summary>
        public virtual bool fileIsValid(string filename)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("fileIsValid", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.fileIsValid(filename);
            return returnValue;
        }

        /// <summary>
        /// Parameterless call; the bool result is the only outcome reported, and fileGetCount
        /// afterwards reflects whatever the COM object did.
        /// </summary>
        public virtual bool fileRemoveAll()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("fileRemoveAll", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.fileRemoveAll();
            return returnValue;
        }

        /// <summary>
        /// Returns nothing, so a failure can surface only as an exception from the COM call, which
        /// reaches the caller uncaught.
        /// </summary>
        public virtual void userDumpFile(string filename)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("userDumpFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.userDumpFile(filename);
        }

        /// <summary>
        /// Void like userDumpFile, with a short index in front of the file name; a large int index
        /// must be cast to short as in fileSetInfo.
        /// </summary>
        public virtual void fileDebugDump(short n, string filename)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("fileDebugDump", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.fileDebugDump(n, filename);
        }

        /// <summary>
        /// Parameterless bool query, unlike userIsValid, which takes an explicit file name.
        /// </summary>
        public virtual bool userFileValid()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("userFileValid", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.userFileValid();
            return returnValue;
        }

        /// <summary>
        /// Forwards a single file name and returns the COM object's success flag.
        /// </summary>
        public virtual bool fileBuildSetExclusionFile(string excludeFile)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("fileBuildSetExclusionFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.fileBuildSetExclusionFile(excludeFile);
            return returnValue;
        }

        /// <summary>
        /// The search string is forwarded unchanged. The bool result is returned, and this class
        /// stores no search results of its own.
        /// </summary>
        public virtual bool srchLookFor(string triplet)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("srchLookFor", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.srchLookFor(triplet);
            return returnValue;
        }

        /// <summary>
        /// The int index is not compared with srchCountResults before the call; out-of-range
        /// handling belongs entirely to the COM object.
        /// </summary>
        public virtual string srchGetResult(int n)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("srchGetResult", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string returnValue = this.ocx.srchGetResult(n);
            return returnValue;
        }

        /// <summary>
        /// nResult is int here but nDatabase is short, so only the second argument is limited to
        /// the range -32768 to 32767.
        /// </summary>
        public virtual bool srchIsInDatabase(int nResult, short nDatabase)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("srchIsInDatabase", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.srchIsInDatabase(nResult, nDatabase);
            return returnValue;
        }

        /// <summary>
        /// Int index forwarded with no bounds check, as in srchGetResult.
        /// </summary>
        public virtual bool srchIsUser(int nResult)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("srchIsUser", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.srchIsUser(nResult);
            return returnValue;
        }

        /// <summary>
        /// The count comes from the COM object on each call and is not cached, so it reflects the
        /// COM object's state at that moment.
        /// </summary>
        public virtual int srchCountResults()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("srchCountResults", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.srchCountResults();
            return returnValue;
        }

        /// <summary>
        /// Both file names pass through unchanged, in the order infile then outfile.
        /// </summary>
        public virtual bool fileBuildMakeExclusion(string infile, string outfile)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("fileBuildMakeExclusion", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.fileBuildMakeExclusion(infile, outfile);
            return returnValue;
        }

        /// <summary>
        /// Returns the int count the COM object reports, with no conversion.
        /// </summary>
        public virtual int fileGetTotalPhrases()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("fileGetTotalPhrases", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.fileGetTotalPhrases();
            return returnValue;
        }

        /// <summary>
        /// mapenable is a short, not a bool, which matches phonGetMapEnable's short return. The
        /// wrapper does no bool conversion either way, so callers pass and receive numbers.
        /// </summary>
        public virtual bool phonSetMapEnable(short mapnum, short mapenable)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("phonSetMapEnable", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.phonSetMapEnable(mapnum, mapenable);
            return returnValue;
        }

        /// <summary>
        /// Returns the short exactly as the COM object gives it, so the caller decides how to treat
        /// zero and non-zero values.
        /// </summary>
        public virtual short phonGetMapEnable(short mapnum)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("phonGetMapEnable", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            short returnValue = this.ocx.phonGetMapEnable(mapnum);
            return returnValue;
        }

        /// <summary>
        /// String forwarded unchanged; the bool result is returned without raising an exception on
        /// false.
        /// </summary>
        public virtual bool userFullSearch(string lookfor)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("userFullSearch", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.userFullSearch(lookfor);
            return returnValue;
        }

        /// <summary>
        /// Parameterless call. This class keeps no build state, so any sequence between
        /// fileBuildNew, fileBuildAdd and fileBuildAndSave exists only inside the COM object.
        /// </summary>
        public virtual bool fileBuildNew()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("fileBuildNew", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.fileBuildNew();
            return returnValue;
        }

        /// <summary>
        /// Each call forwards one string; nothing is batched or buffered on the .NET side.
        /// </summary>
        public virtual bool fileBuildAdd(string triplet)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("fileBuildAdd", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.fileBuildAdd(triplet);
            return returnValue;
        }

        /// <summary>
        /// probability is an int passed through unchecked, so any value, including a negative one,
        /// reaches the COM object.
        /// </summary>
        public virtual bool fileBuildNewProb(string triplet, int probability)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("fileBuildNewProb", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.fileBuildNewProb(triplet, probability);
            return returnValue;
        }

        /// <summary>
        /// The file name is forwarded and the bool result returned; this class writes no file
        /// itself.
        /// </summary>
        public virtual bool fileBuildAndSave(string filename)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("fileBuildAndSave", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.fileBuildAndSave(filename);
            return returnValue;
        }

        /// <summary>
        /// Void, parameterless call that is forwarded after the usual null check.
        /// </summary>
        public virtual void test()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("test", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.test();
        }

        /// <summary>
        /// Forwards the string and returns the COM object's bool. The results it may produce are
        /// read back only through the predGet methods, not stored here.
        /// </summary>
        public virtual bool predDo(string triplet)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("predDo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.predDo(triplet);
            return returnValue;
        }

        /// <summary>
        /// Each call asks the COM object afresh; the count is not kept between calls.
        /// </summary>
        public virtual int predCountResults()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("predCountResults", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.predCountResults();
            return returnValue;
        }

        /// <summary>
        /// int n goes to the COM object unchecked against predCountResults.
        /// </summary>
        public virtual string predGetResult(int n)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("predGetResult", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string returnValue = this.ocx.predGetResult(n);
            return returnValue;
        }

        /// <summary>
        /// Same index handling as predGetResult, but it returns the COM object's string for
        /// predGetFragment.
        /// </summary>
        public virtual string predGetFragment(int n)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("predGetFragment", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string returnValue = this.ocx.predGetFragment(n);
            return returnValue;
        }

        /// <summary>
        /// Returns an int for index n; the wrapper does no conversion or range check.
        /// </summary>
        public virtual int predGetContext(int n)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("predGetContext", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.predGetContext(n);
            return returnValue;
        }

        /// <summary>
        /// Returns the COM object's int directly. Any scale the value has is defined by the COM
        /// object, not here.
        /// </summary>
        public virtual int predGetProb(int n)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("predGetProb", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.predGetProb(n);
            return returnValue;
        }

        /// <summary>
        /// Bool query by int index, forwarded unchanged.
        /// </summary>
        public virtual bool predIsUserWord(int n)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("predIsUserWord", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.predIsUserWord(n);
            return returnValue;
        }

        /// <summary>
        /// Count read freshly from the COM object; phonAdd and the delete calls can change it
        /// between calls.
        /// </summary>
        public virtual int phonGetCount()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("phonGetCount", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.phonGetCount();
            return returnValue;
        }

        /// <summary>
        /// int index forwarded unchecked against phonGetCount.
        /// </summary>
        public virtual string phonGetMapping(int n)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("phonGetMapping", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string returnValue = this.ocx.phonGetMapping(n);
            return returnValue;
        }

        /// <summary>
        /// Index handling is the same as phonGetMapping. The two are separate COM calls, so a
        /// change between them could pair values from different states.
        /// </summary>
        public virtual string phonGetReplace(int n)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("phonGetReplace", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string returnValue = this.ocx.phonGetReplace(n);
            return returnValue;
        }

        /// <summary>
        /// Both strings are forwarded together in one call, and the bool result reports the COM
        /// object's outcome.
        /// </summary>
        public virtual bool phonAdd(string mapping, string replacement)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("phonAdd", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.phonAdd(mapping, replacement);
            return returnValue;
        }

        /// <summary>
        /// Deletes by the mapping string, whereas phonDeleteIndex deletes by position; both just
        /// forward their argument.
        /// </summary>
        public virtual bool phonDeleteMapping(string mapping)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("phonDeleteMapping", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.phonDeleteMapping(mapping);
            return returnValue;
        }

        /// <summary>
        /// The int index goes straight through. Indexes used after a successful delete come from
        /// whatever the COM object now holds, not from anything cached here.
        /// </summary>
        public virtual bool phonDeleteIndex(int n)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("phonDeleteIndex", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.phonDeleteIndex(n);
            return returnValue;
        }

        /// <summary>
        /// The file name is forwarded unchanged; fileGetCount afterwards reports the COM object's
        /// new count.
        /// </summary>
        public virtual bool fileAdd(string filename)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("fileAdd", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.fileAdd(filename);
            return returnValue;
        }

        /// <summary>
        /// Removes by int index, unlike fileSetInfo and fileGetInfo, which take short file numbers.
        /// </summary>
        public virtual bool fileRemoveByIdx(int n)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("fileRemoveByIdx", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.fileRemoveByIdx(n);
            return returnValue;
        }

        /// <summary>
        /// Name-based counterpart of fileRemoveByIdx; the string is forwarded unchanged.
        /// </summary>
        public virtual bool fileRemoveByName(string filename)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("fileRemoveByName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.fileRemoveByName(filename);
            return returnValue;
        }

        /// <summary>
        /// Each call returns the COM object's current count; nothing is cached in this class.
        /// </summary>
        public virtual int fileGetCount()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("fileGetCount", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.fileGetCount();
            return returnValue;
        }

        /// <summary>
        /// Builds the event sink and connects it to the COM object's connection point for
        /// _DPredengineEvents using the current ocx. If anything in the try throws, the exception
        /// is discarded: cookie may stay null, no events are connected, and progress, buildProgress
        /// and spellcheck never fire.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxPredengineEventMulticaster(this);
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(PREDENGINELib._DPredengineEvents));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Disconnect tears down the connection made in CreateSink. Any exception is discarded,
        /// including the one from a cookie left null by a failed CreateSink. The cookie field is
        /// not cleared afterwards.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                this.cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// GetOcx returns the underlying COM object, and the cast asks it for the typed interface.
        /// If the cast throws, the exception is discarded and ocx stays null, so every member above
        /// throws InvalidActiveXStateException instead of a cast error.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = (PREDENGINELib._DPredengine)this.GetOcx();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// No code in this class calls this method; it is internal so other code in the assembly
        /// can raise the event. With no subscribers it does nothing; otherwise handlers run on the
        /// calling thread with sender and e passed through untouched.
        /// </summary>
        internal void RaiseOnprogress(object sender, _DPredengineEvents_progressEvent e)
        {
            if (this.progress != null)
            {
                this.progress(sender, e);
            }
        }

        /// <summary>
        /// Same raising pattern as RaiseOnprogress, but for buildProgress, with its own event-args
        /// type.
        /// </summary>
        internal void RaiseOnbuildProgress(object sender, _DPredengineEvents_buildProgressEvent e)
        {
            if (this.buildProgress != null)
            {
                this.buildProgress(sender, e);
            }
        }

        /// <summary>
        /// Same raising pattern for spellcheck. Handler exceptions are not caught here and
        /// propagate to whoever called this method.
        /// </summary>
        internal void RaiseOnspellcheck(object sender, _DPredengineEvents_spellcheckEvent e)
        {
            if (this.spellcheck != null)
            {
                this.spellcheck(sender, e);
            }
        }
    }
}
