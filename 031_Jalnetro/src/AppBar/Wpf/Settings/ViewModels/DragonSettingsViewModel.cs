using Jalnetro.ReadAndWrite.UI;
using RW8;

namespace Jalnetro.AppBar.Wpf.Settings.ViewModels
{
	/// <summary>
	/// The Dragon page's view model; no page binds to it yet.
	/// </summary>
	public class DragonSettingsViewModel : ObservableObject
	{
		public DragonSettingsViewModel(SpeechSettings speechSettings, SpeechHookListener speechHookListener)
		{
		}
	}
}
