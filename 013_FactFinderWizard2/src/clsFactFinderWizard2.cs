using System.Runtime.InteropServices;

namespace FactFinderWizard2
{
	/// <summary>
	/// The wizard's events on the runtime-callable wrapper; the runtime connects them through
	/// __clsFactFinderWizard2_EventProvider.
	/// </summary>
	public partial class clsFactFinderWizard2Class
	{
		public virtual extern event __clsFactFinderWizard2_ShowMessageBoxEventHandler ShowMessageBox;
		public virtual extern event __clsFactFinderWizard2_AddNewEntryEventHandler AddNewEntry;
		public virtual extern event __clsFactFinderWizard2_ErrorEventHandler Error;
	}

	/// <summary>
	/// The coclass interface: new clsFactFinderWizard2() creates a clsFactFinderWizard2Class, with
	/// the default interface's IID.
	/// </summary>
	[ComImport]
	[Guid("5F1AB18E-6187-4272-818A-23972D513912")]
	[CoClass(typeof(clsFactFinderWizard2Class))]
	public interface clsFactFinderWizard2 : _clsFactFinderWizard2, __clsFactFinderWizard2_Event
	{
	}

	/// <summary>
	/// The wizard's events as .NET events; adding a handler advises a sink on its connection point.
	/// </summary>
	[ComEventInterface(typeof(__clsFactFinderWizard2), typeof(__clsFactFinderWizard2_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComVisible(false)]
	public interface __clsFactFinderWizard2_Event
	{
		event __clsFactFinderWizard2_ShowMessageBoxEventHandler ShowMessageBox;
		event __clsFactFinderWizard2_AddNewEntryEventHandler AddNewEntry;
		event __clsFactFinderWizard2_ErrorEventHandler Error;
	}
}
