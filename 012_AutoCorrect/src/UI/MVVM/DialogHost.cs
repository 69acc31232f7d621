using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows;
using AutoCorrect.UI.Views;
using MVVM;

namespace AutoCorrect.UI.MVVM
{
    /// <summary>
    /// Shows a message with its choices as a dialog on the UI thread; the task completes when a
    /// choice closes it.
    /// </summary>
    public class DialogHost : IShowDialog
    {
        public Task ShowDialog(FormatStringCommand title, FormatStringCommand message, params DialogAction[] actions)
        {
            return Application.Current.Dispatcher.InvokeAsync(() =>
            {
                var dialog = new ShellDialogViewModel(title, message, actions) { IsOpen = true };
                var window = new DialogView { DataContext = dialog };
                dialog.PropertyChanged += (sender, args) =>
                {
                    if (args.PropertyName == nameof(ShellDialogViewModel.IsOpen) && !dialog.IsOpen)
                    {
                        window.Close();
                    }
                };
                window.ShowDialog();
            }).Task;
        }

        public async Task<bool> ShowConfirmDialog(FormatStringCommand title, FormatStringCommand confirmationMessage, FormatStringCommand confirm, FormatStringCommand cancel)
        {
            var confirmed = false;
            await ShowDialog(title, confirmationMessage,
                new DialogAction(confirm, () => confirmed = true) { IsDefault = true },
                new DialogAction(cancel, () => { }) { IsCancel = true });
            return confirmed;
        }
    }
}
