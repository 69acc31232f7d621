/*
 * Defines the handler signature for Speak events: an object sender plus a
 * `_TextToSpeechEvents_SpeakEvent`.
 */
namespace AxHTTSLib
{
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;
    using System.Security;
    using System.Security.Permissions;

    public delegate void _TextToSpeechEvents_SpeakEventHandler(object sender, _TextToSpeechEvents_SpeakEvent e);
}
