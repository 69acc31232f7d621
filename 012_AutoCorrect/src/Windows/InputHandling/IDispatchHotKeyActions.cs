/*
 * Registers one action per hotkey name and invokes it later by that name.
 */
using System;

namespace AutoCorrect.Windows.InputHandling
{
    public interface IDispatchHotKeyActions
    {
        void RegisterHotKeyAction(HotKeyNames hotKeyName, Action action);
        void Invoke(HotKeyNames hotKeyName);
    }
}
