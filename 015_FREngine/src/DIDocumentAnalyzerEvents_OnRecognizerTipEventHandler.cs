/*
 * Delegate for the analyzer's tip callback: Tip arrives as a BSTR string, and Cancel goes back to
 * the caller by reference.
 */
namespace FREngine
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DIDocumentAnalyzerEvents_OnRecognizerTipEventHandler([In, MarshalAs(UnmanagedType.BStr)] string Tip, [In, Out] ref bool Cancel);
}
