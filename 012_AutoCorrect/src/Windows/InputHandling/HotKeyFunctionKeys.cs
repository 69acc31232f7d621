/*
 * Function keys F1 to F12 as Windows virtual-key codes 0x70 to 0x7B, with NONE as 0.
 */
namespace AutoCorrect.Windows.InputHandling
{
    public enum HotKeyFunctionKeys
    {
        NONE = 0,
        F1 = 0x70,
        F2 = 0x71,
        F3 = 0x72,
        F4 = 0x73,
        F5 = 0x74,
        F6 = 0x75,
        F7 = 0x76,
        F8 = 0x77,
        F9 = 0x78,
        F10 = 0x79,
        F11 = 0x7a,
        F12 = 0x7b,
    }
}
