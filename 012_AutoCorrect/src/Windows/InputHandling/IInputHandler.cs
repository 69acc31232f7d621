/*
 * Receives keyboard hook and mouse events, and exposes an enabled flag with a change event. A grab
 * call pairs with a retrieve call for highlighted text.
 */
using System;
using GlobalAutoCorrect.Windows.Hooks;

namespace AutoCorrect.Windows.InputHandling
{
    public interface IInputHandler
    {
        bool IsEnabled { get; set; }

        void HandleKey(KeyboardHookEventArgs e);
        void HandleMouse(EventArgs e);

        event EventHandler EnabledStatusChanged;

        void SetEnabledState(bool state);
        void GrabHighlightedText();
        string RetrieveHighlightedText();
    }
}
