/*
 * Dispatch-only callback interface for export progress. ReportPercentage is marked PreserveSig, so
 * its signature is used exactly as declared. A value written to ShouldTerminate is marshaled back
 * to the engine.
 */
namespace FREngine
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("10001041-0000-1056-976E-008048D53AE3"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComImport]
    public interface DIExporterEvents
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        void ReportPercentage([In] int Percentage, [In, Out] ref bool ShouldTerminate);
    }
}
