using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace BelsaLix
{
    /// <summary>
    /// The control's properties, each at the DispId that AxDalvefening forwards it by.
    /// </summary>
    public partial interface _DDalvefening
    {
        [DispId(1)]
        string customDicFile { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(2)]
        string adminCustomDicFile { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(3)]
        string autoCorrectFile { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(4)]
        bool doAnagrams { get; set; }
        [DispId(5)]
        bool doAutoCorrect { get; set; }
        [DispId(6)]
        bool doExtraLetter { get; set; }
        [DispId(7)]
        bool doJoinedWords { get; set; }
        [DispId(8)]
        bool doMapping { get; set; }
        [DispId(9)]
        bool doMissing { get; set; }
        [DispId(10)]
        bool doOneWrong { get; set; }
        [DispId(11)]
        bool doSoundex { get; set; }
        [DispId(12)]
        bool ignoreAllCaps { get; set; }
        [DispId(13)]
        bool ignoreCappedWords { get; set; }
        [DispId(14)]
        bool ignoreDomainNames { get; set; }
        [DispId(15)]
        bool ignoreMixedCase { get; set; }
        [DispId(16)]
        bool ignoreMixedDigits { get; set; }
        [DispId(17)]
        bool ignoreNonAlpha { get; set; }
        [DispId(18)]
        string mapFile { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(19)]
        bool tightSoundex { get; set; }
        [DispId(20)]
        int timeOut { get; set; }
        [DispId(21)]
        int vocabMask { get; set; }
        [DispId(22)]
        short wordLenDiff { get; set; }
        [DispId(23)]
        string overlapDicFile { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(24)]
        bool doMsWord { get; set; }
        [DispId(25)]
        string dicFile { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(26)]
        string cacheFile { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(27)]
        bool ignoreDecimals { get; set; }
        [DispId(28)]
        bool doHyphenation { get; set; }
    }

    /// <summary>
    /// The same properties on the runtime-callable wrapper, and the control's events, which the
    /// runtime connects through _DDalvefeningEvents_EventProvider.
    /// </summary>
    public partial class DalvefeningClass
    {
        [DispId(1)]
        public virtual extern string customDicFile { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(2)]
        public virtual extern string adminCustomDicFile { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(3)]
        public virtual extern string autoCorrectFile { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(4)]
        public virtual extern bool doAnagrams { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(5)]
        public virtual extern bool doAutoCorrect { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(6)]
        public virtual extern bool doExtraLetter { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(7)]
        public virtual extern bool doJoinedWords { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(8)]
        public virtual extern bool doMapping { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(9)]
        public virtual extern bool doMissing { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(10)]
        public virtual extern bool doOneWrong { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(11)]
        public virtual extern bool doSoundex { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(12)]
        public virtual extern bool ignoreAllCaps { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(13)]
        public virtual extern bool ignoreCappedWords { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(14)]
        public virtual extern bool ignoreDomainNames { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(15)]
        public virtual extern bool ignoreMixedCase { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(16)]
        public virtual extern bool ignoreMixedDigits { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(17)]
        public virtual extern bool ignoreNonAlpha { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(18)]
        public virtual extern string mapFile { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(19)]
        public virtual extern bool tightSoundex { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(20)]
        public virtual extern int timeOut { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(21)]
        public virtual extern int vocabMask { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(22)]
        public virtual extern short wordLenDiff { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(23)]
        public virtual extern string overlapDicFile { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(24)]
        public virtual extern bool doMsWord { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(25)]
        public virtual extern string dicFile { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(26)]
        public virtual extern string cacheFile { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(27)]
        public virtual extern bool ignoreDecimals { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(28)]
        public virtual extern bool doHyphenation { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        public virtual extern event _DDalvefeningEvents_ocxErrorEventHandler ocxError;
        public virtual extern event _DDalvefeningEvents_bgSpellCompleteEventHandler bgSpellComplete;
        public virtual extern event _DDalvefeningEvents_resuggestCompleteEventHandler resuggestComplete;
        public virtual extern event _DDalvefeningEvents_debugMsgEventHandler debugMsg;
    }

    /// <summary>
    /// The coclass interface: new Dalvefening() creates a DalvefeningClass, with the dispatch interface's IID.
    /// </summary>
    [ComImport]
    [Guid("738A8173-C818-457E-B9D7-2A1EA76D89D6")]
    [CoClass(typeof(DalvefeningClass))]
    public interface Dalvefening : _DDalvefening, _DDalvefeningEvents_Event
    {
    }

    /// <summary>
    /// The control's events as .NET events; adding a handler advises a sink on the control's
    /// connection point.
    /// </summary>
    [ComEventInterface(typeof(_DDalvefeningEvents), typeof(_DDalvefeningEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DDalvefeningEvents_Event
    {
        event _DDalvefeningEvents_ocxErrorEventHandler ocxError;
        event _DDalvefeningEvents_bgSpellCompleteEventHandler bgSpellComplete;
        event _DDalvefeningEvents_resuggestCompleteEventHandler resuggestComplete;
        event _DDalvefeningEvents_debugMsgEventHandler debugMsg;
    }
}
