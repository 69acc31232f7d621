/*
 * Hands out the view models for the settings pages. Each one is created the first time its
 * property is read, and later reads return the same instance. Each view model is built from a
 * section of the ApplicationSettings singleton; a few also take NetworkApplicationSettings, the
 * shared resources instance or the speech hook listener. Several getters refresh state on later
 * reads, such as reloading lists or re-applying licence and lock-down rules, so a page picks up
 * changes each time it is requested. Because creation is deferred, those singletons need to be
 * ready before a page's property is first read.
 */
namespace Jalnetro.ReadAndWrite
{
    using System.Collections.Generic;
    using Jalnetro.AppBar.Wpf.Settings.ViewModels;
    using RW8;
    using Jalnetro.ReadAndWrite.Licensing;

    /// <summary>
    /// Holds one cached view model per settings page. One locator instance keeps all of them alive,
    /// and a second locator would build its own separate set.
    /// </summary>
    public class SettingsViewModelLocator
    {
        /// <summary>
        /// Each field is null until its property is first read. After that it keeps its view model
        /// for the lifetime of the locator, because no code here clears it.
        /// </summary>
        private AdminSettingsViewModel adminSettingsViewModel;
        private AutoReadSettingsViewModel autoReadSettingsViewModel;
        private HighlightingSettingsViewModel highlightingSettingsViewModel;
        private PronunciationsSettingsViewModel pronunciationsSettingsViewModel;
        private ScreenshotReaderSettingsViewModel screenshotReaderSettingsViewModel;
        private ToolbarSettingsViewModel toolbarSettingsViewModel;

        /// <summary>
        /// These follow the same lazy-cache rule as the fields above, and each is assigned only
        /// inside its own property getter.
        /// </summary>
        private LanguageSettingsViewModel languageSettingsViewModel;
        private FeaturesSettingsViewModel featuresSettingsViewModel;
        private HotKeySettingsViewModel hotkeySettingsViewModel;
        private VoiceSettingsViewModel voiceSettingsViewModel;
        private RecognitionSettingsViewModel recognitionSettingsViewModel;
        private DragonSettingsViewModel dragonSettingsViewModel;
        private DictionarySettingsViewModel dictionarySettingsViewModel;
        private PredictionLearningSettingsViewModel predictionLearningSettingsViewModel;
        private PredictionSpeechSettingsViewModel predictionSpeechSettingsViewModel;
        private PredictionWindowSettingsViewModel predictionWindowSettingsViewModel;
        private StudySkillsSettingsViewModel studySkillsSettingsViewModel;
        private SpellingSettingsViewModel spellingSettingsViewModel;
        private VocabularySettingsViewModel vocabularySettingsViewModel;
        private AboutSettingsViewModel aboutSettingsViewModel;
        private NoteSettingsViewModel noteSettingsViewModel;
        private ImageAquistionSettingsViewModel imageAquistionSettingsViewModel;
        private PageCountSettingsViewModel pageCountSettingsViewModel;
        private ScanOutputSettingsViewModel scanOutputSettingsViewModel;
        private AdvancedGeneralSettingsViewModel advancedGeneralSettingsViewModel;
        private ScreenMaskSettingsViewModel screenMaskSettingsViewModel;
        private TranslationSettingsViewModel translationSettingsViewModel;
        private HomophoneSettingsViewModel homophoneSettingsViewModel;

        /// <summary>
        /// The first read builds the view model from the speech settings and the shared resources.
        /// Every later read returns that cached object without touching it.
        /// </summary>
        public AutoReadSettingsViewModel AutoReadSettingsViewModelInstance
        {
            get
            {
                // Initialise the settings as needed
                if (this.autoReadSettingsViewModel == null)
                {
                    // The arguments are evaluated only on this first read; later reads never
                    // consult the Speech section or the resources again for this view model.
                    this.autoReadSettingsViewModel = new AutoReadSettingsViewModel(ApplicationSettings.Instance.Speech, CommonControls.Resources.Instance);
                }
                return this.autoReadSettingsViewModel;
            }
        }

        /// <summary>
        /// This is the only view model here constructed without arguments, so the locator hands it
        /// no settings object.
        /// </summary>
        public AdvancedGeneralSettingsViewModel AdvancedGeneralSettingsViewModelInstance
        {
            get
            {
                // Initialise the settings as needed
                if (this.advancedGeneralSettingsViewModel == null)
                {
                    this.advancedGeneralSettingsViewModel = new AdvancedGeneralSettingsViewModel();
                }
                return this.advancedGeneralSettingsViewModel;
            }
        }

        public HighlightingSettingsViewModel HighlightingSettingsViewModelInstance
        {
            get
            {
                // Initialise the settings as needed
                if (this.highlightingSettingsViewModel == null)
                {
                    // It uses the same speech settings and resources as the auto-read page but
                    // gets its own separate view model.
                    this.highlightingSettingsViewModel = new HighlightingSettingsViewModel(ApplicationSettings.Instance.Speech, CommonControls.Resources.Instance);
                }
                return this.highlightingSettingsViewModel;
            }
        }

        public PronunciationsSettingsViewModel PronunciationsSettingsViewModelInstance
        {
            get
            {
                // Initialise the settings as needed
                if (this.pronunciationsSettingsViewModel == null)
                {
                    // Besides the local speech settings, this page receives the SayLikeSettings
                    // from NetworkApplicationSettings, so both singletons must exist on first
                    // read.
                    this.pronunciationsSettingsViewModel = new PronunciationsSettingsViewModel(ApplicationSettings.Instance.Speech, NetworkApplicationSettings.Instance.SayLikeSettings, CommonControls.Resources.Instance);
                }
                return this.pronunciationsSettingsViewModel;
            }
        }


        public AdminSettingsViewModel AdminSettingsViewModelInstance
        {
            get
            {
                // Initialise the settings as needed
                if (this.adminSettingsViewModel == null)
                {
                    // It is built only from the Mode of NetworkApplicationSettings, with no
                    // ApplicationSettings section.
                    this.adminSettingsViewModel = new AdminSettingsViewModel(NetworkApplicationSettings.Instance.Mode);
                }
                return this.adminSettingsViewModel;
            }
        }


        public FeaturesSettingsViewModel FeaturesSettingsViewModelInstance
        {
            get
            {
                // Initialise the settings as needed
                if (this.featuresSettingsViewModel == null)
                {
                    // It receives both the whole ApplicationSettings object and its AppBar section
                    // as separate arguments.
                    this.featuresSettingsViewModel = new FeaturesSettingsViewModel(ApplicationSettings.Instance, ApplicationSettings.Instance.AppBar);
                }
                return this.featuresSettingsViewModel;
            }
        }

        public HotKeySettingsViewModel HotKeySettingsViewModelInstance
        {
            get
            {
                // Initialise the settings as needed
                if (this.hotkeySettingsViewModel == null)
                {
                    // It receives the whole ApplicationSettings object rather than one section.
                    this.hotkeySettingsViewModel = new HotKeySettingsViewModel(ApplicationSettings.Instance);
                }
                return this.hotkeySettingsViewModel;
            }
        }

        /// <summary>
        /// Unlike most getters, a later read calls GetCustomWordsList on the cached view model
        /// before returning it. The first read only constructs the view model and does not make
        /// that call.
        /// </summary>
        public SpellingSettingsViewModel SpellingSettingsViewModelInstance
        {
            get
            {
                // Initialise the settings as needed
                if (this.spellingSettingsViewModel == null)
                {
                    this.spellingSettingsViewModel = new SpellingSettingsViewModel(ApplicationSettings.Instance.Spelling);
                }
                else
                    this.spellingSettingsViewModel.GetCustomWordsList();


                return this.spellingSettingsViewModel;
            }
        }

        public ScreenshotReaderSettingsViewModel ScreenshotReaderSettingsViewModelInstance
        {
            get
            {
                // Initialise the settings as needed
                if (this.screenshotReaderSettingsViewModel == null)
                {
                    // It receives the whole ApplicationSettings object plus the resources, not
                    // just one section.
                    this.screenshotReaderSettingsViewModel = new ScreenshotReaderSettingsViewModel(ApplicationSettings.Instance, CommonControls.Resources.Instance);
                }
                return this.screenshotReaderSettingsViewModel;
            }
        }


        public StudySkillsSettingsViewModel StudySkillsSettingsViewModelInstance
        {
            get
            {
                // Initialise the settings as needed
                if (this.studySkillsSettingsViewModel == null)
                {
                    this.studySkillsSettingsViewModel = new StudySkillsSettingsViewModel(ApplicationSettings.Instance.StudySkills, CommonControls.Resources.Instance);
                }
                return this.studySkillsSettingsViewModel;
            }
        }

        public VocabularySettingsViewModel VocabularySettingsViewModelInstance
        {
            get
            {
                // Initialise the settings as needed
                if (this.vocabularySettingsViewModel == null)
                {
                    this.vocabularySettingsViewModel = new VocabularySettingsViewModel(ApplicationSettings.Instance.Vocabulary);
                }
                return this.vocabularySettingsViewModel;
            }
        }

        /// <summary>
        /// ShowLicenseDependantControls runs on every read, first and later, so the toolbar page
        /// re-evaluates its licence-dependent controls each time it is requested.
        /// </summary>
        public ToolbarSettingsViewModel ToolbarSettingsViewModelInstance
        {
            get
            {
                // Initialise the settings as needed
                if (this.toolbarSettingsViewModel == null)
                {
                    this.toolbarSettingsViewModel = new ToolbarSettingsViewModel(ApplicationSettings.Instance.AppBar, CommonControls.Resources.Instance);
                    // This call follows creation immediately, so the first read applies the
                    // licence-dependent layout just as later reads do.
                    toolbarSettingsViewModel.ShowLicenseDependantControls();
                }
                else
                    toolbarSettingsViewModel.ShowLicenseDependantControls();
                return this.toolbarSettingsViewModel;
            }
        }

        /// <summary>
        /// It is built from the AppBar section and the resources, the same arguments the toolbar
        /// page receives.
        /// </summary>
        public LanguageSettingsViewModel LanguageSettingsViewModelInstance
        {
            get
            {
                // Initialise the settings as needed
                if (this.languageSettingsViewModel == null)
                {
                    this.languageSettingsViewModel = new LanguageSettingsViewModel(ApplicationSettings.Instance.AppBar, CommonControls.Resources.Instance);
                }

                return this.languageSettingsViewModel;
            }
        }

        public VoiceSettingsViewModel VoiceSettingsViewModelInstance
        {
            get
            {
                // Initialise the settings as needed
                if (this.voiceSettingsViewModel == null)
                {
                    // It takes the SpeechManager from the SpeechHookListener singleton, so that
                    // listener must be available when this page is first read.
                    this.voiceSettingsViewModel = new VoiceSettingsViewModel(ApplicationSettings.Instance.Speech, global::RW8.SpeechHookListener.Instance.SpeechManager);
                }
                return this.voiceSettingsViewModel;
            }
        }

        public RecognitionSettingsViewModel RecognitionSettingsViewModelInstance
        {
            get
            {
                // Initialise the settings as needed
                if (this.recognitionSettingsViewModel == null)
                {
                    // It needs both the Speech and AppBar sections plus the shared resources.
                    this.recognitionSettingsViewModel = new RecognitionSettingsViewModel(ApplicationSettings.Instance.Speech, ApplicationSettings.Instance.AppBar, CommonControls.Resources.Instance);
                }
                return this.recognitionSettingsViewModel;
            }
        }

        public DragonSettingsViewModel DragonSettingsViewModelInstance
        {
            get
            {
                // Initialise the settings as needed
                if (this.dragonSettingsViewModel == null)
                {
                    // It receives the SpeechHookListener instance itself rather than its
                    // SpeechManager, unlike the voice page.
                    this.dragonSettingsViewModel = new DragonSettingsViewModel(ApplicationSettings.Instance.Speech, global::RW8.SpeechHookListener.Instance);
                }
                return this.dragonSettingsViewModel;
            }
        }

        public DictionarySettingsViewModel DictionarySettingsViewModelInstance
        {
            get
            {
                // Initialise the settings as needed
                if (this.dictionarySettingsViewModel == null)
                {
                    // It combines the Dictionary section with the AdminFactFinderSettings
                    // singleton.
                    this.dictionarySettingsViewModel = new DictionarySettingsViewModel(ApplicationSettings.Instance.Dictionary, global::RW8.AdminFactFinderSettings.Instance);
                }
                return this.dictionarySettingsViewModel;
            }
        }

        /// <summary>
        /// The learning, speech and window prediction pages each get their own view model, but all
        /// three are built from the same Prediction section of ApplicationSettings.
        /// </summary>
        public PredictionLearningSettingsViewModel PredictionLearningSettingsViewModelInstance
        {
            get
            {
                // Initialise the settings as needed
                if (this.predictionLearningSettingsViewModel == null)
                {
                    this.predictionLearningSettingsViewModel = new PredictionLearningSettingsViewModel(ApplicationSettings.Instance.Prediction);
                }
                return this.predictionLearningSettingsViewModel;
            }
        }

        public PredictionSpeechSettingsViewModel PredictionSpeechSettingsViewModelInstance
        {
            get
            {
                // Initialise the settings as needed
                if (this.predictionSpeechSettingsViewModel == null)
                {
                    this.predictionSpeechSettingsViewModel = new PredictionSpeechSettingsViewModel(ApplicationSettings.Instance.Prediction);
                }
                return this.predictionSpeechSettingsViewModel;
            }
        }

        public PredictionWindowSettingsViewModel PredictionWindowSettingsViewModelInstance
        {
            get
            {
                // Initialise the settings as needed
                if (this.predictionWindowSettingsViewModel == null)
                {
                    // On later reads LanguageRestrictedFeatures is called on the cached view
                    // model; the first read only constructs it.
                    this.predictionWindowSettingsViewModel = new PredictionWindowSettingsViewModel(ApplicationSettings.Instance.Prediction);
                }
                else
                    this.predictionWindowSettingsViewModel.LanguageRestrictedFeatures();
                return this.predictionWindowSettingsViewModel;
            }
        }

        /// <summary>
        /// The first read only constructs the view model. Later reads also refresh the expiry date
        /// display and the user information before returning it.
        /// </summary>
        public AboutSettingsViewModel AboutSettingsViewModelInstance
        {
            get
            {
                // Initialise the settings as needed
                if (this.aboutSettingsViewModel == null)
                {
                    this.aboutSettingsViewModel = new AboutSettingsViewModel(ApplicationSettings.Instance, CommonControls.Resources.Instance);
                }
                else
                {
                    // On later requests the workplace theme is read from the toolbar settings, so
                    // this works whether or not the toolbar page has been requested.
                    this.aboutSettingsViewModel.ShowExpiryDateIfNecessary();
                    // The value is read fresh on each later request, so a theme change made since
                    // the last read reaches ShowUserInformation.
                    bool useWorkplaceTheme = ApplicationSettings.Instance.AppBar.UseWorkplaceTheme;
                    this.aboutSettingsViewModel.ShowUserInformation(useWorkplaceTheme);
                }

                return this.aboutSettingsViewModel;
            }
        }

        /// <summary>
        /// It is named VoiceNoteViewModelInstance but returns the NoteSettingsViewModel built from
        /// the VoiceNote section.
        /// </summary>
        public NoteSettingsViewModel VoiceNoteViewModelInstance
        {
            get
            {
                // Initialise the settings as needed
                if (this.noteSettingsViewModel == null)
                {
                    this.noteSettingsViewModel = new NoteSettingsViewModel(ApplicationSettings.Instance.VoiceNote);
                }
                return this.noteSettingsViewModel;
            }
        }

        public ImageAquistionSettingsViewModel ImageAquistionSettingsViewModelInstance
        {
            get
            {
                // Initialise the settings as needed
                if (this.imageAquistionSettingsViewModel == null)
                {
                    // The image acquisition, page count and scan output pages all draw on the
                    // Scanning section; only this one also takes the shared resources.
                    this.imageAquistionSettingsViewModel = new ImageAquistionSettingsViewModel(ApplicationSettings.Instance.Scanning, CommonControls.Resources.Instance);
                }
                return this.imageAquistionSettingsViewModel;
            }
        }

        public PageCountSettingsViewModel PageCountSettingsViewModelInstance
        {
            get
            {
                // Initialise the settings as needed
                if (this.pageCountSettingsViewModel == null)
                {
                    this.pageCountSettingsViewModel = new PageCountSettingsViewModel(ApplicationSettings.Instance.Scanning);
                }
                return this.pageCountSettingsViewModel;
            }
        }

        public ScanOutputSettingsViewModel ScanOutputSettingsViewModelInstance
        {
            get
            {
                // Initialise the settings as needed
                if (this.scanOutputSettingsViewModel == null)
                {
                    this.scanOutputSettingsViewModel = new ScanOutputSettingsViewModel(ApplicationSettings.Instance.Scanning);
                }
                return this.scanOutputSettingsViewModel;
            }
        }

        /// <summary>
        /// The lock-down handling sits outside the null check, so it runs on every read, including
        /// the first.
        /// </summary>
        public ScreenMaskSettingsViewModel ScreenMaskSettingsViewModelInstance
        {
            get
            {
                // Initialise the settings as needed
                if (this.screenMaskSettingsViewModel == null)
                {
                    this.screenMaskSettingsViewModel = new ScreenMaskSettingsViewModel(ApplicationSettings.Instance.ScreenMasking);
                }

                // While LockDownMode is on, each read hides three options and sets the lock-down
                // mask type. When it is off, nothing here turns those options back on, so a view
                // model that has seen lock-down once keeps them hidden.
                if (ApplicationSettings.Instance.AppBar.LockDownMode)
                {
                    this.screenMaskSettingsViewModel.ShowChangePageColor = false;
                    this.screenMaskSettingsViewModel.ShowTintTypingLine = false;
                    this.screenMaskSettingsViewModel.ShowUnderlineTypingLine = false;
                    // This is called after the three flags are cleared, on every read while
                    // lock-down mode is on.
                    this.screenMaskSettingsViewModel.SetLockDownMaskType();
                }
                
                return this.screenMaskSettingsViewModel;
            }
        }

        public TranslationSettingsViewModel TranslationSettingsViewModelInstance
        {
            get
            {
                // Initialise the settings as needed
                if (this.translationSettingsViewModel == null)
                {
                    // It is built from the Translation section only and is not refreshed on later
                    // reads.
                    this.translationSettingsViewModel = new TranslationSettingsViewModel(ApplicationSettings.Instance.Translation);
                }

                return this.translationSettingsViewModel;
            }

        }

        /// <summary>
        /// Later reads call PopulateIgnoreList on the cached view model before returning it. The
        /// first read only constructs it from the Homophones section and the shared resources.
        /// </summary>
        public HomophoneSettingsViewModel HomophoneSettingsViewModelInstance
        {
            get
            {
                // Initialise the settings as needed
                if (this.homophoneSettingsViewModel == null)
                {
                    this.homophoneSettingsViewModel = new HomophoneSettingsViewModel(ApplicationSettings.Instance.Homophones, CommonControls.Resources.Instance);
                }
                else
                    this.homophoneSettingsViewModel.PopulateIgnoreList();

                return this.homophoneSettingsViewModel;
            }
        }

    }
}
