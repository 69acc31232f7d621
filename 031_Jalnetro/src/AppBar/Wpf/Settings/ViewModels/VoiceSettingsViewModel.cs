using Speech.Objects;
using Jalnetro.ReadAndWrite.UI;

namespace Jalnetro.AppBar.Wpf.Settings.ViewModels
{
	/// <summary>
	/// The voice page's options, written straight to the speech settings and to the speech
	/// manager that speaks with them.
	/// </summary>
	public class VoiceSettingsViewModel : ObservableObject
	{
		private readonly SpeechSettings speechSettings;
		private readonly ISpeechManager speechManager;

		public VoiceSettingsViewModel(SpeechSettings speechSettings, ISpeechManager speechManager)
		{
			this.speechSettings = speechSettings;
			this.speechManager = speechManager;
		}

		public int VoiceSpeed
		{
			get { return speechSettings.VoiceSpeed; }
			set
			{
				speechSettings.VoiceSpeed = value;
				speechManager.PrefSpeed = value;
				RaisePropertyChangedEvent("VoiceSpeed");
			}
		}

		public int WordPause
		{
			get { return speechSettings.WordPause; }
			set { speechSettings.WordPause = value; RaisePropertyChangedEvent("WordPause"); }
		}

		public int VoicePitch
		{
			get { return speechSettings.VoicePitch; }
			set { speechSettings.VoicePitch = value; RaisePropertyChangedEvent("VoicePitch"); }
		}
	}
}
