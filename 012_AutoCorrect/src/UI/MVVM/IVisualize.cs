/*
 * Extends main-window display with ways to show dialog view models, modal or not and optionally
 * with a screen guard, plus full-screen content and clipboard access.
 */
using AutoCorrect.UI.ViewModels;
using AutoCorrect.Windows;
using MVVM;

namespace AutoCorrect.UI.MVVM
{
    public interface IVisualize : IShowMainWindow
    {
        void ShowDialog(DialogViewModel viewModel);
        void ShowModalDialog(DialogViewModel viewModel);
        void ShowWindowWithScreenGuard(DialogViewModel viewModel);
        void ShowModalDialogWithScreenGuard(DialogViewModel viewModel);
        void ShowFullScreen(ViewModel content);
        IClipboard Clipboard { get; }
    }
}
