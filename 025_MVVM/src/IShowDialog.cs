/*
 * Abstracts asynchronous dialogs: a general one taking any number of actions, and a confirmation
 * returning a bool.
 */
using System.Threading.Tasks;

namespace MVVM
{
    public interface IShowDialog
    {
        Task ShowDialog(FormatStringCommand title, FormatStringCommand message, params DialogAction[] actions);
        Task<bool> ShowConfirmDialog(FormatStringCommand title, FormatStringCommand confirmationMessage, FormatStringCommand confirm, FormatStringCommand cancel);
    }
}
