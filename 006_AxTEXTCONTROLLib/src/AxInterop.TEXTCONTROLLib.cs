/*
 * Turns the COM control's event callbacks into .NET events. Each callback of the multicaster wraps
 * its arguments in an event-arguments object and passes it to the matching Raise method on the
 * parent control, with the parent as sender. Argument-less callbacks use a plain EventArgs, while
 * ocxError and pageStatus use the two small argument classes here. The two delegates give handlers
 * typed signatures for those arguments.
 */
namespace AxTEXTCONTROLLib
{
  
  /// <summary>
  /// Copies the ocxError callback's file, line and description into public fields without checking
  /// them.
  /// </summary>
  public class _DTextcontrolEvents_ocxErrorEvent
  {
    public string file;
    public int line;
    public string desc;
    
    
    public _DTextcontrolEvents_ocxErrorEvent(string @file, int line, string desc)
    {
      this.file = @file;
      this.line = line;
      this.desc = desc;

    }
  }

  public class _DTextcontrolEvents_pageStatusEvent
  {
    public short pageType;
    public bool pageStatus;
    
    
    public _DTextcontrolEvents_pageStatusEvent(short pageType, bool pageStatus)
    {
      this.pageType = pageType;
      this.pageStatus = pageStatus;

    }
  }

  // ClassInterfaceType.None exposes no generated class interface to COM, only the implemented
  // event interface.
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
  #pragma warning disable 0108
  public class AxTextcontrolEventMulticaster : TEXTCONTROLLib._DTextcontrolEvents
  {
    
    
    /// <summary>
    /// Set once by the constructor and used by every callback, so it must be non-null before COM
    /// fires any event.
    /// </summary>
    AxTextcontrol parent;
    
    public AxTextcontrolEventMulticaster(AxTextcontrol parent)
    {
      this.parent = parent;
    }
    
    public virtual void stop()
    {
      System.EventArgs e = new System.EventArgs();
      parent.RaiseOnstopEvent(parent, e);
    }
    
    public virtual void ocxError(string file, int line, string desc)
    {
      _DTextcontrolEvents_ocxErrorEvent e = new _DTextcontrolEvents_ocxErrorEvent(file, line, desc);
      parent.RaiseOnocxError(parent, e);
    }
    
    /// <summary>
    /// For example, pageStatus(2, true) raises RaiseOnpageStatus with pageType 2 and pageStatus
    /// true.
    /// </summary>
    public virtual void pageStatus(short pageType, bool pageStatus)
    {
      _DTextcontrolEvents_pageStatusEvent e = new _DTextcontrolEvents_pageStatusEvent(pageType, pageStatus);
      parent.RaiseOnpageStatus(parent, e);
    }
    
    public virtual void htmlCantCope()
    {
      System.EventArgs e = new System.EventArgs();
      parent.RaiseOnhtmlCantCope(parent, e);
    }
    
    public virtual void textHasChanged()
    {
      System.EventArgs e = new System.EventArgs();
      parent.RaiseOntextHasChanged(parent, e);
    }
    
    public virtual void htmlComplete()
    {
      System.EventArgs e = new System.EventArgs();
      parent.RaiseOnhtmlComplete(parent, e);
    }
  }
  #pragma warning restore 0108
  
  
  #pragma warning disable 0067
  /// <summary>
  /// Handler signature matching the argument type passed to RaiseOnocxError.
  /// </summary>
  public delegate void _DTextcontrolEvents_ocxErrorEventHandler(object sender, _DTextcontrolEvents_ocxErrorEvent e);
  #pragma warning restore 0067
  
  #pragma warning disable 0067
  public delegate void _DTextcontrolEvents_pageStatusEventHandler(object sender, _DTextcontrolEvents_pageStatusEvent e);
  #pragma warning restore 0067
  
  
}
