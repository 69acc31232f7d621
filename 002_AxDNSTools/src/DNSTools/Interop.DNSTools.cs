using System.Runtime.InteropServices;

// The part of the DNSTools type library (the dictation engine's microphone-button control) that
// AxDNSTools uses. That type library is not in this repository, so the IID and the DispIds of
// _DDgnMicBtnEvents and the values of DgnMicVUConstants are not given here; on Windows they come
// from the installed DNSTools type library.
namespace DNSTools
{
    /// <summary>
    /// Source (outgoing) interface of the microphone button: the new microphone state, and the
    /// input level with its meter state. Both are passed by reference, so a sink can change them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DDgnMicBtnEvents
    {
        void MicState(ref short newState);

        void VUMeter(ref int level, ref DgnMicVUConstants vUState);
    }

    /// <summary>
    /// State of the microphone button's level meter.
    /// </summary>
    public enum DgnMicVUConstants
    {
    }
}
