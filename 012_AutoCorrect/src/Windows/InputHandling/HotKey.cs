using System;
using System.Collections.Generic;

namespace AutoCorrect.Windows.InputHandling
{
    /// <summary>
    /// A named hotkey and its key combination. Disposing Disposable unregisters the combination.
    /// </summary>
    public class HotKey
    {
        public HotKey(HotKeyNames name, HotKeyModifiers modifier, HotKeyKeys key, IDisposable disposable, string friendlyName, string friendlyDescription)
        {
            Name = name;
            Modifier = modifier;
            Key = key;
            Disposable = disposable;
            FriendlyName = friendlyName;
            FriendlyDescription = friendlyDescription;
        }

        public HotKeyNames Name { get; }
        public HotKeyModifiers Modifier { get; private set; }
        public HotKeyKeys Key { get; private set; }
        public IDisposable Disposable { get; }
        public string FriendlyName { get; }
        public string FriendlyDescription { get; }

        public void SetKey(HotKeyKeys key)
        {
            Key = key;
        }

        public void SetModifier(HotKeyModifiers modifier)
        {
            Modifier = modifier;
        }

        /// <summary>
        /// The combination as the user presses it, e.g. "Control + Shift + P" or "F2"; empty when
        /// the hotkey is switched off.
        /// </summary>
        public override string ToString()
        {
            var parts = new List<string>();
            if (Modifier.HasFlag(HotKeyModifiers.CONTROL)) parts.Add("Control");
            if (Modifier.HasFlag(HotKeyModifiers.ALT)) parts.Add("Alt");
            if (Modifier.HasFlag(HotKeyModifiers.SHIFT)) parts.Add("Shift");
            if (Modifier.HasFlag(HotKeyModifiers.WIN)) parts.Add("Windows");
            if (Key != HotKeyKeys.NONE) parts.Add(Key.ToString());
            return string.Join(" + ", parts);
        }
    }
}
