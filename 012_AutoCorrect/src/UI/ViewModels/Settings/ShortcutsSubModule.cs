/*
 * Registers the shortcuts settings page under its localized title and supplies its view model.
 * Both dependencies are checked non-null once in the constructor.
 */
using System;
using AutoCorrect.Core;
using AutoCorrect.Resources;
using AutoCorrect.Windows.InputHandling;
using GlobalAutoCorrect.Core.UserSettings;

namespace AutoCorrect.UI.ViewModels.Settings
{
    public class ShortcutsSubModule : SubModule
    {
        private readonly IRegisterHotKeyActions hotkeyHandler;
        private readonly IUserSettingsRepository userSettingsRepository;
        public ShortcutsSubModule(IRegisterHotKeyActions hotkeyHandler, IUserSettingsRepository userSettingsRepository) 
            : base(ResourceFormatStringCommands.SettingsShortcuts())
        {
            if (hotkeyHandler == null)
            {
                throw new ArgumentNullException("hotkeyHandler");
            }

            if (userSettingsRepository == null)
            {
                throw new ArgumentNullException("userSettingsRepository");
            }

            this.hotkeyHandler = hotkeyHandler;
            this.userSettingsRepository = userSettingsRepository;
        }

        /// <summary>
        /// Each read builds a new ShortcutsViewModel, which reloads the stored hot-key bindings, so
        /// callers should not expect the same instance twice.
        /// </summary>
        public override global::MVVM.ViewModel ViewModel
        {
            get
            {
                return new ShortcutsViewModel(this.hotkeyHandler, this.userSettingsRepository);
            }
        }
    }
}
