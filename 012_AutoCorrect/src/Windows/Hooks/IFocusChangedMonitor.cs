/*
 * Turns UI Automation focus-change callbacks, passed to HandleFocusChanged, into its own event,
 * and exposes the focused element's name.
 */
using System;
using System.Windows.Automation;

namespace AutoCorrect.Windows.Hooks
{
    public interface IFocusChangedMonitor
    {
        event EventHandler<FocusChangedEventArgs> FocusElementHasChanged;
        void HandleFocusChanged(object src, AutomationFocusChangedEventArgs args);
        string FocusedElementName { get; }
    }
}
