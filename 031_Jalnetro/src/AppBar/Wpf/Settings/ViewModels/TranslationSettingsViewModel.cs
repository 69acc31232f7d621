using Jalnetro.ReadAndWrite.UI;

namespace Jalnetro.AppBar.Wpf.Settings.ViewModels
{
	/// <summary>
	/// The translator's option, written straight to its settings.
	/// </summary>
	public class TranslationSettingsViewModel : ObservableObject
	{
		private readonly TranslationSettings translationSettings;

		public TranslationSettingsViewModel(TranslationSettings translationSettings)
		{
			this.translationSettings = translationSettings;
		}

		public bool SimpleTranslation
		{
			get { return translationSettings.SimpleTranslation; }
			set
			{
				if (translationSettings.SimpleTranslation != value)
				{
					translationSettings.SimpleTranslation = value;
					RaisePropertyChangedEvent("SimpleTranslation");
				}
			}
		}
	}
}
