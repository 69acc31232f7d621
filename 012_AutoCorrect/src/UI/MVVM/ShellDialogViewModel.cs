/*
 * Dialog view model holding a title, a message and a set of buttons built from DialogAction
 * entries. Each button's command first marks the dialog closed through IsOpen, which raises
 * PropertyChanged for the view, and then runs its action.
 */
using MVVM;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace AutoCorrect.UI.MVVM
{
    public class ShellDialogViewModel : ViewModel
    {
        public ShellDialogViewModel(FormatStringCommand title, FormatStringCommand message, params DialogAction[] dialogActions)
        {
            Title = title;
            Message = message;
            // Select is deferred, so Buttons builds new DialogButton and DelegateCommand objects
            // each time it is enumerated.
            Buttons = dialogActions.Select(da => new DialogButton
            {
                Description = da.Description,
                IsCancel = da.IsCancel,
                IsDefault = da.IsDefault,
                Action = new DelegateCommand(_ =>
                {
                    // Closing comes before the action, so the action runs with IsOpen already
                    // false and can set it to true again.
                    IsOpen = false;
                    da.Action();
                })
            });
        }

        public FormatStringCommand Title { get; }
        public FormatStringCommand Message { get; }

        private bool isOpen;

        public virtual bool IsOpen
        {
            get
            {
                return isOpen;
            }
            set
            {
                isOpen = value;
                // The notification is raised on every set, even when the value is unchanged.
                OnPropertyChanged(nameof(IsOpen));
            }
        }

        public IEnumerable<DialogButton> Buttons { get; }
    }

    /// <summary>
    /// Plain data bound by the dialog view: caption, default and cancel flags, and the command to
    /// run.
    /// </summary>
    public class DialogButton
    {
        public FormatStringCommand Description { get; set; }
        public bool IsDefault { get; set; }
        public bool IsCancel { get; set; }
        public ICommand Action { get; set; }

    }
}
