/*
 * Delegate for a page's region event. Cancel is out, not ref, so every handler must assign it
 * before returning.
 */
namespace FREngine
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DIFRPageEvents_OnRegionProcessedEventHandler([In, MarshalAs(UnmanagedType.Interface)] FRPage Sender, [In] int RecognitionPassNumber, [In, MarshalAs(UnmanagedType.Interface)] Region Region, out bool Cancel);
}
