/*
 * Backs a three-choice startup prompt whose yes, ask-later and never-ask commands each run the
 * matching caller-supplied action and then the shared close action. The caller therefore decides
 * both what each choice does and how the prompt is dismissed. All five constructor arguments must
 * be non-null.
 */
using MVVM;
using System;
using System.Windows;
using System.Windows.Input;

namespace AutoCorrect.UI.ViewModels.Settings
{
    public class StartupPromptViewModel : DialogViewModel
    {
        /// <summary>
        /// The commands are created once and exposed through read-only ICommand properties, so
        /// bindings always see the same instances.
        /// </summary>
        private readonly DelegateCommand asklaterCommand;
        private readonly DelegateCommand yesCommand;
        private readonly DelegateCommand neveraskCommand;
        private readonly Action yesAction;
        private readonly Action laterAction;
        private readonly Action neverAction;
        private readonly Action close;

        public ICommand AskLaterCommand => this.asklaterCommand;

        public ICommand YesCommand => this.yesCommand;

        public ICommand NeverAskCommand => this.neveraskCommand;

        public StartupPromptViewModel(
            Window window,
            Action yesAction,
            Action laterAction,
            Action neverAction,
            Action close)
        {
            if (window is null)
            {
                throw new ArgumentNullException(nameof(window));
            }

            if (yesAction is null)
            {
                throw new ArgumentNullException(nameof(yesAction));
            }

            if (laterAction is null)
            {
                throw new ArgumentNullException(nameof(laterAction));
            }

            if (neverAction is null)
            {
                throw new ArgumentNullException(nameof(neverAction));
            }

            if (close is null)
            {
                throw new ArgumentNullException(nameof(close));
            }

            this.asklaterCommand =
                new DelegateCommand(AskLaterDialogChoice);
            this.yesCommand = new DelegateCommand(YesDialogChoice);
            this.neveraskCommand =
                new DelegateCommand(NeverAskDialogChoice);
            this.yesAction = yesAction;
            this.laterAction = laterAction;
            this.neverAction = neverAction;
            this.close = close;
        }

        /// <summary>
        /// The choice's action runs before close, so if the action throws, close is skipped.
        /// </summary>
        private void YesDialogChoice(object obj)
        {
            this.yesAction();
            this.close();
        }

        private void AskLaterDialogChoice(object obj)
        {
            this.laterAction();
            this.close();
        }

        /// <summary>
        /// Follows the same order as the other two choices: first the caller's action, then close.
        /// </summary>
        private void NeverAskDialogChoice(object obj)
        {
            this.neverAction();
            this.close();
        }
    }
}
