/*
 * Carries the debug message text from the debugMsg callback to handlers.
 */
namespace AxBelsaLix {
  public class _DDalvefeningEvents_debugMsgEvent {

    public string msg;

    public _DDalvefeningEvents_debugMsgEvent(string msg) {
      this.msg = msg;
    }
  }
}
