using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Jalnetro.AppBar.Wpf.Settings.ViewModels;
using Jalnetro.ReadAndWrite;

namespace Jalnetro.AppBar.Wpf.Settings.Windows
{
	/// <summary>
	/// The settings window's pages: shows one section's pages, or the pages and controls a search
	/// finds, or the administrator's page. A page gets its view model (kept by the locator) when it is shown.
	/// </summary>
	public partial class SettingsControl : UserControl
	{
		private readonly SettingsViewModelLocator locator = new SettingsViewModelLocator();
		private readonly Dictionary<SettingsSectionControl, Action> viewModelSetters;

		public SettingsControl()
		{
			InitializeComponent();
			viewModelSetters = new Dictionary<SettingsSectionControl, Action>
			{
				{ GeneralSettings, () =>
					{
						GeneralSettings.ToolBarSettings.ViewModel = locator.ToolbarSettingsViewModelInstance;
						GeneralSettings.FeaturesSettings.DataContext = locator.FeaturesSettingsViewModelInstance;
						GeneralSettings.LanguageSettings.ViewModel = locator.LanguageSettingsViewModelInstance;
						GeneralSettings.HotKeysSettings.DataContext = locator.HotKeySettingsViewModelInstance;
						GeneralSettings.AdvancedGeneralSettings.DataContext = locator.AdvancedGeneralSettingsViewModelInstance;
					} },
				{ SpellingGeneralSettings, () => SpellingGeneralSettings.DataContext = locator.SpellingSettingsViewModelInstance },
				{ SpellingVocabSettings, () => SpellingVocabSettings.DataContext = locator.SpellingSettingsViewModelInstance },
				{ StudySkillsSettings, () => StudySkillsSettings.DataContext = locator.StudySkillsSettingsViewModelInstance },
				{ ScreenMaskSettings, () => ScreenMaskSettings.DataContext = locator.ScreenMaskSettingsViewModelInstance },
				{ HomophoneSettings, () => HomophoneSettings.ViewModel = locator.HomophoneSettingsViewModelInstance },
				{ VoiceSettings, () => VoiceSettings.DataContext = locator.VoiceSettingsViewModelInstance },
				{ VocabularySettings, () => VocabularySettings.ViewModel = locator.VocabularySettingsViewModelInstance },
				{ PredictionSettings, () =>
					{
						PredictionSettings.PredictionWindowPanel.DataContext = locator.PredictionWindowSettingsViewModelInstance;
						PredictionSettings.PredictionSpeechPanel.DataContext = locator.PredictionSpeechSettingsViewModelInstance;
						PredictionSettings.PredictionLearningPanel.DataContext = locator.PredictionLearningSettingsViewModelInstance;
					} },
				{ ScanningSettings, () =>
					{
						ScanningSettings.PageCountPanel.DataContext = locator.PageCountSettingsViewModelInstance;
						ScanningSettings.ImageAquistionPanel.DataContext = locator.ImageAquistionSettingsViewModelInstance;
						ScanningSettings.ScanOutputPanel.DataContext = locator.ScanOutputSettingsViewModelInstance;
					} },
				{ ScreenshotReaderSettings, () => ScreenshotReaderSettings.DataContext = locator.ScreenshotReaderSettingsViewModelInstance },
				{ DictionarySettings, () => DictionarySettings.DataContext = locator.DictionarySettingsViewModelInstance },
				{ TalkAndTypeSettings, () => TalkAndTypeSettings.DataContext = locator.RecognitionSettingsViewModelInstance },
				{ TalkAndTypeDictationSettings, () => TalkAndTypeDictationSettings.DataContext = locator.RecognitionSettingsViewModelInstance },
				{ TranslationSettings, () => TranslationSettings.DataContext = locator.TranslationSettingsViewModelInstance },
				{ VoiceNoteSettings, () => VoiceNoteSettings.DataContext = locator.VoiceNoteViewModelInstance },
				{ AboutSettings, () => AboutSettings.DataContext = locator.AboutSettingsViewModelInstance },
				{ AdminSettings, () => AdminSettings.DataContext = locator.AdminSettingsViewModelInstance }
			};
		}

		/// <summary>
		/// The window whose menu the exam mode changes.
		/// </summary>
		public ISettingSectionToggle SettingSectionToggle { get; set; }

		public bool AdminMode { get; private set; }

		private AdminSettingsViewModel AdminViewModel
		{
			get { return locator.AdminSettingsViewModelInstance; }
		}

		/// <summary>
		/// Shows the pages of the section named by a menu button's Tag, each with all its controls.
		/// </summary>
		public void ShowSettingSection(string section)
		{
			foreach (SettingsSectionControl page in viewModelSetters.Keys)
			{
				ShowPage(page, (string)page.Tag == section);
				foreach (FrameworkElement control in Sections(page).SelectMany(p => p.SettingControls))
				{
					control.Visibility = Visibility.Visible;
				}
			}
		}

		/// <summary>
		/// Shows the controls whose search terms hold the text, and the pages that hold them.
		/// </summary>
		public void DoSettingSearch(string text)
		{
			string term = text.ToLower();
			foreach (SettingsSectionControl page in viewModelSetters.Keys.Where(p => p != AdminSettings))
			{
				bool found = false;
				foreach (KeyValuePair<FrameworkElement, string> searchTerm in Sections(page).SelectMany(p => p.SearchTerms))
				{
					bool match = searchTerm.Value.Contains(term);
					searchTerm.Key.Visibility = match ? Visibility.Visible : Visibility.Collapsed;
					found |= match;
				}
				ShowPage(page, found);
			}
			ShowPage(AdminSettings, false);
		}

		public void EnableAdminMode()
		{
			AdminMode = true;
			foreach (SettingsSectionControl page in viewModelSetters.Keys)
			{
				ShowPage(page, page == AdminSettings);
			}
			AdminViewModel.SettingSectionToggle = SettingSectionToggle;
		}

		public void DisableAdminMode()
		{
			AdminMode = false;
			ShowPage(AdminSettings, false);
		}

		/// <summary>
		/// Asks for the administrator's password, checked against the network users' administrator
		/// or, in group mode, the stored settings-window password.
		/// </summary>
		public bool ShowAdminPassword(bool groupMode)
		{
			AdminPasswordViewModel viewModel = new AdminPasswordViewModel();
			if (groupMode && viewModel.DoesAdminPasswordExist())
			{
				viewModel.UserPassword = viewModel.Password;
				viewModel.Password = string.Empty;
			}
			return viewModel.LoadAdminPasswordWindow(viewModel);
		}

		/// <summary>
		/// Asks for a password; true when the entry is the given password.
		/// </summary>
		public bool ShowPassword(string password)
		{
			AdminPasswordViewModel viewModel = new AdminPasswordViewModel { ShowPasswordOnly = true };
			return viewModel.LoadAdminPasswordWindow(viewModel) && viewModel.Password == password;
		}

		public void PrePopulateExamUsers()
		{
			AdminViewModel.LoadUsers();
		}

		/// <summary>
		/// "Turn off exam mode" shows while exam mode is on, "Clear schedule" while dates are set.
		/// </summary>
		public void SetTurnOffClearScheduleButtonVisibility()
		{
			AdminSettings.TurnOffExam.Visibility = AdminViewModel.ExamMode ? Visibility.Visible : Visibility.Collapsed;
			AdminSettings.btClearSchedule.Visibility = AdminViewModel.DateRangeSet ? Visibility.Visible : Visibility.Collapsed;
		}

		public void SetDateRangeDisplay()
		{
			AdminViewModel.ShowDateRange();
		}

		/// <summary>
		/// The page and the section controls it holds.
		/// </summary>
		private IEnumerable<SettingsSectionControl> Sections(SettingsSectionControl page)
		{
			if (page == GeneralSettings)
			{
				return new SettingsSectionControl[] { GeneralSettings, GeneralSettings.ToolBarSettings, GeneralSettings.FeaturesSettings, GeneralSettings.LanguageSettings, GeneralSettings.HotKeysSettings, GeneralSettings.AdvancedGeneralSettings };
			}
			return new[] { page };
		}

		private void ShowPage(SettingsSectionControl page, bool show)
		{
			if (show)
			{
				viewModelSetters[page]();
			}
			page.Visibility = show ? Visibility.Visible : Visibility.Collapsed;
		}
	}
}
