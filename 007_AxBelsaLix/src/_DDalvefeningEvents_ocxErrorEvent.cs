/*
 * Carries the error code and description from the ocxError callback to handlers, as public fields.
 */
namespace AxBelsaLix {
  public class _DDalvefeningEvents_ocxErrorEvent {

    public int errorcode;
    public string errordesc;

    public _DDalvefeningEvents_ocxErrorEvent(int errorcode, string errordesc) {
      this.errorcode = errorcode;
      this.errordesc = errordesc;
    }
  }
}
