using System;

namespace AutoCorrect.Windows.Hooks
{
    public class FocusChangedEventArgs : EventArgs
    {
        public FocusChangedEventArgs(string focusedElementName)
        {
            FocusedElementName = focusedElementName;
        }

        public string FocusedElementName { get; }
    }
}
