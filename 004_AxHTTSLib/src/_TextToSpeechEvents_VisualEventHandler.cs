/*
 * Defines the handler signature for Visual events: an object sender plus a
 * `_TextToSpeechEvents_VisualEvent`.
 */
namespace AxHTTSLib
{
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;
    using System.Security;
    using System.Security.Permissions;

    public delegate void _TextToSpeechEvents_VisualEventHandler(object sender, _TextToSpeechEvents_VisualEvent e);
}
