/*
 * Wraps one context-menu entry: a description, the command it runs and, optionally, the display
 * text of a hot key bound to it. Enabled state is not stored but read from the command's
 * CanExecute, and the item re-raises IsEnabled whenever the current command signals
 * CanExecuteChanged. When a hot-key binding is given, the shortcut text is filled at once and
 * refreshed on each HasChanged from the binding.
 */
using System;
using AutoCorrect.Windows.InputHandling;
using MVVM;
using System.Windows.Input;

namespace AutoCorrect.UI.ViewModels.Navigation
{
    public class ContextMenuItem : ViewModel
    {
        private FormatStringCommand description;
        private HotKeyNames hotKeyName;
        private IHotKeyBinding hotKeyBinding;
        private ICommand menuAction;

        /// <summary>
        /// The Action overloads wrap the action in a DelegateCommand that ignores its parameter,
        /// then defer to the ICommand constructors.
        /// </summary>
        public ContextMenuItem(
            FormatStringCommand description,
            Action menuAction,
            IHotKeyBinding hotKeyBinding)
            : this(description, new DelegateCommand(_ => menuAction()), hotKeyBinding)
        {
        }

        public ContextMenuItem(
            FormatStringCommand description,
            ICommand menuAction,
            IHotKeyBinding hotKeyBinding)
        {
            this.description = description;
            this.MenuAction = menuAction;
            this.hotKeyBinding = hotKeyBinding;
            this.SetHotKeyShortcut(this.hotKeyBinding.HotKey);
            // The handler casts sender to HotKey, so the binding must raise HasChanged with its
            // HotKey as the sender.
            this.hotKeyBinding.HasChanged += (sender, args) => 
                this.SetHotKeyShortcut(sender);          
        }

        private void SetHotKeyShortcut(object sender) => this.HotKeyShortcut = ((HotKey)sender).ToString();

        public ContextMenuItem(FormatStringCommand description, Action menuAction) 
            : this(description, new DelegateCommand(_ => menuAction()))
        {
        }

        /// <summary>
        /// Items built without a binding keep HotKeyShortcut as the empty string.
        /// </summary>
        public ContextMenuItem(FormatStringCommand description, ICommand menuAction)
        {
            this.description = description;
            this.MenuAction = menuAction;
        }

        /// <summary>
        /// Leaves every field at its default, so MenuAction must be assigned before IsEnabled is
        /// read, since that getter calls the command.
        /// </summary>
        public ContextMenuItem() { }

        public FormatStringCommand Description
        {
            get { return this.description; }
            set
            {
                this.description = value;
                this.OnPropertyChanged(nameof(Description));
            }
        }

        public HotKeyNames HotKey
        {
            get { return this.hotKeyName; }
            set
            {
                this.hotKeyName = value;
                this.OnPropertyChanged(nameof(HotKey));
            }
        }

        public ICommand MenuAction
        {
            get { return this.menuAction; }
            set
            {
                // Detaching from the previous command first stops a replaced command from still
                // raising IsEnabled changes for this item. The new value must not be null, because
                // the handler is attached to it unconditionally.
                if (this.menuAction != null)
                {
                    this.menuAction.CanExecuteChanged -= this.UpdateIsEnabled;
                }

                this.menuAction = value;
                this.menuAction.CanExecuteChanged += this.UpdateIsEnabled;
                this.OnPropertyChanged(nameof(this.MenuAction));
            }
        }

        private string hotKeyShortcut = string.Empty;

        public string HotKeyShortcut
        {
            get { return this.hotKeyShortcut; }
            set
            {
                this.hotKeyShortcut = value;
                this.OnPropertyChanged(nameof(HotKeyShortcut));
            }
        }

        bool isEnabled = true;
        /// <summary>
        /// Each read asks MenuAction.CanExecute(null), so the value tracks whichever command is
        /// current.
        /// </summary>
        public bool IsEnabled
        {
            get { return this.MenuAction.CanExecute(null); }
            set
            {
                this.isEnabled = value;
                this.OnPropertyChanged(nameof(IsEnabled));
            }
        }

        /// <summary>
        /// Hooked to the current command's CanExecuteChanged so that bound views re-query
        /// IsEnabled.
        /// </summary>
        private void UpdateIsEnabled(object sender, EventArgs eventArgs)
        {
            this.OnPropertyChanged(nameof(this.IsEnabled));
        }
    }
}
