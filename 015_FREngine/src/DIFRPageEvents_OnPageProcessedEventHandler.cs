/*
 * Two managed delegates for page events, hidden from COM. OnPageProcessed receives the page and
 * its processing stage; OnProgress receives the page, a percentage and a Cancel flag passed by
 * reference.
 */
namespace FREngine
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DIFRPageEvents_OnPageProcessedEventHandler([In, MarshalAs(UnmanagedType.Interface)] FRPage Sender, [In, ComAliasName("FREngine.PageProcessingStageEnum")] PageProcessingStageEnum Stage);
    [ComVisible(false)]
    public delegate void DIFRPageEvents_OnProgressEventHandler([In, MarshalAs(UnmanagedType.Interface)] FRPage Sender, [In] int Percentage, [In, Out] ref bool Cancel);
}
