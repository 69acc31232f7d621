using System;

namespace AutoCorrect.Windows.InputHandling
{
    /// <summary>
    /// Keys are handled only while the rules for the active window say to watch it, and not in a
    /// browser's address or search box.
    /// </summary>
    public class KeyHandlerFilter : IKeyHandlerFilter
    {
        private readonly IInputHandlerRules rules;

        public KeyHandlerFilter(IInputHandlerRules rules)
        {
            this.rules = rules ?? throw new ArgumentNullException(nameof(rules));
        }

        public bool ShouldHandleKey()
        {
            return rules.ShouldBeWatchingForCorrections && !rules.ExcludeFocusedElement;
        }

        public uint GetCurrentWindowThreadId()
        {
            return rules.CurrentWindowThreadId;
        }
    }
}
