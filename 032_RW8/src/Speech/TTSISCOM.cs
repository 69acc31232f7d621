using System;

namespace TTSISCOM
{
    /// <summary>
    /// HRESULTs the speech engines raise (FACILITY_ITF).
    /// </summary>
    public static class ConstantsClass
    {
        public const uint TTSERR_XAPO = 0x80040201;
        public const uint TTS_E_AUDIOMENUCHANGE = 0x80040202;
        public const uint TTSERR_MEL_INVALID = 0x80040203;
        public const uint ACTIOTTS_E_SPEAK_PAUSED = 0x80040204;
        public const uint ACTIOTTS_E_SPEAK_NO_RESULT = 0x80040205;
    }

    public class SpeechEngineException : Exception
    {
        public SpeechEngineException(string message) : base(message)
        {
        }
    }
}
