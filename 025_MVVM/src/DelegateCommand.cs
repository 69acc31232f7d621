/*
 * Wraps a delegate as an ICommand whose enabled state is a stored flag rather than a predicate;
 * SetCanExecute changes the flag and raises CanExecuteChanged so listeners re-query CanExecute.
 */
using System;
using System.Windows.Input;

namespace MVVM
{
    public class DelegateCommand : ICommand
    {
        readonly Action<object> toExecute;
        bool canExecute;
        public DelegateCommand(Action<object> toExecute) : this(toExecute, true)
        {
        }

        /// <summary>
        /// Starts with an empty handler so SetCanExecute can invoke the event without a null check.
        /// </summary>
        public event EventHandler CanExecuteChanged = (d, o) => { };

        public DelegateCommand(Action<object> toExecute, bool canExecute)
        {
            this.toExecute = toExecute;
            this.canExecute = canExecute;
        }

        public void SetCanExecute(bool canExecute) {
            this.canExecute = canExecute;
            CanExecuteChanged(this, EventArgs.Empty);
        }

        public bool CanExecute(object parameter)
        {
            return canExecute;
        }

        public void Execute(object parameter)
        {
            toExecute(parameter);
        }
    }
}
