/*
 * Declares two delegates for document progress and tip events, and the dispatch-only callback
 * interface for page events. Each callback takes its sender as the first parameter, so one handler
 * can serve several documents or pages.
 */
namespace FREngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DIFRDocumentEvents_OnProgressEventHandler([In, MarshalAs(UnmanagedType.Interface)] FRDocument Sender, [In] int Percentage, [In, Out] ref bool Cancel);
    [ComVisible(false)]
    public delegate void DIFRDocumentEvents_OnRecognizerTipEventHandler([In, MarshalAs(UnmanagedType.Interface)] FRDocument Sender, [In, MarshalAs(UnmanagedType.BStr)] string Tip, [In, Out] ref bool Cancel);
    /// <summary>
    /// Dispatch IDs 1 to 4 identify the callbacks the engine invokes on a sink. OnPageProcessed
    /// uses 4 here but 3 in DIFRDocumentEvents, so the IDs cannot be copied between the two
    /// interfaces.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("10001084-0000-1056-976E-008048D53AE3"), ComImport]
    public interface DIFRPageEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void OnProgress([In, MarshalAs(UnmanagedType.Interface)] FRPage Sender, [In] int Percentage, [In, Out] ref bool Cancel);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void OnRecognizerTip([In, MarshalAs(UnmanagedType.Interface)] FRPage Sender, [In, MarshalAs(UnmanagedType.BStr)] string Tip, [In, Out] ref bool Cancel);
        /// <summary>
        /// Unlike the other callbacks, Cancel is an out parameter here. A C# implementation must
        /// therefore assign it on every path before returning.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void OnRegionProcessed([In, MarshalAs(UnmanagedType.Interface)] FRPage Sender, [In] int RecognitionPassNumber, [In, MarshalAs(UnmanagedType.Interface)] Region Region, out bool Cancel);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void OnPageProcessed([In, MarshalAs(UnmanagedType.Interface)] FRPage Sender, [In, ComAliasName("FREngine.PageProcessingStageEnum")] PageProcessingStageEnum Stage);
    }
}
