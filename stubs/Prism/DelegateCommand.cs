// Stand-in for Prism's DelegateCommand and DelegateCommand<T> (Prism.Commands), which are not served
// for this framework: commands that run the given method.
using System;
using System.Windows.Input;

namespace Prism.Commands
{
	public class DelegateCommand : ICommand
	{
		private readonly Action executeMethod;

		public DelegateCommand(Action executeMethod)
		{
			this.executeMethod = executeMethod ?? throw new ArgumentNullException(nameof(executeMethod));
		}

		public event EventHandler CanExecuteChanged { add { } remove { } }

		public bool CanExecute(object parameter)
		{
			return true;
		}

		public void Execute(object parameter)
		{
			executeMethod();
		}
	}

	public class DelegateCommand<T> : ICommand
	{
		private readonly Action<T> executeMethod;

		public DelegateCommand(Action<T> executeMethod)
		{
			this.executeMethod = executeMethod ?? throw new ArgumentNullException(nameof(executeMethod));
		}

		public event EventHandler CanExecuteChanged { add { } remove { } }

		public bool CanExecute(object parameter)
		{
			return true;
		}

		public void Execute(object parameter)
		{
			executeMethod((T)parameter);
		}
	}
}

// Namespaces the callers import that hold no type they use.
namespace Prism.Regions { internal static class NamespaceMarker { } }
namespace Prism.Modularity { internal static class NamespaceMarker { } }
