/*
 * Receives the control's COM event callbacks and hands each one to the AxDalvefening wrapper that
 * owns it. Callback arguments are packed into event objects, and the wrapper is passed as the
 * sender, so handlers see the wrapper rather than this sink.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BelsaLix;

namespace AxBelsaLix {
  /// <summary>
  /// With no class interface, COM reaches this sink only through _DDalvefeningEvents.
  /// </summary>
  [ClassInterface(ClassInterfaceType.None)]
  public class AxDalvefeningEventMulticaster : BelsaLix._DDalvefeningEvents {

    /// <summary>
    /// Set once in the constructor; every callback forwards through it.
    /// </summary>
    private AxDalvefening parent;

    public AxDalvefeningEventMulticaster(AxDalvefening parent) {
      this.parent = parent;
    }

    public virtual void ocxError(int errorcode, string errordesc) {
      _DDalvefeningEvents_ocxErrorEvent e = new _DDalvefeningEvents_ocxErrorEvent(errorcode, errordesc);
      parent.RaiseOnocxError(parent, e);
    }

    public virtual void bgSpellComplete() {
      // These two events carry no data, so a plain EventArgs is passed.
      EventArgs e = new EventArgs();
      parent.RaiseOnbgSpellComplete(parent, e);
    }

    public virtual void resuggestComplete() {
      EventArgs e = new EventArgs();
      parent.RaiseOnresuggestComplete(parent, e);
    }

    public virtual void debugMsg(string msg) {
      _DDalvefeningEvents_debugMsgEvent e = new _DDalvefeningEvents_debugMsgEvent(msg);
      parent.RaiseOndebugMsg(parent, e);
    }
  }

  /// <summary>
  /// Handler signatures for the two events that carry data.
  /// </summary>
  public delegate void _DDalvefeningEvents_ocxErrorEventHandler (object sender, _DDalvefeningEvents_ocxErrorEvent e);
  public delegate void _DDalvefeningEvents_debugMsgEventHandler (object sender, _DDalvefeningEvents_debugMsgEvent e);
}
