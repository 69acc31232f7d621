/*
 * Wraps a COM component so .NET code can create it, call its wizard methods and receive its
 * events. Calls go out through the _clsFactFinderWizard2 dual interface, which
 * clsFactFinderWizard2Class implements with extern members that the runtime forwards to the COM
 * object. Events come back through the __clsFactFinderWizard2 dispatch interface.
 * __clsFactFinderWizard2_SinkHelper implements that interface by invoking whichever delegate field
 * is set. The delegate types at the end fix the signatures those fields hold, including ref
 * strings that let a handler change the text passed in.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
// 
// This file contains wrappers for the ActiveX or
// COM objects used by FactFinderWizard2
// 
namespace FactFinderWizard2
{
	/// <summary>
	/// event sink helper class for __clsFactFinderWizard2
	///</summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class __clsFactFinderWizard2_SinkHelper : __clsFactFinderWizard2
	{
		/// <summary>
		/// Each of the three delegate fields starts null, and while a field stays null the matching
		/// event from the component is silently dropped.
		/// </summary>
		public __clsFactFinderWizard2_ShowMessageBoxEventHandler m_ShowMessageBoxDelegate;
		public __clsFactFinderWizard2_AddNewEntryEventHandler m_AddNewEntryDelegate;
		public __clsFactFinderWizard2_ErrorEventHandler m_ErrorDelegate;
		/// <summary>
		/// Set to 0 in the constructor and not changed by any code shown here.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// text is passed on by reference, so a handler that assigns a new string changes the value
		/// this method hands back through its own ref parameter.
		/// </summary>
		public void ShowMessageBox(
		    ref string text)
		{
			if( m_ShowMessageBoxDelegate != null ) 
              m_ShowMessageBoxDelegate(ref text);
		}

		/// <summary>
		/// Carries no data; the handler learns only that the event fired.
		/// </summary>
		public void AddNewEntry()
		{
			if( m_AddNewEntryDelegate != null ) 
              m_AddNewEntryDelegate();
		}

		public void Error(
		    ref string text)
		{
			if( m_ErrorDelegate != null ) 
              m_ErrorDelegate(ref text);
		}

		/// <summary>
		/// Internal, so only code in this assembly can create a sink. The assignments restate the
		/// defaults the fields would get anyway.
		/// </summary>
		internal __clsFactFinderWizard2_SinkHelper()
		{
			m_dwCookie = 0;
			m_ShowMessageBoxDelegate = null;
			m_AddNewEntryDelegate = null;
			m_ErrorDelegate = null;
		}
	}
	/// <summary>
	/// clsFactFinderWizard2 event source interface
	///</summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("F512081A-F7A2-468B-8F59-AB6148B6CF3D")]
	public interface __clsFactFinderWizard2
	{
		/// <summary>
		/// The component calls these events over IDispatch using DispIds 1 to 3, so those values
		/// must not be renumbered. PreserveSig keeps each signature exactly as declared.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(1)]
		void ShowMessageBox(
			[In, Out, MarshalAs(UnmanagedType.BStr)] ref string text);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(2)]
		void AddNewEntry();

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[DispId(3)]
		void Error(
			[In, Out, MarshalAs(UnmanagedType.BStr)] ref string text);
	}


}

namespace FactFinderWizard2
{
	/// <summary>
	/// Dual interface, so members can be reached through the vtable or by DispId. Member order and
	/// DispIds must therefore stay as they are and match the class below.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	[Guid("5F1AB18E-6187-4272-818A-23972D513912")]
	public interface _clsFactFinderWizard2
	{
		/// <summary>
		/// DispIds rise by one from here through ShowWizard, but Dispose's value is not the next in
		/// sequence. Each value must be copied as it stands, not recomputed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809344)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string getType();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809345)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string getMenuText();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809346)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string getUrlPre();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809347)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string getUrlMiddle();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809348)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string getUrlPost();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809349)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string getSpaceChar();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809350)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string getPlusChar();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809351)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string getQuoteChar();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809352)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string getTemplate();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809353)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string getAdminFolder();
		/// <summary>
		/// path is in/out, so the component may write a changed value back into the caller's
		/// variable.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809354)]
		void setAdminFolder([In, Out, MarshalAs(UnmanagedType.BStr)] ref string path);
		/// <summary>
		/// UnmanagedType.Struct marshals the result as a VARIANT, so the runtime type of the
		/// returned object depends on what the component stores in it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809355)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object getSelectedheading();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809356)]
		void setIconSetPath(
						[In][Out][MarshalAs(UnmanagedType.BStr)] ref string IconSetPath);
		/// <summary>
		/// All three arguments are ref BSTRs, so callers must pass assignable variables, and any of
		/// them may come back changed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809357)]
		void AddTopLevelImage(
						[In][Out][MarshalAs(UnmanagedType.BStr)] ref string path,
						[In][Out][MarshalAs(UnmanagedType.BStr)] ref string Position,
						[In][Out][MarshalAs(UnmanagedType.BStr)] ref string Key);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809358)]
		void Initialise();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809359)]
		void ShowWizard();
		/// <summary>
		/// An ordinary COM method of the component. Neither this interface nor the class derives
		/// from IDisposable here, so a using block will not call it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809363)]
		void Dispose();
	}

	[ComImport]
	[Guid("6BE86DBF-DB16-45C9-B4DC-612EF2F2FF92")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("FactFinderWizard2.__clsFactFinderWizard2\0\0")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public partial class clsFactFinderWizard2Class : _clsFactFinderWizard2, clsFactFinderWizard2, __clsFactFinderWizard2_Event
	{
		/// <summary>
		/// extern with InternalCall has no C# body; each call goes to the COM object created from
		/// the class's Guid. ComSourceInterfaces names __clsFactFinderWizard2 as the event
		/// interface, and its string ends with the double null that terminates that list.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809344)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string getType();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809345)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string getMenuText();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809346)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string getUrlPre();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809347)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string getUrlMiddle();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809348)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string getUrlPost();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809349)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string getSpaceChar();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809350)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string getPlusChar();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809351)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string getQuoteChar();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809352)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string getTemplate();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809353)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string getAdminFolder();
		/// <summary>
		/// The marshaling attributes and DispId here must stay identical to the interface
		/// declaration, or calls through the class and through the interface will behave
		/// differently.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809354)]
		public virtual extern void setAdminFolder([In, Out, MarshalAs(UnmanagedType.BStr)] ref string path);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809355)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object getSelectedheading();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809356)]
		public virtual extern void setIconSetPath(
						[In][Out][MarshalAs(UnmanagedType.BStr)] ref string IconSetPath);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809357)]
		public virtual extern void AddTopLevelImage(
						[In][Out][MarshalAs(UnmanagedType.BStr)] ref string path,
						[In][Out][MarshalAs(UnmanagedType.BStr)] ref string Position,
						[In][Out][MarshalAs(UnmanagedType.BStr)] ref string Key);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809358)]
		public virtual extern void Initialise();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809359)]
		public virtual extern void ShowWizard();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809363)]
		public virtual extern void Dispose();
	}
}

namespace FactFinderWizard2
{
	/// <summary>
	/// delegate declarations for __clsFactFinderWizard2
	///</summary>
	[ComVisible(false)]
	public delegate void __clsFactFinderWizard2_ShowMessageBoxEventHandler( 
		[In, Out, MarshalAs(UnmanagedType.BStr)] ref string text);
	/// <summary>
	/// ComVisible(false) keeps these delegate types out of what is exposed to COM. They are only
	/// used on the .NET side, through the sink helper's fields.
	/// </summary>
	[ComVisible(false)]
	public delegate void __clsFactFinderWizard2_AddNewEntryEventHandler();
	[ComVisible(false)]
	public delegate void __clsFactFinderWizard2_ErrorEventHandler( 
		[In, Out, MarshalAs(UnmanagedType.BStr)] ref string text);

}
