using System;

namespace AutoCorrect.Windows.Hooks
{
    public class ActiveWindowChangedEventArgs : EventArgs
    {
        public ActiveWindowChangedEventArgs(string processName, IntPtr processHWnd, bool isApplicationFrameHost)
        {
            ProcessName = processName;
            ProcessHWnd = processHWnd;
            IsApplicationFrameHost = isApplicationFrameHost;
        }

        /// <summary>
        /// The process that owns the window, or for a store app the app hosted in it.
        /// </summary>
        public string ProcessName { get; }

        public IntPtr ProcessHWnd { get; }

        /// <summary>
        /// True when the window belongs to ApplicationFrameHost, which hosts store apps.
        /// </summary>
        public bool IsApplicationFrameHost { get; }
    }
}
