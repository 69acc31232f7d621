/*
 * Registers a modifier-and-key hotkey with a press callback, returning success plus an IDisposable
 * tied to the registration.
 */
using System;

namespace AutoCorrect.Windows.InputHandling
{
    public interface IHotKeyProvider
    {
        bool TryRegisterHotKey(HotKeyModifiers modifiers, HotKeyKeys virtualKey, Action<IHotKeyPressContext> onPress, out IDisposable registerDisposable);
    }
}
