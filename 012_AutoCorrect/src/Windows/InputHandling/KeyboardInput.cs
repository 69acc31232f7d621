using System;
using System.Runtime.InteropServices;

namespace AutoCorrect.Windows.InputHandling
{
    /// <summary>
    /// Types into the program that has focus through SendInput.
    /// </summary>
    public static class KeyboardInput
    {
        private const int INPUT_KEYBOARD = 1;
        private const uint KEYEVENTF_KEYUP = 0x0002;
        private const uint KEYEVENTF_UNICODE = 0x0004;
        private const ushort VK_BACK = 0x08;
        private const ushort VK_CONTROL = 0x11;
        private const ushort VK_C = 0x43;

        [StructLayout(LayoutKind.Sequential)]
        private struct KEYBDINPUT
        {
            public ushort wVk;
            public ushort wScan;
            public uint dwFlags;
            public uint time;
            public IntPtr dwExtraInfo;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct MOUSEINPUT
        {
            public int dx;
            public int dy;
            public uint mouseData;
            public uint dwFlags;
            public uint time;
            public IntPtr dwExtraInfo;
        }

        [StructLayout(LayoutKind.Explicit)]
        private struct INPUTUNION
        {
            [FieldOffset(0)] public MOUSEINPUT mi;
            [FieldOffset(0)] public KEYBDINPUT ki;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct INPUT
        {
            public int type;
            public INPUTUNION u;
        }

        [DllImport("user32.dll", SetLastError = true)]
        private static extern uint SendInput(uint nInputs, INPUT[] pInputs, int cbSize);

        public static void SendBackspaces(int count)
        {
            for (var i = 0; i < count; i++)
            {
                Send(Key(VK_BACK, '\0', 0), Key(VK_BACK, '\0', KEYEVENTF_KEYUP));
            }
        }

        public static void TypeText(string text)
        {
            foreach (var character in text)
            {
                Send(Key(0, character, KEYEVENTF_UNICODE), Key(0, character, KEYEVENTF_UNICODE | KEYEVENTF_KEYUP));
            }
        }

        public static void SendCopy()
        {
            Send(Key(VK_CONTROL, '\0', 0), Key(VK_C, '\0', 0), Key(VK_C, '\0', KEYEVENTF_KEYUP), Key(VK_CONTROL, '\0', KEYEVENTF_KEYUP));
        }

        private static INPUT Key(ushort virtualKey, char character, uint flags)
        {
            return new INPUT { type = INPUT_KEYBOARD, u = new INPUTUNION { ki = new KEYBDINPUT { wVk = virtualKey, wScan = character, dwFlags = flags } } };
        }

        private static void Send(params INPUT[] inputs)
        {
            SendInput((uint)inputs.Length, inputs, Marshal.SizeOf(typeof(INPUT)));
        }
    }
}
