/*
 * One captured trace entry for the debug window: its per-list number, capture time and text.
 */
#region

using System;

#endregion

namespace Jalnetro.AppBar.Wpf
{
    public class DebugMessageInfo
    {
        public int LineNumber { get; set; }
        public string Time { get; set; }
        public string Message { get; set; }
        public string MessageFirstLine
        {
            get {
                try
                {
                    // Text up to the first Environment.NewLine; with no newline IndexOf gives -1,
                    // Substring throws, and the whole Message is returned.
                    return Message.Substring(0, Message.IndexOf(Environment.NewLine));
                }
                catch (Exception)
                {
                    return Message;
                }
            }
        }
    }
}
