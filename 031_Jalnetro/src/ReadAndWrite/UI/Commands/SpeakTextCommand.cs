using System;
using System.Windows.Input;

namespace Jalnetro.ReadAndWrite.UI.Commands
{
	/// <summary>
	/// Speaks the text given as the command's parameter in the toolbar's voice, which follows the
	/// speech settings' voice and speed.
	/// </summary>
	public class SpeakTextCommand : ICommand
	{
		public event EventHandler CanExecuteChanged
		{
			add { }
			remove { }
		}

		public bool CanExecute(object parameter)
		{
			return !string.IsNullOrEmpty(parameter as string);
		}

		public void Execute(object parameter)
		{
			global::RW8.Speech.GetInstance().Speak((string)parameter, true);
		}
	}
}
