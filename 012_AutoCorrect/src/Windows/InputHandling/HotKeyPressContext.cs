using System;

namespace AutoCorrect.Windows.InputHandling
{
    public class HotKeyPressContext : IHotKeyPressContext
    {
        public HotKeyPressContext(IntPtr hwnd, string processName)
        {
            Hwnd = hwnd;
            ProcessName = processName;
        }

        public IntPtr Hwnd { get; }
        public string ProcessName { get; }
    }
}
