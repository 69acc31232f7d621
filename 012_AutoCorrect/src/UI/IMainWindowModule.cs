/*
 * Describes what a main-window module supplies: display text and icon, a view model with
 * sub-modules, and how it is reached from the system tray and by hotkey.
 */
using System.Collections.Generic;
using AutoCorrect.UI.ViewModels;
using AutoCorrect.Windows.InputHandling;
using MVVM;

namespace AutoCorrect.UI
{
    public interface IMainWindowModule
    {
        string Icon { get; }
        FormatStringCommand Title { get; }
        ViewModel ViewModel { get; }
        IEnumerable<SubModule> SubModules { get; }
        FormatStringCommand SystemTrayMenuText { get; }
        HotKeyNames HotKey { get; }
        bool ShowOnSystemTray { get; }
    }
}
