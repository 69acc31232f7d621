/*
 * Declares the COM dispatch interface through which the control raises its events, with one method
 * per event and dispatch IDs 1 to 6. The delegate types in the other file mirror these signatures.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyVersion("1.0.0.0")]
namespace TEXTCONTROLLib
{
	/// <summary>
	/// Unlike the method interface, this one lacks the FHidden flag, so it stays visible in the
	/// type library.
	/// </summary>
	[ComImport]
	[Guid("8033E9E7-B39C-4550-865B-C6BBDB411716")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface _DTextcontrolEvents
	{
		[PreserveSig]
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void stop();

		[PreserveSig]
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ocxError([MarshalAs(UnmanagedType.BStr)][In] string file, [In] int line, [MarshalAs(UnmanagedType.BStr)][In] string desc);

		[PreserveSig]
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void pageStatus([In] short pageType, [In] bool pageStatus);

		[PreserveSig]
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void htmlCantCope();

		[PreserveSig]
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void textHasChanged();

		[PreserveSig]
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void htmlComplete();
	}
}
