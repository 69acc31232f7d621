/*
 * Hosts a menu of settings-section buttons beside a Settings control: clicking a button reads its
 * Tag, asks Settings to show that section, then restyles every button so only the chosen one looks
 * selected. The constructor binds the window to the shared ApplicationSettings instance and loads
 * the licence to decide whether the homophone button may appear. It then picks the visible buttons
 * and the opening section from exam mode, lock-down mode, language and market. The search box
 * either filters settings through Settings or, when the typed text equals a fixed keyword, runs an
 * admin password prompt whose kind depends on a Setup.ini file under the common application data
 * folder. lastSettingsSectionSelected is shared by these paths so that clearing the search returns
 * to the section last opened.
 */
namespace Jalnetro.AppBar.Wpf.Settings
{
    using System;
    using System.Configuration;
    using System.Diagnostics;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using CommonControls;
    using MaterialDesignThemes.Wpf;
    using RW8;
    using Settings.Windows;
    using Jalnetro.ReadAndWrite.Licensing;
    using Jalnetro_Presentation_Services;
    using Localization = CommonControls.Resources;

    public partial class SettingsWindow : RWBaseWindow, ISettingSectionToggle
    {
        /// <summary>
        /// Reads one value from an INI-format file into retVal, using def when the key is absent;
        /// in this class only IsSharedUserSetup calls it.
        /// </summary>
        [DllImport("kernel32", CharSet = CharSet.Ansi)]
        private static extern int GetPrivateProfileString(
                       string section,
                       string key,
                       string def,
                       StringBuilder retVal,
                       int size,
                       string filePath);

        /// <summary>
        /// Keys matched by InitialiseWindowAtCorrectSection after it lower-cases the caller's text,
        /// so they must stay lower case: "About" becomes "about" and matches AboutSettingsSection,
        /// while "ABOUT" would only match if the constant stayed lower case.
        /// </summary>
        public class SectionNames
        {
            #region Fields

            /// <summary>
            /// About Settings Section
            /// </summary>
            public const string AboutSettingsSection = "about";

            /// <summary>
            /// Screen masking settings section.
            /// </summary>
            public const string ScreenMaskingSettingsSection = "screenmasking";

            /// <summary>
            /// Talk&type settings section.
            /// </summary>
            public const string TalkAndTypeSettingsSection = "talk&type";

            #endregion Fields
        }
        
        #region Fields

        /// <summary>
        /// Holds a reference of the last clicked menu button
        /// </summary>
        private Button lastSettingsSectionSelected;

        /// <summary>
        /// Used in locations where we have to check for group mode instead of instance mode
        /// </summary>
        private bool GroupMode;

        /// <summary>
        /// True of the homophone section is enabled for certain locales
        /// </summary>
        private bool homophoneSectionIsAllowed = false;

        /// <summary>
        /// Holds the license object
        /// </summary>
        private RWLicence _licence;

        #endregion Fields


        #region Constructors

        public SettingsWindow(string windowTitle)
        {
            this.InitializeComponent();
            // InitializeComponent must run first because every named button is null until then;
            // starting at the General button gives the search box a section to return to before
            // any click.
            lastSettingsSectionSelected = this.GeneralMenuButton;

            // XAML bindings in this window read and write the single shared settings instance, so
            // changes made here are visible wherever ApplicationSettings.Instance is used.
            this.DataContext = ApplicationSettings.Instance;

            // Hands this window to the Settings control as its ISettingSectionToggle, giving it a
            // route back to SetSectionVisibility.
            this.Settings.SettingSectionToggle = this;

            _licence = new RWLicence();
            // Load must come before the check below, which reads Market and CultureIndicator from
            // the loaded licence.
            _licence.Load();

            // The homophone section is allowed for one market value or for US and Canada cultures;
            // the flag is kept because both visibility methods re-show the homophone button only
            // while it is true.
            if (_licence.Market == MarketPlace.EagleHouiseMarket || _licence.CultureIndicator == Jalnetro.ReadAndWrite.Licensing.Culture.US || _licence.CultureIndicator == Jalnetro.ReadAndWrite.Licensing.Culture.Canada)
            {
                HomophoneMenuButton.Visibility = Visibility.Visible;
                homophoneSectionIsAllowed = true;
            }

            // Lock-down opens at Screen Masking and exam mode opens at Speech, and both then hide
            // most buttons; outside these modes the language and market rules run and General
            // opens. Lock-down opens at Screen Masking because HideShowExamMenuItems collapses the
            // Speech button in that mode.
            if (ApplicationSettings.Instance.AppBar.ExamMode || ApplicationSettings.Instance.AppBar.LockDownMode)
            {
                if (ApplicationSettings.Instance.AppBar.LockDownMode)
                {
                    HandleSettingsSectionButtonClick(ScreenMaskMenuButton);
                    HideShowExamMenuItems(true, (RW8.Locale)Licence.GetInstance().LocaleFromLocaleFolder);
                }
                else
                {
                    HandleSettingsSectionButtonClick(SpeechMenuButton);
                    HideShowExamMenuItems(true, (RW8.Locale)Licence.GetInstance().LocaleFromLocaleFolder);
                }
            }
            else
            {
                HideShowMenuItems();
                HandleSettingsSectionButtonClick(GeneralMenuButton);
            }

            // Re-runs the normal visibility rules whenever the UI culture changes.
            Localization.Instance.CultureChanged += Instance_CultureChanged;
        }

        private void Instance_CultureChanged(object sender, EventArgs e)
        {
            // Exam and lock-down keep their restricted menu, so a culture change leaves the
            // buttons alone in those modes.
            if (!ApplicationSettings.Instance.AppBar.ExamMode && !ApplicationSettings.Instance.AppBar.LockDownMode)
            {
                HideShowMenuItems();
            }
        }

        /// <summary>
        /// Applies the normal menu rules in three passes, and later passes override earlier ones.
        /// Example: language "en", market US, homophone allowed: homophone and both talk-and-type
        /// buttons are made visible, then the market pass collapses TalkAndTypeMenuButton, leaving
        /// only the dictation button. With "fr" both talk-and-type buttons and the homophone button
        /// stay collapsed whatever the market.
        /// </summary>
        private void HideShowMenuItems()
        {
            if (ApplicationSettings.Instance.AppBar.Language == "ar" || ApplicationSettings.Instance.AppBar.Language == "fr" || ApplicationSettings.Instance.AppBar.Language == "es")
            {
                TalkAndTypeMenuButton.Visibility = Visibility.Collapsed;
                TalkAndTypeDictationMenuButton.Visibility = Visibility.Collapsed;
                HomophoneMenuButton.Visibility = Visibility.Collapsed;
            }
            else
            {
                // The homophone button is only ever made visible here when the licence allowed it
                // in the constructor.
                if (homophoneSectionIsAllowed)
                {
                    HomophoneMenuButton.Visibility = Visibility.Visible;
                }

                TalkAndTypeMenuButton.Visibility = Visibility.Visible;
                TalkAndTypeDictationMenuButton.Visibility = Visibility.Visible;
            }

            // ServiceBridgeLanguages do not support 'Speller' functionality
            // for now arabic is not supported in neither speller nor azure language services
            // so adding arabic to this restriction for now to disable spelling settings.
            if (!LanguageRestriction.GetInstance().IsServiceBridgeLanguage(ApplicationSettings.Instance.AppBar.Language) && ApplicationSettings.Instance.AppBar.Language != "ar")
            {
                // Inside exam mode this branch leaves the spelling button's current visibility
                // unchanged rather than collapsing it.
                if (!ApplicationSettings.Instance.AppBar.ExamMode)
                {
                    SpellingMenuButton.Visibility = Visibility.Visible;
                }
            }
            else
            {
                SpellingMenuButton.Visibility = Visibility.Collapsed;
            }

            // At most one of the two talk-and-type buttons can survive this pass: US keeps the
            // dictation button and every other market keeps the plain one.
            if (ApplicationSettings.Instance.AppBar.Market == AppBarSettings.Marketplace.US)
            {
                TalkAndTypeMenuButton.Visibility = Visibility.Collapsed;
            }
            else
            {
                TalkAndTypeDictationMenuButton.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// With examMode true it collapses nearly every button and sets Screen Masking from the
        /// feature list; with false it shows them all again, re-showing homophone only when allowed
        /// and one talk-and-type button chosen by market. The false branch applies no language
        /// rule.
        /// </summary>
        public void HideShowExamMenuItems(bool examMode, RW8.Locale locale)
        {
            if (examMode)
            {               
                SpellingMenuButton.Visibility = Visibility.Collapsed;
                PredictionMenuButton.Visibility = Visibility.Collapsed;
                // For the PAK locale the General button stays visible in exam mode.
                if (locale != RW8.Locale.PAK) // in PAK, General Menu will be displayed for Screen Masking Login page. 
                {
                    GeneralMenuButton.Visibility = Visibility.Collapsed;
                }
                DictionaryMenuButton.Visibility = Visibility.Collapsed;
                ScanningMenuButton.Visibility = Visibility.Collapsed;
                ScreenshotReaderMenuButton.Visibility = Visibility.Collapsed;
                HomophoneMenuButton.Visibility = Visibility.Collapsed;
                StudySkillsMenuButton.Visibility = Visibility.Collapsed;
                TranslationMenuButton.Visibility = Visibility.Collapsed;
                VocabularyMenuButton.Visibility = Visibility.Collapsed;
                VoiceNoteMenuButton.Visibility = Visibility.Collapsed;
                AboutMenuButton.Visibility = Visibility.Collapsed;
                TalkAndTypeDictationMenuButton.Visibility = Visibility.Collapsed;
                TalkAndTypeMenuButton.Visibility = Visibility.Collapsed;

                // Lock-down hides Speech as well, so Screen Masking is the only section that can
                // stay visible besides General for PAK.
                if (ApplicationSettings.Instance.AppBar.LockDownMode)
                {
                    SpeechMenuButton.Visibility = Visibility.Collapsed;
                }

                // The first feature item named "ToolbarScreenMasking" decides the Screen Masking
                // button; if no item has that name, the button keeps whatever visibility it had.
                foreach (FeatureItem feature in ApplicationSettings.Instance.AppBar.FeatureItems)
                {
                    if (feature.sUIName == "ToolbarScreenMasking")
                    {
                        if (feature.sStatus == true)
                        {
                            ScreenMaskMenuButton.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            ScreenMaskMenuButton.Visibility = Visibility.Collapsed;
                        }
                        break;
                    }
                }
            }
            else
            {
                // Restores the full menu.
                SpellingMenuButton.Visibility = Visibility.Visible;
                PredictionMenuButton.Visibility = Visibility.Visible;
                GeneralMenuButton.Visibility = Visibility.Visible;
                DictionaryMenuButton.Visibility = Visibility.Visible;
                ScanningMenuButton.Visibility = Visibility.Visible;
                ScreenshotReaderMenuButton.Visibility = Visibility.Visible;
                if (homophoneSectionIsAllowed)
                {
                    HomophoneMenuButton.Visibility = Visibility.Visible;
                }
                ScreenMaskMenuButton.Visibility = Visibility.Visible;
                StudySkillsMenuButton.Visibility = Visibility.Visible;
                TranslationMenuButton.Visibility = Visibility.Visible;
                VocabularyMenuButton.Visibility = Visibility.Visible;
                VoiceNoteMenuButton.Visibility = Visibility.Visible;
                AboutMenuButton.Visibility = Visibility.Visible;
                SpeechMenuButton.Visibility = Visibility.Visible;

                if (ApplicationSettings.Instance.AppBar.Market == AppBarSettings.Marketplace.US)
                {
                    TalkAndTypeDictationMenuButton.Visibility = Visibility.Visible;
                }
                else
                {
                    TalkAndTypeMenuButton.Visibility = Visibility.Visible;
                }
            }
        }

     
        /// <summary>
        /// Runs the whole first constructor, including its choice of opening section, then
        /// reapplies the default Window style and jumps to the named section, which replaces that
        /// first choice.
        /// </summary>
        public SettingsWindow(string windowTitle, string button) : this(windowTitle)
        {
            // FindResource throws if no style is keyed by the Window type.
            Style = (Style)FindResource(typeof(Window));

            this.InitialiseWindowAtCorrectSection(button);
        }

        /// <summary>
        /// Maps a section name to its menu button and shows it; any unknown name falls back to
        /// General, and a null name throws at ToLower. Example: "Talk&amp;Type" lower-cases to
        /// "talk&amp;type", and with market US selects the dictation button.
        /// </summary>
        private void InitialiseWindowAtCorrectSection(string settingsSection)
        {
            switch (settingsSection.ToLower())
            {
                case SectionNames.AboutSettingsSection:
                    lastSettingsSectionSelected = this.AboutMenuButton;
                    break;
                case SectionNames.ScreenMaskingSettingsSection:
                    lastSettingsSectionSelected = this.ScreenMaskMenuButton;
                    break;
                case SectionNames.TalkAndTypeSettingsSection:
                    if (ApplicationSettings.Instance.AppBar.Market == AppBarSettings.Marketplace.US)
                    {
                        lastSettingsSectionSelected = this.TalkAndTypeDictationMenuButton;
                    }
                    else
                    {
                        lastSettingsSectionSelected = this.TalkAndTypeMenuButton;
                    }

                    break;
                default:
                    lastSettingsSectionSelected = this.GeneralMenuButton;
                    break;
            }

            // Leaves admin mode before switching, so opening any section always ends an admin
            // session.
            if (this.Settings.AdminMode)
            {
                this.Settings.DisableAdminMode();
            }

            this.HandleSettingsSectionButtonClick(this.lastSettingsSectionSelected);
        }

        /// <summary>
        /// Shows the settings window at the specified settings section.
        /// </summary>
        /// <param name="settingsSection">THe settings section.</param>
        public void ShowWindowAtSpecifiedSettingsSection(string settingsSection)
        {
            // Selects and displays the section first, then shows the window through the base
            // class's ShowWindow.
            this.InitialiseWindowAtCorrectSection(settingsSection);

            this.ShowWindow();
        }

        /// <summary>
        /// Handler for the menu buttons; sender must be a Button or the cast throws. Recording it
        /// first lets an emptied search box return here.
        /// </summary>
        private void SectionButtonClick(object sender, RoutedEventArgs e)
        {
            Button activeTab = (Button)sender;
            lastSettingsSectionSelected = activeTab;

            if (this.Settings.AdminMode)
            {
                this.Settings.DisableAdminMode();
            }

            HandleSettingsSectionButtonClick(activeTab);
        }

        /// <summary>
        /// Shows the section, then moves the highlight; both callers rely on this pair staying
        /// together.
        /// </summary>
        private void HandleSettingsSectionButtonClick(Button button)
        {
            DisplayRequiredSettingsSection(button);
            HighlightClickedMenuButton(button);
        }

        /// <summary>
        /// The button's Tag must hold the section key that Settings understands. A missing Tag
        /// throws on ToString, which is caught and traced, so the highlight still moves even though
        /// the section did not change.
        /// </summary>
        private void DisplayRequiredSettingsSection(Button clickedButton)
        {
            try
            {
                string settingSection = clickedButton.Tag.ToString();
                Settings.ShowSettingSection(settingSection);
            }
            catch (Exception classException)
            {
                Trace.WriteLine(classException.ToString());
            }
        }

        /// <summary>
        /// Resets all sixteen menu buttons to the plain style before marking the clicked one, so a
        /// button added to the menu must also be added to this list or it can stay highlighted.
        /// </summary>
        private void HighlightClickedMenuButton(Button clickedButton)
        {
            GeneralMenuButton.Style = (Style)Application.Current.Resources["SettingSectionButtonStyle"];
            SpeechMenuButton.Style = (Style)Application.Current.Resources["SettingSectionButtonStyle"];
            TalkAndTypeDictationMenuButton.Style = (Style)Application.Current.Resources["SettingSectionButtonStyle"];
            TalkAndTypeMenuButton.Style = (Style)Application.Current.Resources["SettingSectionButtonStyle"];
            DictionaryMenuButton.Style = (Style)Application.Current.Resources["SettingSectionButtonStyle"];
            PredictionMenuButton.Style = (Style)Application.Current.Resources["SettingSectionButtonStyle"];
            VoiceNoteMenuButton.Style = (Style)Application.Current.Resources["SettingSectionButtonStyle"];
            ScreenshotReaderMenuButton.Style = (Style)Application.Current.Resources["SettingSectionButtonStyle"];
            ScanningMenuButton.Style = (Style)Application.Current.Resources["SettingSectionButtonStyle"];
            StudySkillsMenuButton.Style = (Style)Application.Current.Resources["SettingSectionButtonStyle"];
            VocabularyMenuButton.Style = (Style)Application.Current.Resources["SettingSectionButtonStyle"];
            AboutMenuButton.Style = (Style)Application.Current.Resources["SettingSectionButtonStyle"];
            SpellingMenuButton.Style = (Style)Application.Current.Resources["SettingSectionButtonStyle"];
            ScreenMaskMenuButton.Style = (Style)Application.Current.Resources["SettingSectionButtonStyle"];
            TranslationMenuButton.Style = (Style)Application.Current.Resources["SettingSectionButtonStyle"];
            HomophoneMenuButton.Style = (Style)Application.Current.Resources["SettingSectionButtonStyle"];
            clickedButton.Style = (Style)Application.Current.Resources["SettingSectionSelectedButtonStyle"];
        }

        #endregion Constructors

        private void SearchBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Prompts for admin access and returns true only when the prompt succeeds. When Setup.ini
        /// exists and IsSharedUserSetup returns false, it uses the group admin prompt and pre-fills
        /// exam users. Otherwise it passes the decrypted stored password to ShowPassword.
        /// Exceptions are traced and give false. Once GroupMode is set to true, this class never
        /// sets it back.
        /// </summary>
        public bool AdminSettingsEnabled()
        {
            bool result = false;
            string adminPW = string.Empty;
            try
            {
                // The trailing backslash lets "Setup.ini" be appended directly to this folder
                // path.
                string commonAppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\" + "Jalnetro" + "\\" + "ReadAndWrite\\";
                if (File.Exists(commonAppDataPath + "Setup.ini"))
                {
                    if (!IsSharedUserSetup(commonAppDataPath + "Setup.ini"))
                    {
                        GroupMode = true;
                        if (this.Settings.ShowAdminPassword(GroupMode))
                        {
                            this.Settings.EnableAdminMode();
                            this.Settings.PrePopulateExamUsers();
                            result = true;
                        }
                    }
                    else
                    {
                        adminPW = ApplicationSettings.Instance.AppBar.SettingsWindow;
                        // The stored value from AppBar.SettingsWindow is decrypted and handed to
                        // ShowPassword; admin mode turns on only when that call returns true.
                        if (this.Settings.ShowPassword(Encryption.Decrypt(adminPW, "")))
                        {
                            this.Settings.EnableAdminMode();
                            result = true;
                        }
                    }
                }
                else
                {
                    adminPW = ApplicationSettings.Instance.AppBar.SettingsWindow;
                    if (this.Settings.ShowPassword(Encryption.Decrypt(adminPW, "")))
                    {
                        this.Settings.EnableAdminMode();
                        result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Error in method:" + ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Returns true when the ADMIN section's UserFolderPath lies under the common application
        /// data folder. Up to 255 characters are read and one trailing backslash is removed.
        /// Example: "C:\ProgramData\App\Users\" is trimmed to "C:\ProgramData\App\Users", which
        /// contains "C:\ProgramData", so the result is true. An empty or missing value, or any
        /// exception, gives false.
        /// </summary>
        private bool IsSharedUserSetup(string filePath)
        {
            StringBuilder value = new StringBuilder(255);
            string sharedUserFolderPath = string.Empty;
            bool result = false;
            try
            {
                GetPrivateProfileString("ADMIN", "UserFolderPath", "", value, 255, filePath);
                sharedUserFolderPath = value.ToString().Trim();
                if (sharedUserFolderPath.LastIndexOf("\\") == sharedUserFolderPath.Length - 1)
                {
                    sharedUserFolderPath = sharedUserFolderPath.Substring(0, sharedUserFolderPath.Length - 1);
                }
                if (sharedUserFolderPath.Contains(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)))
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Error in method: " + ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Typing the keyword (compared case-insensitively) outside lock-down sends an analytics
        /// event and starts an admin prompt. A successful prompt returns early after setting up the
        /// admin view. If there is no Setup.ini, AdminSettingsEnabled runs and the method returns
        /// whatever that prompt's outcome. If the Setup.ini prompt is declined, control falls
        /// through, so admin mode ends and the keyword is searched like any other text.
        /// </summary>
        private void SearchBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox searchBox = (TextBox)sender;

            if (String.Compare(searchBox.Text, @"AdminSettings", true) == 0 && !ApplicationSettings.Instance.AppBar.LockDownMode)
            {
                Analytics.Analytics.Send("Admin Settings Accessed - " + Analytics.Analytics.EventAction.H, 0);
                string commonAppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\" + "Jalnetro" + "\\" + "ReadAndWrite\\";
                if (File.Exists(commonAppDataPath + "Setup.ini"))
                {
                    if (!IsSharedUserSetup(commonAppDataPath + "Setup.ini"))
                    {
                        GroupMode = true;
                    }
                    // When Setup.ini exists but IsSharedUserSetup returns true, GroupMode keeps
                    // its earlier value, and this path uses ShowAdminPassword rather than
                    // ShowPassword.
                    if (this.Settings.ShowAdminPassword(GroupMode))
                    {
                        this.Settings.EnableAdminMode();
                        this.Settings.PrePopulateExamUsers();
                        this.Settings.SetTurnOffClearScheduleButtonVisibility();
                        this.Settings.SetDateRangeDisplay();
                        return;
                    }
                }
                else
                {
                    AdminSettingsEnabled();
                    this.Settings.SetTurnOffClearScheduleButtonVisibility();
                    return;
                }
            }

            // Any text other than an accepted keyword ends admin mode.
            if (this.Settings.AdminMode)
            {
                this.Settings.DisableAdminMode();
            }

            // In exam or lock-down mode searching does nothing further; otherwise empty text
            // returns to the last chosen section and other text is passed to DoSettingSearch.
            if (!ApplicationSettings.Instance.AppBar.ExamMode && !ApplicationSettings.Instance.AppBar.LockDownMode)
            {
                if (string.IsNullOrEmpty(searchBox.Text))
                {
                    HandleSettingsSectionButtonClick(lastSettingsSectionSelected);
                }
                else
                {
                    this.Settings.DoSettingSearch(searchBox.Text);
                }
            }
        }

        private void SearchBox_FocusableChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// When the box loses focus, any non-empty search text is sent to analytics; e.Source must
        /// be the TextBox for the casts to succeed.
        /// </summary>
        private void SearchBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(((TextBox)e.Source).Text))
            {
                Analytics.Analytics.Send("Search Text - " + Analytics.Analytics.EventAction.H + " - " + ((TextBox)e.Source).Text, 0);
            }
        }

        private void appBarSettings_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Logs every key previewed by the window, for tracing only.
            Trace.WriteLine("Access Key Pressed:" + e.Key.ToString());
        }

        /// <summary>
        /// Determines whether a settings section be visible or not.
        /// </summary>
        /// <param name="sectionName">Name of the section.</param>
        /// <param name="visible">if set to <c>true</c> the selected menu item is visible else it is hidden.</param>
        public void SetSectionVisibility(string sectionName, bool visible)
        {
            // Only the exact name "Screen Masking" changes anything; any other name is traced and
            // ignored. Reachable through the ISettingSectionToggle reference handed to Settings in
            // the constructor.
            Trace.WriteLine("Setting visibility for section - " + sectionName);
            if (sectionName == "Screen Masking")
            {
                this.ScreenMaskMenuButton.Visibility = visible ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Closes the colour picker popups of all five screen-mask sub-settings, so pressing Escape
        /// leaves none of them open.
        /// </summary>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Trace.WriteLine("Escape was pressed");
            this.Settings.ScreenMaskSettings.ChangePageColourSettings.CloseColourPickerPopup();
            this.Settings.ScreenMaskSettings.TintScreenSettings.CloseColourPickerPopup();
            this.Settings.ScreenMaskSettings.TintTypingLineSettings.CloseColourPickerPopup();
            this.Settings.ScreenMaskSettings.UnderlineCursorSettings.CloseColourPickerPopup();
            this.Settings.ScreenMaskSettings.UnderlineTypingLineSettings.CloseColourPickerPopup();
        }
    }
}
