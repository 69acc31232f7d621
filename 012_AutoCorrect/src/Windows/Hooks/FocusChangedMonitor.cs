using System;
using System.Windows.Automation;

namespace AutoCorrect.Windows.Hooks
{
    /// <summary>
    /// Follows the focused element of any program through UI Automation and reports its name.
    /// </summary>
    public class FocusChangedMonitor : IFocusChangedMonitor
    {
        public FocusChangedMonitor()
        {
            Automation.AddAutomationFocusChangedEventHandler(HandleFocusChanged);
        }

        public event EventHandler<FocusChangedEventArgs> FocusElementHasChanged = delegate { };

        public string FocusedElementName { get; private set; } = string.Empty;

        public void HandleFocusChanged(object src, AutomationFocusChangedEventArgs args)
        {
            try
            {
                FocusedElementName = (src as AutomationElement)?.Current.Name ?? string.Empty;
            }
            catch (ElementNotAvailableException)
            {
                FocusedElementName = string.Empty;
            }

            FocusElementHasChanged(this, new FocusChangedEventArgs(FocusedElementName));
        }
    }
}
