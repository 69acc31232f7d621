using System;
using System.Speech.Synthesis;
using System.Windows.Input;

namespace Jalnetro.ReadAndWrite.UI.Commands
{
	/// <summary>
	/// Speaks the text given as the command's parameter with the voice and speed of the speech
	/// settings (speed 0 to 100, 50 the voice's own).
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
			SpeechSettings speech = global::ApplicationSettings.Instance.Speech;
			SpeechSynthesizer synthesizer = new SpeechSynthesizer();
			if (!string.IsNullOrEmpty(speech.CurrentVoice))
			{
				synthesizer.SelectVoice(speech.CurrentVoice);
			}
			synthesizer.Rate = (speech.VoiceSpeed - 50) / 5;
			synthesizer.SpeakCompleted += (sender, e) => synthesizer.Dispose();
			synthesizer.SpeakAsync((string)parameter);
		}
	}
}
