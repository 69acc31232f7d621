using Jalnetro.ReadAndWrite.UI;
using RW8;

namespace Jalnetro.AppBar.Wpf.Settings.ViewModels
{
	/// <summary>
	/// Whether the toolbar's speech works alongside Dragon, written straight to the speech
	/// settings; the speech hook listener follows it.
	/// </summary>
	public class DragonSettingsViewModel : ObservableObject
	{
		private readonly SpeechSettings speechSettings;
		private readonly SpeechHookListener speechHookListener;

		public DragonSettingsViewModel(SpeechSettings speechSettings, SpeechHookListener speechHookListener)
		{
			this.speechSettings = speechSettings;
			this.speechHookListener = speechHookListener;
		}

		public bool UseSpeechWithDragon
		{
			get { return speechSettings.UseSpeechWithDragon; }
			set { speechSettings.UseSpeechWithDragon = value; RaisePropertyChangedEvent("UseSpeechWithDragon"); }
		}
	}
}
