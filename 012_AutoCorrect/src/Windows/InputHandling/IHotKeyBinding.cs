/*
 * Disposable view of one named hotkey that raises HasChanged when its binding changes.
 */
using System;

namespace AutoCorrect.Windows.InputHandling
{
    public interface IHotKeyBinding : IDisposable
    {
        HotKeyNames HotKeyName { get; }
        HotKey HotKey { get; }
        event EventHandler<EventArgs> HasChanged;
    }
}
