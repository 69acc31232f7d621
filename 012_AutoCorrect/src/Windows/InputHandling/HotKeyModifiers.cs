/*
 * Hotkey modifier bits, combined with bitwise OR: ALT 1, CONTROL 2, SHIFT 4, WIN 8.
 */
using System;

namespace AutoCorrect.Windows.InputHandling
{
    [Flags]
    public enum HotKeyModifiers
    {
        NONE = 0x0000,
        ALT = 0x0001,
        CONTROL = 0x0002,
        SHIFT = 0x0004,
        WIN = 0x0008,
        CAPSLOCK = 0x14,
    }
}
