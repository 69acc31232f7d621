/*
 * Declares the managed view of a COM component that reads and writes cell text by row and column,
 * and raises an Error event that carries a string. Calls on GetCellContentClass go through its
 * extern getCellText and setCellText members, which the runtime dispatches to the COM object.
 * Error callbacks arrive at __GetCellContent_SinkHelper, which passes the text on to
 * m_ErrorDelegate when one is set.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ExcelVB
{

[ClassInterface(ClassInterfaceType.None)]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public sealed class __GetCellContent_SinkHelper : __GetCellContent
    {

    /// <summary>
    /// While this is null, Error returns without doing anything; the handler gets the text by
    /// reference, so any change it makes reaches the caller.
    /// </summary>
    public __GetCellContent_ErrorEventHandler m_ErrorDelegate;
    public int m_dwCookie;
    public void Error(ref string text)
    {
      if (this.m_ErrorDelegate != null)
        this.m_ErrorDelegate(ref text);
    }

    internal __GetCellContent_SinkHelper()
    {
      this.m_dwCookie = 0;
      this.m_ErrorDelegate = null;
    }

  }

[ComImport]
[ClassInterface(ClassInterfaceType.None)]
[ComSourceInterfaces("ExcelVB.__GetCellContent\x0\0")]
[TypeLibType(TypeLibTypeFlags.FCanCreate)]
[Guid("DC0D6284-DAE1-4C3F-A2E5-AD7FE77A2DFB")]
public partial class GetCellContentClass :
      _GetCellContent,
      GetCellContent,
      __GetCellContent_Event
    {

    /// <summary>
    /// This DispId matches _GetCellContent.getCellText, so calls through either view reach the same
    /// member; row and col go by reference and may come back changed.
    /// </summary>
    [DispId(1610809344)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string getCellText([In, Out] ref int row, [In, Out] ref int col);

    [DispId(1610809345)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void setCellText(
      [In, Out] ref int row,
      [In, Out] ref int col,
      [In, Out, MarshalAs(UnmanagedType.BStr)] ref string newValue);
    }

[ComImport]
[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[Guid("7026BCDF-4982-4E4C-AC8A-5E07C0FEF55E")]
public interface _GetCellContent
    {
    [DispId(1610809344)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string getCellText([In, Out] ref int row, [In, Out] ref int col);

    [DispId(1610809345)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void setCellText(
      [In, Out] ref int row,
      [In, Out] ref int col,
      [In, Out, MarshalAs(UnmanagedType.BStr)] ref string newValue);
}

[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("851BDF09-CEBA-42F1-8126-01DAB23D2561")]
[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
public interface __GetCellContent
    {
    /// <summary>
    /// PreserveSig keeps this signature as written, so a failure HRESULT is not turned into an
    /// exception.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
    [DispId(1)]
    void Error([In, Out, MarshalAs(UnmanagedType.BStr)] ref string text);
}

[ComVisible(false)]
public delegate void __GetCellContent_ErrorEventHandler([In, Out, MarshalAs(UnmanagedType.BStr)] ref string text);
}
