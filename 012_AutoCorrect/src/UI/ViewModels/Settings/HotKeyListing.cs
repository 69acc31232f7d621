/*
 * Wraps one editable HotKey for the settings view and lists the modifier combinations and keys the
 * view may offer. Setting NewModifier or NewKey mutates the wrapped hot key, then raises Validate
 * with it. The subscriber checks the combination and reports back through IsFreeCombination and
 * IsValidCombination, which raise change notifications. With limitedShortcuts the choices shrink
 * to no modifier or Control, and to keys whose names also exist in HotKeyFunctionKeys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using AutoCorrect.Database;
using AutoCorrect.Resources;
using AutoCorrect.Windows.InputHandling;
using GlobalAutoCorrect.Core.UserSettings;
using MVVM;

namespace AutoCorrect.UI.ViewModels.Settings
{
    /// <summary>
    /// Pairs a display label with a modifier flag set, so combined flags such as ALT | SHIFT appear
    /// as one choice.
    /// </summary>
    public class ValidHotKeyModifiers
    {
        public ValidHotKeyModifiers(string name, HotKeyModifiers modifier)
        {
            this.Name = name;
            this.Modifier = modifier;
        }

        public string Name { get; private set; }

        public HotKeyModifiers Modifier { get; set; }
    }

    public class HotKeyListing : ViewModel
    {
        private List<HotKeyKeys> validKeys = new List<HotKeyKeys>();

        private List<ValidHotKeyModifiers> validModifiers;

        private bool isFreeCombination;
        private bool isValidCombination;

        /// <summary>
        /// A public delegate field, not an event; NewModifier and NewKey invoke it without a null
        /// check, so a handler must be attached before either is set.
        /// </summary>
        public EventHandler<HotKeyListingEventArgs> Validate;

        public HotKeyListing(HotKey hotKey, bool limitedShortcuts)
        {
            this.hotKey = hotKey;
            // Both flags start true and change only when a Validate subscriber assigns them.
            this.IsFreeCombination = true;
            this.IsValidCombination = true;

            if (limitedShortcuts)
            {
                this.validModifiers = new List<ValidHotKeyModifiers>()
                {
                    new ValidHotKeyModifiers("None", HotKeyModifiers.NONE),
                    new ValidHotKeyModifiers("Control", HotKeyModifiers.CONTROL),
                };

                // A HotKeyKeys value is kept only if HotKeyFunctionKeys defines a member with the
                // same name; for example, a key named F2 survives only if F2 is defined there.
                // Select(x => x) leaves values unchanged.
                this.validKeys = Enum.GetValues(typeof(HotKeyKeys)).Cast<HotKeyKeys>().Where(x => Enum.IsDefined(typeof(HotKeyFunctionKeys), x.ToString())).Select(x => x).ToList();
            }
            else
            {
                this.validModifiers = new List<ValidHotKeyModifiers>()
                {
                    new ValidHotKeyModifiers("None", HotKeyModifiers.NONE),
                    new ValidHotKeyModifiers("Alt", HotKeyModifiers.ALT),
                    new ValidHotKeyModifiers("Alt + Shift", HotKeyModifiers.ALT | HotKeyModifiers.SHIFT),
                    new ValidHotKeyModifiers("Control + Alt", HotKeyModifiers.ALT | HotKeyModifiers.CONTROL),
                    new ValidHotKeyModifiers("Control + Shift", HotKeyModifiers.CONTROL | HotKeyModifiers.SHIFT),
                    new ValidHotKeyModifiers("Control + Alt + Shift", HotKeyModifiers.ALT | HotKeyModifiers.CONTROL | HotKeyModifiers.SHIFT)
                };

                // Without the limit, every HotKeyKeys value is offered.
                this.validKeys = Enum.GetValues(typeof(HotKeyKeys)).Cast<HotKeyKeys>().ToList();
            }
        }

        public HotKey hotKey { get; set; }

        public List<HotKeyKeys> ValidKeys
        {
            get
            {
                return this.validKeys;
            }

            set
            {
                this.validKeys = value;
            }
        }

        public List<ValidHotKeyModifiers> ValidModifiers
        {
            get
            {
                return this.validModifiers;
            }

            set
            {
                this.validModifiers = value;
            }
        }
        
        public HotKeyModifiers NewModifier
        {
            get
            {
                return this.hotKey.Modifier;
            }

            set
            {
                this.hotKey.SetModifier(value);
                // The sender is null and the arguments carry the same, already mutated HotKey
                // instance, not a copy.
                this.Validate(null, new HotKeyListingEventArgs { ChangedHotKey = this.hotKey });
            }
        }

        public HotKeyKeys NewKey
        {
            get
            {
                return this.hotKey.Key;
            }

            set
            {
                this.hotKey.SetKey(value);
                // The key is applied before validation runs, so a rejected key still stays on the
                // wrapped hot key.
                this.Validate(null, new HotKeyListingEventArgs { ChangedHotKey = this.hotKey });
            }
        }
        
        public bool IsFreeCombination
        {
            get
            {
                return this.isFreeCombination;
            }

            set
            {
                this.isFreeCombination = value;
                OnPropertyChanged("IsFreeCombination");
            }
        }

        public bool IsValidCombination
        {
            get
            {
                return this.isValidCombination;
            }

            set
            {
                this.isValidCombination = value;
                this.OnPropertyChanged("IsValidCombination");
            }
        }
    }

    public class HotKeyListingEventArgs
    {
        public HotKey ChangedHotKey;
    }
}
