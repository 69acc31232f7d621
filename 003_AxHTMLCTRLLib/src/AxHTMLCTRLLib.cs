/*
 * Turns callbacks from the control's COM event interface into .NET events on an AxHtmlctrl. Each
 * callback on the multicaster wraps its arguments in a small event object and hands it to the
 * matching Raise method on the parent control, with that control as the sender.
 */
namespace AxHTMLCTRLLib 
{
public class _DHtmlctrlEvents_generalMessageEvent
{
public string @message;
public _DHtmlctrlEvents_generalMessageEvent(System.String message)
{
this.message = message;
}
}
public class _DHtmlctrlEvents_statusChangeEvent
{
public int code;
public _DHtmlctrlEvents_statusChangeEvent(System.Int32 code)
{
this.code = code;
}
}



/// <summary>
/// ClassInterfaceType.None stops COM from getting a generated class interface, so COM sees only the
/// implemented event interface.
/// </summary>
[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
public class AxHtmlctrlEventMulticaster : HTMLCTRLLib._DHtmlctrlEvents
{
/// <summary>
/// Every event is forwarded to this control, which is also passed as the sender.
/// </summary>
private AxHTMLCTRLLib.AxHtmlctrl parent;
public AxHtmlctrlEventMulticaster(AxHTMLCTRLLib.AxHtmlctrl parent)
{
this.parent = parent;
}
public virtual void generalMessage(string message)
{
var e = new global::AxHTMLCTRLLib._DHtmlctrlEvents_generalMessageEvent(message);
parent.RaiseOngeneralMessage(parent, e);
}
public virtual void statusChange(int code)
{
var e = new global::AxHTMLCTRLLib._DHtmlctrlEvents_statusChangeEvent(code);
parent.RaiseOnstatusChange(parent, e);
}
public virtual void halt()
{
// Halt carries no data, so a plain EventArgs is raised.
var e = new global::System.EventArgs();
parent.RaiseOnhalt(parent, e);
}
public virtual void navStart(string url, int wnd)
{
var e = new global::AxHTMLCTRLLib._DHtmlctrlEvents_navStartEvent(url, wnd);
parent.RaiseOnnavStart(parent, e);
}
public virtual void navComplete(string url, int wnd)
{
var e = new global::AxHTMLCTRLLib._DHtmlctrlEvents_navCompleteEvent(url, wnd);
parent.RaiseOnnavComplete(parent, e);
}
public virtual void haltSpeech(string param)
{
var e = new global::AxHTMLCTRLLib._DHtmlctrlEvents_haltSpeechEvent(param);
parent.RaiseOnhaltSpeech(parent, e);
}
}
}
