namespace TalbeDex
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The calculators' events on the runtime-callable wrapper; the runtime connects them through
    /// __clsCalculators2_EventProvider.
    /// </summary>
    public partial class clsCalculators2Class
    {
        public virtual extern event __clsCalculators2_SpeakTextEventHandler SpeakText;
        public virtual extern event __clsCalculators2_ReplaceTextEventHandler ReplaceText;
        public virtual extern event __clsCalculators2_ErrorEventHandler Error;
        public virtual extern event __clsCalculators2_SaveSettingsEventHandler SaveSettings;
    }

    /// <summary>
    /// The coclass interface: new clsCalculators2() creates a clsCalculators2Class, with the
    /// default interface's IID.
    /// </summary>
    [ComImport]
    [Guid("8FC3238E-84C3-4C08-8036-04A032CDF9E3")]
    [CoClass(typeof(clsCalculators2Class))]
    public interface clsCalculators2 : _clsCalculators2, __clsCalculators2_Event
    {
    }

    /// <summary>
    /// Source (outgoing) interface, the one whose IID __clsCalculators2_EventProvider asks the
    /// component for. The calculators call these on each advised sink: the text to speak, the
    /// text to put in place of the selection, an error description, and a request to save their
    /// settings.
    /// </summary>
    [ComImport]
    [Guid("E6B412BC-9966-4C74-898C-DE1CEB67D203")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface __clsCalculators2
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        void SpeakText([In, Out, MarshalAs(UnmanagedType.BStr)] ref string text);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        void ReplaceText([In, Out, MarshalAs(UnmanagedType.BStr)] ref string text);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        void Error([In, Out, MarshalAs(UnmanagedType.BStr)] ref string text);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        void SaveSettings();
    }

    /// <summary>
    /// The calculators' events as .NET events; adding a handler advises a sink on the component's
    /// connection point.
    /// </summary>
    [ComEventInterface(typeof(__clsCalculators2), typeof(__clsCalculators2_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface __clsCalculators2_Event
    {
        event __clsCalculators2_SpeakTextEventHandler SpeakText;
        event __clsCalculators2_ReplaceTextEventHandler ReplaceText;
        event __clsCalculators2_ErrorEventHandler Error;
        event __clsCalculators2_SaveSettingsEventHandler SaveSettings;
    }

    [ComVisible(false)]
    public delegate void __clsCalculators2_SpeakTextEventHandler([In, Out, MarshalAs(UnmanagedType.BStr)] ref string text);
    [ComVisible(false)]
    public delegate void __clsCalculators2_ReplaceTextEventHandler([In, Out, MarshalAs(UnmanagedType.BStr)] ref string text);
    [ComVisible(false)]
    public delegate void __clsCalculators2_ErrorEventHandler([In, Out, MarshalAs(UnmanagedType.BStr)] ref string text);
    [ComVisible(false)]
    public delegate void __clsCalculators2_SaveSettingsEventHandler();

    /// <summary>
    /// One sink per added handler: the event provider sets the one delegate it was added for,
    /// and the others stay null, so their calls are dropped.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __clsCalculators2_SinkHelper : __clsCalculators2
    {
        public __clsCalculators2_SpeakTextEventHandler m_SpeakTextDelegate;
        public __clsCalculators2_ReplaceTextEventHandler m_ReplaceTextDelegate;
        public __clsCalculators2_ErrorEventHandler m_ErrorDelegate;
        public __clsCalculators2_SaveSettingsEventHandler m_SaveSettingsDelegate;
        public int m_dwCookie;

        public void SpeakText(ref string text)
        {
            if (m_SpeakTextDelegate != null)
                m_SpeakTextDelegate(ref text);
        }

        public void ReplaceText(ref string text)
        {
            if (m_ReplaceTextDelegate != null)
                m_ReplaceTextDelegate(ref text);
        }

        public void Error(ref string text)
        {
            if (m_ErrorDelegate != null)
                m_ErrorDelegate(ref text);
        }

        public void SaveSettings()
        {
            if (m_SaveSettingsDelegate != null)
                m_SaveSettingsDelegate();
        }

        internal __clsCalculators2_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }
}
