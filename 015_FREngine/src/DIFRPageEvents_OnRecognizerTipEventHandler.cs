/*
 * Delegate for a page's tip event: it receives the page, the tip as a BSTR string, and Cancel
 * passed back by reference.
 */
namespace FREngine
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DIFRPageEvents_OnRecognizerTipEventHandler([In, MarshalAs(UnmanagedType.Interface)] FRPage Sender, [In, MarshalAs(UnmanagedType.BStr)] string Tip, [In, Out] ref bool Cancel);
}
