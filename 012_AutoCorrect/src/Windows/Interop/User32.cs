using System;
using System.Runtime.InteropServices;

namespace AutoCorrect.Windows.Interop
{
    public static class User32
    {
        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool SetForegroundWindow(IntPtr hWnd);
    }
}
