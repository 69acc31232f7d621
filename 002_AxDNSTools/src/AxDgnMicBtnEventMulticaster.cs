/*
 * Forwards the COM microphone-button events to the owning AxDgnMicBtn as event-args objects, then
 * copies the args' fields back into the ref parameters so the COM caller sees handler changes.
 */
using System.Runtime.InteropServices;

namespace AxDNSTools
{
    [ClassInterface(ClassInterfaceType.None)]
    public class AxDgnMicBtnEventMulticaster : DNSTools._DDgnMicBtnEvents
    {

        AxDgnMicBtn parent;

        public AxDgnMicBtnEventMulticaster(AxDgnMicBtn parent)
        {
            this.parent = parent;
        }

        public virtual void MicState(ref short newState)
        {
            _DDgnMicBtnEvents_MicStateEvent e = new _DDgnMicBtnEvents_MicStateEvent(newState);
            parent.RaiseOnMicStateEvent(parent, e);
            // Copying back after raising lets a handler replace newState before the caller reads
            // it.
            newState = e.newState;
        }

        public virtual void VUMeter(ref int level, ref DNSTools.DgnMicVUConstants vUState)
        {
            _DDgnMicBtnEvents_VUMeterEvent e = new _DDgnMicBtnEvents_VUMeterEvent(level, vUState);
            parent.RaiseOnVUMeter(parent, e);
            // Both values are written back, whether or not a handler changed them.
            level = e.level;
            vUState = e.vUState;
        }
    }
}
