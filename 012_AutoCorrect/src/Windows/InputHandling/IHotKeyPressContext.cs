/*
 * Window handle and process name handed to a hotkey press callback.
 */
using System;

namespace AutoCorrect.Windows.InputHandling
{
    public interface IHotKeyPressContext
    {
        IntPtr Hwnd { get; }
        string ProcessName { get; }
    }
}
