/*
 * Base for main-window modules, holding a title, an icon name and a hotkey. By default a module
 * has no submodules, uses its title as tray text and is not shown on the tray. Each subclass
 * supplies its ViewModel.
 */
using AutoCorrect.UI.MVVM;
using AutoCorrect.Windows.InputHandling;
using MVVM;
using System.Collections.Generic;
using System.Linq;

namespace AutoCorrect.UI.Modules
{
    public abstract class MainWindowModule : IMainWindowModule
    {
        public string Icon { get; }

        /// <summary>
        /// Modules built without a hotkey get HotKeyNames.None.
        /// </summary>
        protected MainWindowModule(FormatStringCommand title, string icon)
            : this(title, icon, HotKeyNames.None)
        {
        }

        protected MainWindowModule(FormatStringCommand title, string icon, HotKeyNames hotKey)
        {
            Title = title;
            Icon = icon;
            HotKey = hotKey;
        }

        public FormatStringCommand Title { get; }

        public virtual IEnumerable<SubModule> SubModules
        {
            get
            {
                // Returns an empty sequence rather than null, so callers can enumerate without a
                // check.
                return Enumerable.Empty<SubModule>();
            }
        }

        public virtual FormatStringCommand SystemTrayMenuText
        {
            get
            {
                return Title;
            }
        }

        public HotKeyNames HotKey { get; }

        public virtual bool ShowOnSystemTray
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Each subclass decides whether this returns one stored instance or builds a new one on
        /// each read.
        /// </summary>
        public abstract ViewModel ViewModel { get; }
    }
}
