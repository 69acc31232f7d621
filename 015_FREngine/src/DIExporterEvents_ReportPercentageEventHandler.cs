/*
 * Managed delegate mirroring ReportPercentage, hidden from COM, with ShouldTerminate passed by
 * reference.
 */
namespace FREngine
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void DIExporterEvents_ReportPercentageEventHandler([In] int Percentage, [In, Out] ref bool ShouldTerminate);
}
