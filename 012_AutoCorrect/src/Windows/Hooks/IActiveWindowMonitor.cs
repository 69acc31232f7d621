/*
 * Raises an event when the active window changes, can force that event on demand, and reports the
 * last active process.
 */
using System;

namespace AutoCorrect.Windows.Hooks
{
    public interface IActiveWindowMonitor
    {
        event EventHandler<ActiveWindowChangedEventArgs> ActiveWindowHasChanged;

        void ForceActiveWindowChangedEvent();
        LastActiveProcessDetails GetLastProcessDetails();
        void Dispose();
    }
}
