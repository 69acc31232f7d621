/*
 * Delegate matching the analyzer's region callback. It receives the pass number and the Region as
 * an interface, and returns Cancel by reference.
 */
namespace FREngine
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DIDocumentAnalyzerEvents_OnRegionProcessedEventHandler([In] int RecognitionPassNumber, [In, MarshalAs(UnmanagedType.Interface)] Region Region, [In, Out] ref bool Cancel);
}
