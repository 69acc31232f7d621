using System.Runtime.InteropServices;

namespace ExcelVB
{
    /// <summary>
    /// The component's Error event on the runtime-callable wrapper; the runtime connects it
    /// through __GetCellContent_EventProvider.
    /// </summary>
    public partial class GetCellContentClass
    {
        public virtual extern event __GetCellContent_ErrorEventHandler Error;
    }

    /// <summary>
    /// The coclass interface: new GetCellContent() creates a GetCellContentClass, with the default
    /// interface's IID.
    /// </summary>
    [ComImport]
    [Guid("7026BCDF-4982-4E4C-AC8A-5E07C0FEF55E")]
    [CoClass(typeof(GetCellContentClass))]
    public interface GetCellContent : _GetCellContent, __GetCellContent_Event
    {
    }

    /// <summary>
    /// The component's events as .NET events; adding a handler advises a sink on its connection
    /// point.
    /// </summary>
    [ComEventInterface(typeof(__GetCellContent), typeof(__GetCellContent_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface __GetCellContent_Event
    {
        event __GetCellContent_ErrorEventHandler Error;
    }
}
