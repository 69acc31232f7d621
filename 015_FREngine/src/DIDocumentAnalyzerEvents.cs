/*
 * Declares the dispatch-only event interface that the document analyzer calls back into, plus the
 * .NET delegate for its progress event. Every Cancel is passed by reference in both directions, so
 * a value a handler writes to it is marshaled back to the caller.
 */
namespace FREngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("1000103F-0000-1056-976E-008048D53AE3"), ComImport]
    public interface DIDocumentAnalyzerEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void OnProgress([In] int Percentage, [In, Out] ref bool Cancel);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void OnRecognizerTip([In][MarshalAs(UnmanagedType.BStr)] string Tip, [In, Out] ref bool Cancel);
        /// <summary>
        /// RecognitionPassNumber and the Region interface arrive together, so a handler can tell
        /// which pass produced the region it receives.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void OnRegionProcessed([In] int RecognitionPassNumber, [In][MarshalAs(UnmanagedType.Interface)] Region Region, [In, Out] ref bool Cancel);
    }
    [ComVisible(false)]
    public delegate void DIDocumentAnalyzerEvents_OnProgressEventHandler([In] int Percentage, [In, Out] ref bool Cancel);
}
