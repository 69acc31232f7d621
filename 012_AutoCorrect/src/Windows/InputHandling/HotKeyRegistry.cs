using System;
using System.Collections.Generic;
using System.Linq;

namespace AutoCorrect.Windows.InputHandling
{
    /// <summary>
    /// The program's named hotkeys: the key combination registered for each name, and the action a
    /// press of it runs. Changing a combination unregisters the old one and tells the observable
    /// bindings of that name, with the new HotKey as the sender.
    /// </summary>
    public class HotKeyRegistry : IRegisterHotKeyActions, IDispatchHotKeyActions
    {
        private readonly IHotKeyProvider hotKeyProvider;
        private readonly Dictionary<HotKeyNames, HotKey> hotKeys = new Dictionary<HotKeyNames, HotKey>();
        private readonly Dictionary<HotKeyNames, Action<IHotKeyPressContext>> actions = new Dictionary<HotKeyNames, Action<IHotKeyPressContext>>();
        private readonly List<Binding> bindings = new List<Binding>();

        public HotKeyRegistry(IHotKeyProvider hotKeyProvider)
        {
            this.hotKeyProvider = hotKeyProvider ?? throw new ArgumentNullException(nameof(hotKeyProvider));
        }

        public IEnumerable<HotKey> HotKeys => hotKeys.Values.OrderBy(h => h.Name).ToList();

        public bool TryRegisterHotKeyKeyBinding(HotKeyNames hotkeyName, HotKeyModifiers modifier, HotKeyKeys key, string friendlyName, string friendlyDescription)
        {
            if (hotKeys.TryGetValue(hotkeyName, out var previous))
            {
                previous.Disposable?.Dispose();
            }

            IDisposable registration = null;
            // No modifier and no key switches the hotkey off.
            var registered = (modifier != HotKeyModifiers.NONE || key != HotKeyKeys.NONE)
                             && hotKeyProvider.TryRegisterHotKey(modifier, key, context => Press(hotkeyName, context), out registration);

            var hotKey = new HotKey(hotkeyName, modifier, key, registration, friendlyName, friendlyDescription);
            hotKeys[hotkeyName] = hotKey;
            foreach (var binding in bindings.Where(b => b.HotKeyName == hotkeyName).ToList())
            {
                binding.Changed(hotKey);
            }

            return registered;
        }

        public bool TryRegisterHotKeyActionBinding(HotKeyNames hotkeyName, Action<IHotKeyPressContext> hotkeyAction)
        {
            actions[hotkeyName] = hotkeyAction;
            return true;
        }

        public void RegisterHotKeyAction(HotKeyNames hotKeyName, Action action)
        {
            TryRegisterHotKeyActionBinding(hotKeyName, _ => action());
        }

        public void Invoke(HotKeyNames hotKeyName)
        {
            Press(hotKeyName, new HotKeyPressContext(IntPtr.Zero, string.Empty));
        }

        public IHotKeyBinding CreateObservableBinding(HotKeyNames hotKeyName)
        {
            var binding = new Binding(this, hotKeyName);
            bindings.Add(binding);
            return binding;
        }

        private void Press(HotKeyNames hotKeyName, IHotKeyPressContext context)
        {
            if (actions.TryGetValue(hotKeyName, out var action))
            {
                action(context);
            }
        }

        private class Binding : IHotKeyBinding
        {
            private readonly HotKeyRegistry registry;

            public Binding(HotKeyRegistry registry, HotKeyNames hotKeyName)
            {
                this.registry = registry;
                HotKeyName = hotKeyName;
            }

            public HotKeyNames HotKeyName { get; }

            public HotKey HotKey => registry.hotKeys.TryGetValue(HotKeyName, out var hotKey) ? hotKey : null;

            public event EventHandler<EventArgs> HasChanged = delegate { };

            public void Changed(HotKey hotKey)
            {
                HasChanged(hotKey, EventArgs.Empty);
            }

            public void Dispose()
            {
                registry.bindings.Remove(this);
            }
        }
    }
}
