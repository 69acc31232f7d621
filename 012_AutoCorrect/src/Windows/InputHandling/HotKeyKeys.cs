/*
 * Keys allowed in a hotkey, as Windows virtual-key codes: letters use their uppercase ASCII codes,
 * A = 65 to Z = 90, and NONE is 0.
 */
namespace AutoCorrect.Windows.InputHandling
{
    public enum HotKeyKeys
    {
        NONE = 0,
        A = 65,
        B = 66,
        C = 67,
        D = 68,
        E = 69,
        F = 70,
        G = 71,
        H = 72,
        I = 73,
        J = 74,
        K = 75,
        L = 76,
        M = 77,
        N = 78,
        O = 79,
        P = 80,
        Q = 81,
        R = 82,
        S = 83,
        T = 84,
        U = 85,
        V = 86,
        W = 87,
        X = 88,
        Y = 89,
        Z = 90,
        /// <summary>
        /// Same values as HotKeyFunctionKeys, so a cast between the two enums keeps the key.
        /// </summary>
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
