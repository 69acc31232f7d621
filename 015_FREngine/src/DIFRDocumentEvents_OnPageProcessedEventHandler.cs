/*
 * Declares the dispatch-only interface the engine calls for document-level events, and the managed
 * delegate for its page-processed event. Here OnPageProcessed carries an Index as well as the
 * document sender. In DIFRPageEvents, by contrast, the sender is the page itself.
 */
namespace FREngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("10001089-0000-1056-976E-008048D53AE3"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface DIFRDocumentEvents
    {
        /// <summary>
        /// OnPageProcessed gets dispatch ID 3 although it is declared first. Calls arrive by ID, so
        /// the order of declaration does not matter, but the IDs themselves must stay as they are.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void OnPageProcessed([In, MarshalAs(UnmanagedType.Interface)] FRDocument Sender, [In] int Index, [In, ComAliasName("FREngine.PageProcessingStageEnum")] PageProcessingStageEnum Stage);
        /// <summary>
        /// OnProgress is the only method in this interface marked PreserveSig.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnProgress([In, MarshalAs(UnmanagedType.Interface)] FRDocument Sender, [In] int Percentage, [In, Out] ref bool Cancel);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void OnRecognizerTip([In, MarshalAs(UnmanagedType.Interface)] FRDocument Sender, [In, MarshalAs(UnmanagedType.BStr)] string Tip, [In, Out] ref bool Cancel);
    }
    [ComVisible(false)]
    public delegate void DIFRDocumentEvents_OnPageProcessedEventHandler([In, MarshalAs(UnmanagedType.Interface)] FRDocument Sender, [In] int Index, [In, ComAliasName("FREngine.PageProcessingStageEnum")] PageProcessingStageEnum Stage);
}
