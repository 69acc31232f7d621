using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using AutoCorrect.Windows.InputHandling;

namespace GlobalAutoCorrect.Windows.Hooks
{
    /// <summary>
    /// The low-level keyboard and mouse hooks: every key typed in any program is reported with the
    /// character it types in the layout of the window that has focus, and a mouse click is
    /// reported too. Keys this program sends itself are not reported.
    /// </summary>
    public class KeyboardHook : IDisposable
    {
        private const int WH_KEYBOARD_LL = 13;
        private const int WH_MOUSE_LL = 14;
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_SYSKEYDOWN = 0x0104;
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_RBUTTONDOWN = 0x0204;
        private const uint LLKHF_INJECTED = 0x10;

        [StructLayout(LayoutKind.Sequential)]
        private struct KBDLLHOOKSTRUCT
        {
            public uint vkCode;
            public uint scanCode;
            public uint flags;
            public uint time;
            public IntPtr dwExtraInfo;
        }

        private delegate IntPtr HookProc(int nCode, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hMod, uint dwThreadId);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool UnhookWindowsHookEx(IntPtr hhk);

        [DllImport("user32.dll")]
        private static extern IntPtr CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr GetModuleHandle(string lpModuleName);

        [DllImport("user32.dll")]
        private static extern bool GetKeyboardState(byte[] lpKeyState);

        [DllImport("user32.dll")]
        private static extern short GetKeyState(int nVirtKey);

        [DllImport("user32.dll")]
        private static extern IntPtr GetKeyboardLayout(uint idThread);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern int ToUnicodeEx(uint wVirtKey, uint wScanCode, byte[] lpKeyState, StringBuilder pwszBuff, int cchBuff, uint wFlags, IntPtr dwhkl);

        private readonly IKeyHandlerFilter keyHandlerFilter;
        private readonly HookProc keyboardProc;
        private readonly HookProc mouseProc;
        private readonly IntPtr keyboardHook;
        private readonly IntPtr mouseHook;

        public KeyboardHook(IKeyHandlerFilter keyHandlerFilter)
        {
            this.keyHandlerFilter = keyHandlerFilter ?? throw new ArgumentNullException(nameof(keyHandlerFilter));
            // The delegates are kept in fields so the collector cannot free them while hooked.
            keyboardProc = KeyboardProc;
            mouseProc = MouseProc;
            var module = GetModuleHandle(Process.GetCurrentProcess().MainModule.ModuleName);
            keyboardHook = SetWindowsHookEx(WH_KEYBOARD_LL, keyboardProc, module, 0);
            mouseHook = SetWindowsHookEx(WH_MOUSE_LL, mouseProc, module, 0);
        }

        public event EventHandler<KeyboardHookEventArgs> KeyPressed = delegate { };

        public event EventHandler MouseClicked = delegate { };

        private IntPtr KeyboardProc(int nCode, IntPtr wParam, IntPtr lParam)
        {
            if (nCode >= 0)
            {
                var key = Marshal.PtrToStructure<KBDLLHOOKSTRUCT>(lParam);
                if ((key.flags & LLKHF_INJECTED) == 0)
                {
                    var message = wParam.ToInt32();
                    var args = new KeyboardHookEventArgs((int)key.vkCode, CharacterOf(key), message == WM_KEYDOWN || message == WM_SYSKEYDOWN);
                    KeyPressed(this, args);
                    if (args.Handled)
                    {
                        return new IntPtr(1);
                    }
                }
            }

            return CallNextHookEx(keyboardHook, nCode, wParam, lParam);
        }

        private IntPtr MouseProc(int nCode, IntPtr wParam, IntPtr lParam)
        {
            var message = wParam.ToInt32();
            if (nCode >= 0 && (message == WM_LBUTTONDOWN || message == WM_RBUTTONDOWN))
            {
                MouseClicked(this, EventArgs.Empty);
            }

            return CallNextHookEx(mouseHook, nCode, wParam, lParam);
        }

        private char CharacterOf(KBDLLHOOKSTRUCT key)
        {
            var state = new byte[256];
            GetKeyboardState(state);
            // The hook runs before the key state of this thread is updated, so the modifiers are
            // read from the system.
            foreach (var modifier in new[] { 0x10, 0x11, 0x12, 0x14 })
            {
                state[modifier] = (byte)(GetKeyState(modifier) & 0x81);
            }

            var text = new StringBuilder(4);
            var layout = GetKeyboardLayout(keyHandlerFilter.GetCurrentWindowThreadId());
            // Flag 4 leaves the keyboard state, and so any dead key waiting, as it is.
            return ToUnicodeEx(key.vkCode, key.scanCode, state, text, text.Capacity, 4, layout) == 1 ? text[0] : '\0';
        }

        public void Dispose()
        {
            UnhookWindowsHookEx(keyboardHook);
            UnhookWindowsHookEx(mouseHook);
        }
    }
}
