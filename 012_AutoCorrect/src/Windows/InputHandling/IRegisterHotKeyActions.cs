/*
 * Registers hotkeys by name in two halves: an action binding for what a press does, and a key
 * binding for modifier, key and display text. Both return success, and each name can be observed.
 */
using System;
using System.Collections.Generic;

namespace AutoCorrect.Windows.InputHandling
{
    public interface IRegisterHotKeyActions
    {
        bool TryRegisterHotKeyActionBinding(HotKeyNames hotkeyName, Action<IHotKeyPressContext> hotkeyAction);
        bool TryRegisterHotKeyKeyBinding(HotKeyNames hotkeyName, HotKeyModifiers modifier, HotKeyKeys key, string friendlyName, string friendlyDescription);
        IHotKeyBinding CreateObservableBinding(HotKeyNames hotKeyName);
        IEnumerable<HotKey> HotKeys { get; }
    }
}
