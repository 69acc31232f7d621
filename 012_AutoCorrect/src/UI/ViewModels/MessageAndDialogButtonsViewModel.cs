using System.Collections.Generic;
using System.Linq;
using AutoCorrect.UI.MVVM;
using MVVM;

namespace AutoCorrect.UI.ViewModels
{
    /// <summary>
    /// A message with a button for each action; a button closes the dialog, then runs its action.
    /// </summary>
    public class MessageAndDialogButtonsViewModel : DialogViewModel
    {
        public MessageAndDialogButtonsViewModel(FormatStringCommand message, DialogAction[] dialogActions)
        {
            Message = message;
            Buttons = dialogActions.Select(da => new DialogButton
            {
                Description = da.Description,
                IsCancel = da.IsCancel,
                IsDefault = da.IsDefault,
                Action = new DelegateCommand(_ =>
                {
                    Close();
                    da.Action();
                })
            }).ToList();
        }

        public FormatStringCommand Message { get; }

        public IEnumerable<DialogButton> Buttons { get; }
    }
}
