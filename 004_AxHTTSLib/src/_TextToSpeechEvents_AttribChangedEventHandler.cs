/*
 * Defines the handler signature for attribute-change events: an object sender plus an
 * `_TextToSpeechEvents_AttribChangedEvent`.
 */
namespace AxHTTSLib
{
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;
    using System.Security;
    using System.Security.Permissions;

    public delegate void _TextToSpeechEvents_AttribChangedEventHandler(object sender, _TextToSpeechEvents_AttribChangedEvent e);
}
