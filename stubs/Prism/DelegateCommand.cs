// Stand-in for Prism's DelegateCommand and DelegateCommand<T> (Prism.Commands), which are not served
// for this framework: commands that run the given method, while the given check (if any) allows.
using System;
using System.Windows.Input;

namespace Prism.Commands
{
	public class DelegateCommand : ICommand
	{
		private readonly Action executeMethod;
		private readonly Func<bool> canExecuteMethod;

		public DelegateCommand(Action executeMethod, Func<bool> canExecuteMethod = null)
		{
			this.executeMethod = executeMethod ?? throw new ArgumentNullException(nameof(executeMethod));
			this.canExecuteMethod = canExecuteMethod;
		}

		public event EventHandler CanExecuteChanged;

		public bool CanExecute(object parameter)
		{
			return canExecuteMethod == null || canExecuteMethod();
		}

		public void Execute(object parameter)
		{
			executeMethod();
		}

		public void RaiseCanExecuteChanged()
		{
			CanExecuteChanged?.Invoke(this, EventArgs.Empty);
		}
	}

	public class DelegateCommand<T> : ICommand
	{
		private readonly Action<T> executeMethod;
		private readonly Func<T, bool> canExecuteMethod;

		public DelegateCommand(Action<T> executeMethod, Func<T, bool> canExecuteMethod = null)
		{
			this.executeMethod = executeMethod ?? throw new ArgumentNullException(nameof(executeMethod));
			this.canExecuteMethod = canExecuteMethod;
		}

		public event EventHandler CanExecuteChanged;

		public bool CanExecute(object parameter)
		{
			return canExecuteMethod == null || canExecuteMethod((T)parameter);
		}

		public void Execute(object parameter)
		{
			executeMethod((T)parameter);
		}

		public void RaiseCanExecuteChanged()
		{
			CanExecuteChanged?.Invoke(this, EventArgs.Empty);
		}
	}
}

// Namespaces the callers import that hold no type they use.
namespace Prism.Regions { internal static class NamespaceMarker { } }
namespace Prism.Modularity { internal static class NamespaceMarker { } }
