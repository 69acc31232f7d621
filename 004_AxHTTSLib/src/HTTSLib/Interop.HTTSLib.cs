using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace HTTSLib
{
    /// <summary>
    /// Source (outgoing) interface of the TextToSpeech control: mouse clicks, attribute changes,
    /// the start and end of speech, the text being spoken, and a mouth-shape notice per phoneme.
    /// </summary>
    [ComImport]
    [Guid("2398E331-5C6E-11D1-8C65-0060081841DE")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _TextToSpeechEvents
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ClickIn(int x, int y);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ClickOut(int x, int y);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AttribChanged(int attrib);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SpeakingStarted();

        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SpeakingDone();

        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Speak([MarshalAs(UnmanagedType.BStr)] string text, [MarshalAs(UnmanagedType.BStr)] string app, int thetype);

        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Visual(short phoneme, short enginePhoneme, int hints, short mouthHeight, short bMouthWidth, short bMouthUpturn, short bJawOpen, short teethUpperVisible, short teethLowerVisible, short tonguePosn, short lipTension);
    }
}
