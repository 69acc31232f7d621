using Jalnetro.ReadAndWrite.UI;

namespace Jalnetro.AppBar.Wpf.Settings.ViewModels
{
	/// <summary>
	/// The vocabulary tool's options, written straight to its settings.
	/// </summary>
	public class VocabularySettingsViewModel : ObservableObject
	{
		private readonly VocabularySettings vocabularySettings;

		public VocabularySettingsViewModel(VocabularySettings vocabularySettings)
		{
			this.vocabularySettings = vocabularySettings;
		}

		public bool ShowVocabWindow
		{
			get { return vocabularySettings.ShowVocabWindow; }
			set
			{
				if (vocabularySettings.ShowVocabWindow != value)
				{
					vocabularySettings.ShowVocabWindow = value;
					RaisePropertyChangedEvent("ShowVocabWindow");
				}
			}
		}

		public bool IncludeImages
		{
			get { return vocabularySettings.IncludeImages; }
			set
			{
				if (vocabularySettings.IncludeImages != value)
				{
					vocabularySettings.IncludeImages = value;
					RaisePropertyChangedEvent("IncludeImages");
				}
			}
		}

		public bool IncludeDefinitions
		{
			get { return vocabularySettings.IncludeDefinitions; }
			set
			{
				if (vocabularySettings.IncludeDefinitions != value)
				{
					vocabularySettings.IncludeDefinitions = value;
					RaisePropertyChangedEvent("IncludeDefinitions");
				}
			}
		}
	}
}
