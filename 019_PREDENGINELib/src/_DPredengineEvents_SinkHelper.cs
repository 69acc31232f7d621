/*
 * Receives event calls from the native component and passes each one to the matching managed
 * delegate, with its arguments unchanged. A delegate field left null turns that event into a no-op
 * rather than a NullReferenceException.
 */
namespace PREDENGINELib
{
#pragma warning disable 169
  using System.Runtime.InteropServices;

  [TypeLibType(TypeLibTypeFlags.FHidden)]
  [ClassInterface(ClassInterfaceType.None)]
  public sealed class _DPredengineEvents_SinkHelper : _DPredengineEvents
  {
    public _DPredengineEvents_progressEventHandler m_progressDelegate;

    public _DPredengineEvents_buildProgressEventHandler m_buildProgressDelegate;

    public _DPredengineEvents_spellcheckEventHandler m_spellcheckDelegate;

    public int m_dwCookie;

    public void progress(int a, [In] [MarshalAs(UnmanagedType.BStr)] string b, short c)
    {
      if (m_progressDelegate != null)
        m_progressDelegate(a, b, c);
    }

    public void buildProgress(int a, [In] [MarshalAs(UnmanagedType.BStr)] string b, int c)
    {
      if (m_buildProgressDelegate != null)
        m_buildProgressDelegate(a, b, c);
    }

    public void spellcheck([In] [MarshalAs(UnmanagedType.BStr)] string a)
    {
      if (m_spellcheckDelegate != null)
        m_spellcheckDelegate(a);
    }

    /// <summary>
    /// Handlers start unset and the cookie starts at zero, so no event reaches managed code until a
    /// delegate is assigned.
    /// </summary>
    internal _DPredengineEvents_SinkHelper()
    {
      m_dwCookie = 0;
      m_progressDelegate = null;
      m_buildProgressDelegate = null;
      m_spellcheckDelegate = null;
    }
  }
#pragma warning restore 169
}
