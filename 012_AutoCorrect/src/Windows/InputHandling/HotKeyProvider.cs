using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Interop;

namespace AutoCorrect.Windows.InputHandling
{
    /// <summary>
    /// Registers system-wide hotkeys with RegisterHotKey on a message-only window; WM_HOTKEY runs
    /// the press action with the window that had focus.
    /// </summary>
    public class HotKeyProvider : IHotKeyProvider, IDisposable
    {
        private const int WM_HOTKEY = 0x0312;
        private const uint MOD_NOREPEAT = 0x4000;
        private readonly HwndSource window;
        private readonly Dictionary<int, Action<IHotKeyPressContext>> presses = new Dictionary<int, Action<IHotKeyPressContext>>();
        private int nextId;

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool RegisterHotKey(IntPtr hWnd, int id, uint fsModifiers, uint vk);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        private static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint processId);

        public HotKeyProvider()
        {
            // HWND_MESSAGE as parent makes a window that only receives messages.
            window = new HwndSource(new HwndSourceParameters("AutoCorrect hotkeys") { ParentWindow = new IntPtr(-3) });
            window.AddHook(WndProc);
        }

        public bool TryRegisterHotKey(HotKeyModifiers modifiers, HotKeyKeys virtualKey, Action<IHotKeyPressContext> onPress, out IDisposable registerDisposable)
        {
            var id = ++nextId;
            registerDisposable = null;
            if (!RegisterHotKey(window.Handle, id, (uint)modifiers | MOD_NOREPEAT, (uint)virtualKey))
            {
                return false;
            }

            presses[id] = onPress;
            registerDisposable = new Registration(() =>
            {
                UnregisterHotKey(window.Handle, id);
                presses.Remove(id);
            });
            return true;
        }

        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            if (msg == WM_HOTKEY && presses.TryGetValue(wParam.ToInt32(), out var onPress))
            {
                var foreground = GetForegroundWindow();
                GetWindowThreadProcessId(foreground, out var processId);
                string processName;
                try
                {
                    processName = Process.GetProcessById((int)processId).ProcessName;
                }
                catch (ArgumentException)
                {
                    processName = string.Empty;
                }

                onPress(new HotKeyPressContext(foreground, processName));
                handled = true;
            }

            return IntPtr.Zero;
        }

        public void Dispose()
        {
            window.Dispose();
        }

        private class Registration : IDisposable
        {
            private Action unregister;

            public Registration(Action unregister)
            {
                this.unregister = unregister;
            }

            public void Dispose()
            {
                unregister?.Invoke();
                unregister = null;
            }
        }
    }
}
