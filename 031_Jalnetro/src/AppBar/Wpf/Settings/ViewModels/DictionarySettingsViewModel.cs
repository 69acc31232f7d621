using Jalnetro.ReadAndWrite.UI;
using RW8;

namespace Jalnetro.AppBar.Wpf.Settings.ViewModels
{
	/// <summary>
	/// The dictionary's options, written straight to its settings.
	/// </summary>
	public class DictionarySettingsViewModel : ObservableObject
	{
		private readonly DictionarySettings dictionarySettings;

		public DictionarySettingsViewModel(DictionarySettings dictionarySettings, AdminFactFinderSettings adminFactFinderSettings)
		{
			this.dictionarySettings = dictionarySettings;
		}

		public bool PopupDictionary
		{
			get { return dictionarySettings.PopupDictionary; }
			set { dictionarySettings.PopupDictionary = value; RaisePropertyChangedEvent("PopupDictionary"); }
		}
	}
}
