using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PREDENGINELib
{
    /// <summary>
    /// The control's properties, each at the DispId that AxPredengine forwards it by.
    /// </summary>
    public partial interface _DPredengine
    {
        [DispId(1)]
        bool predAlpha { get; set; }
        [DispId(2)]
        int predWeightUser { get; set; }
        [DispId(3)]
        int predWeightTriplet { get; set; }
        [DispId(4)]
        int predWeightPair { get; set; }
        [DispId(5)]
        int predWeightSingle { get; set; }
        [DispId(6)]
        int predMinContext { get; set; }
        [DispId(7)]
        string phonFile { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(8)]
        int phonDepth { get; set; }
        [DispId(9)]
        bool phonEnable { get; set; }
        [DispId(10)]
        string userFile { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(11)]
        bool wasError { get; set; }
        [DispId(12)]
        string unlock { [return: MarshalAs(UnmanagedType.BStr)] get; [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(13)]
        int predMaxResults { get; set; }
        [DispId(14)]
        bool spellresult { get; set; }
        [DispId(15)]
        bool userLearnRepeatedWords { get; set; }
        [DispId(16)]
        bool srchUserOnly { get; set; }
        [DispId(17)]
        bool testprop { get; set; }
    }

    /// <summary>
    /// The same properties on the runtime-callable wrapper, and the control's events, which the
    /// runtime connects through _DPredengineEvents_EventProvider.
    /// </summary>
    public partial class PredengineClass
    {
        [DispId(1)]
        public virtual extern bool predAlpha { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(2)]
        public virtual extern int predWeightUser { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(3)]
        public virtual extern int predWeightTriplet { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(4)]
        public virtual extern int predWeightPair { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(5)]
        public virtual extern int predWeightSingle { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(6)]
        public virtual extern int predMinContext { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(7)]
        public virtual extern string phonFile { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(8)]
        public virtual extern int phonDepth { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(9)]
        public virtual extern bool phonEnable { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(10)]
        public virtual extern string userFile { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(11)]
        public virtual extern bool wasError { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(12)]
        public virtual extern string unlock { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(13)]
        public virtual extern int predMaxResults { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(14)]
        public virtual extern bool spellresult { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(15)]
        public virtual extern bool userLearnRepeatedWords { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(16)]
        public virtual extern bool srchUserOnly { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(17)]
        public virtual extern bool testprop { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        public virtual extern event _DPredengineEvents_progressEventHandler progress;
        public virtual extern event _DPredengineEvents_buildProgressEventHandler buildProgress;
        public virtual extern event _DPredengineEvents_spellcheckEventHandler spellcheck;
    }

    /// <summary>
    /// The coclass interface: new Predengine() creates a PredengineClass, with the dispatch interface's IID.
    /// </summary>
    [ComImport]
    [Guid("AA1E6C5A-40E0-4310-961D-F2AB8CF4CACA")]
    [CoClass(typeof(PredengineClass))]
    public interface Predengine : _DPredengine, _DPredengineEvents_Event
    {
    }

    /// <summary>
    /// The control's events as .NET events; adding a handler advises a sink on the control's
    /// connection point.
    /// </summary>
    [ComEventInterface(typeof(_DPredengineEvents), typeof(_DPredengineEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DPredengineEvents_Event
    {
        event _DPredengineEvents_progressEventHandler progress;
        event _DPredengineEvents_buildProgressEventHandler buildProgress;
        event _DPredengineEvents_spellcheckEventHandler spellcheck;
    }
}
