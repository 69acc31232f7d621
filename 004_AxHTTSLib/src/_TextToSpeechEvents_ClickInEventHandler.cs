/*
 * Defines the handler signature for ClickIn events: an object sender plus a
 * `_TextToSpeechEvents_ClickInEvent`.
 */
namespace AxHTTSLib
{
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;
    using System.Security;
    using System.Security.Permissions;

    public delegate void _TextToSpeechEvents_ClickInEventHandler(object sender, _TextToSpeechEvents_ClickInEvent e);
}
