/*
 * Drives the dictionary settings page, where the user moves word-category topics between an
 * available list and a chosen list and then builds a dictionary from the chosen ones. On load,
 * topics from the provider are split into the two lists using the colon-joined category string
 * saved in user settings. Each move, filter and build replaces the bound collections with copies
 * sorted by category. previousDictionaryTopics and useWithMsOfficeOriginalValue record the last
 * loaded or built state, and NeedToBuild compares the live state against them. Leaving or closing
 * with differences shows a dialog that lets the user discard the changes or build.
 */
using AutoCorrect.Core;
using AutoCorrect.Core.Dictionary;
using AutoCorrect.Core.Dto;
using AutoCorrect.Core.Logging;
using AutoCorrect.Core.Providers;
using AutoCorrect.Resources;
using AutoCorrect.UI.MVVM;
using GlobalAutoCorrect.Core.UserSettings;
using MVVM;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;
using System.Windows;
using System.Windows.Input;

namespace AutoCorrect.UI.ViewModels.Settings
{
    internal class SettingsDictionaryViewModel : ViewModel
    {
        private readonly ISettingsDictionaryProvider provider;
        private readonly ISettingsDictionaryBuilder settingsDictionaryBuilder;
        private readonly IUserSettingsRepository userSettingsRepository;
        private readonly IShowDialog shellDialogProvider;
        private readonly IVisualize visualize;
        private readonly ISystemSoftwareCheck systemSoftwareCheck;
        /// <summary>
        /// Started through the shell by RunWordMacro when the Office option is on.
        /// </summary>
        private readonly string wordMacroLocation;
        /// <summary>
        /// Passed both to the builder's delete calls and to the progress dialog that performs the
        /// build.
        /// </summary>
        private readonly string dictionaryOutputFileLocation;

        /// <summary>
        /// Snapshot of YourDictionary taken at load and after each build. It holds the same item
        /// instances, so NeedToBuild can compare it by sequence.
        /// </summary>
        public ObservableCollection<DictionaryWordMapping> previousDictionaryTopics;
        /// <summary>
        /// Value of the Office flag at load or at the last build. NeedToBuild compares the live
        /// flag against it.
        /// </summary>
        private bool useWithMsOfficeOriginalValue;
        private bool useDictionariesWithMsOffice;

        #region Constructor

        /// <summary>
        /// Fills the lists before the commands are created. This overload creates its own
        /// SystemSoftwareCheck; the other one takes it as an argument.
        /// </summary>
        public SettingsDictionaryViewModel(ISettingsDictionaryProvider provider,
            ISettingsDictionaryBuilder settingsDictionaryBuilder,
            IUserSettingsRepository userSettingsRepository,
            IShowDialog shellDialogProvider,
            IVisualize visualize,
            string wordMacroLocation,
            string dictionaryOutputFileLocation)
        {
            if (provider == null)
                throw new ArgumentNullException(nameof(provider));
            if (settingsDictionaryBuilder == null)
                throw new ArgumentNullException(nameof(settingsDictionaryBuilder));
            if (userSettingsRepository == null)
                throw new ArgumentNullException(nameof(userSettingsRepository));
            if (shellDialogProvider == null)
                throw new ArgumentNullException(nameof(shellDialogProvider));
            if (visualize == null)
                throw new ArgumentNullException(nameof(visualize));
            // A blank or whitespace path is rejected with ArgumentNullException as well, not only
            // a null one.
            if (string.IsNullOrWhiteSpace(wordMacroLocation))
                throw new ArgumentNullException(nameof(wordMacroLocation));
            if (string.IsNullOrWhiteSpace(dictionaryOutputFileLocation))
                throw new ArgumentNullException(nameof(dictionaryOutputFileLocation));

            this.provider = provider;
            this.settingsDictionaryBuilder = settingsDictionaryBuilder;
            this.userSettingsRepository = userSettingsRepository;
            this.shellDialogProvider = shellDialogProvider;
            this.visualize = visualize;
            this.systemSoftwareCheck = new SystemSoftwareCheck();
            this.wordMacroLocation = wordMacroLocation;
            this.dictionaryOutputFileLocation = dictionaryOutputFileLocation;

            InitaliseLists(provider, userSettingsRepository);
            AddToDictionaryCommand = new DelegateCommand(AddToYourDictionary);
            RemoveFromAddToDictionaryCollection = new DelegateCommand(RemoveFromYourDictionary);
            BuildCommand = new DelegateCommand(BuildDictionary);
            CloseWindowCommand = new DelegateCommand(CloseWindow);

            SelectedAvailableTopicBool = false;
            SelectedYourDictionaryBool = false;
        }

        public SettingsDictionaryViewModel(ISettingsDictionaryProvider provider,
            ISettingsDictionaryBuilder settingsDictionaryBuilder,
            IUserSettingsRepository userSettingsRepository,
            IShowDialog shellDialogProvider,
            IVisualize visualize,
            ISystemSoftwareCheck systemSoftwareCheck,
            string wordMacroLocation,
            string dictionaryOutputFileLocation)
        {
            if (provider == null)
                throw new ArgumentNullException(nameof(provider));
            if (settingsDictionaryBuilder == null)
                throw new ArgumentNullException(nameof(settingsDictionaryBuilder));
            if (userSettingsRepository == null)
                throw new ArgumentNullException(nameof(userSettingsRepository));
            if (shellDialogProvider == null)
                throw new ArgumentNullException(nameof(shellDialogProvider));
            if (visualize == null)
                throw new ArgumentNullException(nameof(visualize));
            if (systemSoftwareCheck == null)
                throw new ArgumentNullException(nameof(systemSoftwareCheck));
            if (string.IsNullOrWhiteSpace(wordMacroLocation))
                throw new ArgumentNullException(nameof(wordMacroLocation));
            if (string.IsNullOrWhiteSpace(dictionaryOutputFileLocation))
                throw new ArgumentNullException(nameof(dictionaryOutputFileLocation));

            this.provider = provider;
            this.settingsDictionaryBuilder = settingsDictionaryBuilder;
            this.userSettingsRepository = userSettingsRepository;
            this.shellDialogProvider = shellDialogProvider;
            this.visualize = visualize;
            this.systemSoftwareCheck = systemSoftwareCheck;
            this.wordMacroLocation = wordMacroLocation;
            this.dictionaryOutputFileLocation = dictionaryOutputFileLocation;

            InitaliseLists(provider, userSettingsRepository);
            AddToDictionaryCommand = new DelegateCommand(AddToYourDictionary);
            RemoveFromAddToDictionaryCollection = new DelegateCommand(RemoveFromYourDictionary);
            BuildCommand = new DelegateCommand(BuildDictionary);

            SelectedAvailableTopicBool = false;
            SelectedYourDictionaryBool = false;
        }

        /// <summary>
        /// Initalise the available topics and the your dictionary lists
        /// </summary>
        /// <param name="provider"></param>
        /// <param name="userSettingsRepository"></param>
        private void InitaliseLists(ISettingsDictionaryProvider provider, IUserSettingsRepository userSettingsRepository)
        {
            // Initialise the Available collection
            Dictionary<string, string> categoryMappings = provider.GetWordCategoryMappings().Result;

            string selectedDictionaryCategories;
            // Selected categories are stored as one colon-joined string. For example,
            // "Law:Medicine" splits into ["Law", "Medicine"], the same format that
            // updateUserSettings writes back.
            userSettingsRepository.TryGet(UserSettingKeys.DictionarySelectedCategories, out selectedDictionaryCategories);
            var selectedCategoryList = selectedDictionaryCategories.Split(':');

            var availableTopicsList = new List<DictionaryWordMapping>();
            var yourDictionaryList = new List<DictionaryWordMapping>();

            foreach (var topic in categoryMappings)
            {
                // Each category mapping lands in exactly one of the two lists. The match on its
                // key is exact and case-sensitive.
                if (selectedCategoryList.Any(x => x.Equals(topic.Key)))
                {
                    yourDictionaryList.Add(new DictionaryWordMapping(topic.Key, topic.Value));
                }
                else
                {
                    availableTopicsList.Add(new DictionaryWordMapping(topic.Key, topic.Value));
                }
            }

            // AvailableTopics is the filtered view, while availableTopicsUnFiltered is the full
            // list that SearchFilter rebuilds it from. Both start as separate collections holding
            // the same items, so every add or remove has to touch both.
            AvailableTopics = new ObservableCollection<DictionaryWordMapping>(availableTopicsList);
            availableTopicsUnFiltered = new ObservableCollection<DictionaryWordMapping>(availableTopicsList);
            YourDictionary = new ObservableCollection<DictionaryWordMapping>(yourDictionaryList);

            // The snapshot is taken after sorting, so it is in the same order as the sorted
            // YourDictionary that NeedToBuild later compares it to.
            ReorderLists();

            previousDictionaryTopics = new ObservableCollection<DictionaryWordMapping>(YourDictionary);

            // Initialize whether word operations should use Ms Office
            userSettingsRepository.TryGet(UserSettingKeys.UseWithMsOffice, out this.useDictionariesWithMsOffice);
            // Reads the flag through the backing field, so the setter's save to the repository
            // does not run during load.
            this.useWithMsOfficeOriginalValue = this.useDictionariesWithMsOffice;
        }

        #endregion

        #region Available Topics

        #region Properties

        private DictionaryWordMapping selectedAvailableTopic;
        public DictionaryWordMapping SelectedAvailableTopic
        {

            get
            {
                return selectedAvailableTopic;
            }
            set
            {
                // Selecting in one list clears the other list's selection through its backing
                // fields, so no change notification is raised for them. The flag is set to true
                // even when the value is null.
                selectedYourDictionary = null;
                selectedAvailableTopic = value;
                SelectedAvailableTopicBool = true;
                selectedYourDictionaryBool = false;
                OnPropertyChanged("SelectedAvailableTopic");
            }
        }

        private bool selectedAvailableTopicBool;
        public bool SelectedAvailableTopicBool
        {
            get { return selectedAvailableTopicBool; }
            set
            {
                selectedAvailableTopicBool = value;
                OnPropertyChanged("SelectedAvailableTopicBool");
            }
        }
        #endregion


        /// <summary>
        /// Unfiltered source of all topics that are not chosen; SearchFilter rebuilds
        /// AvailableTopics from it.
        /// </summary>
        public ObservableCollection<DictionaryWordMapping> availableTopicsUnFiltered;
        public ObservableCollection<DictionaryWordMapping> availableTopics;
        public ObservableCollection<DictionaryWordMapping> AvailableTopics
        {
            get
            {
                return availableTopics;
            }
            set
            {
                availableTopics = value;
                OnPropertyChanged("AvailableTopics");
            }
        }
        #endregion

        #region Your Dictionary

        #region Properties
        private DictionaryWordMapping selectedYourDictionary;
        public DictionaryWordMapping SelectedYourDictionary
        {

            get
            {
                return selectedYourDictionary;
            }
            set
            {
                selectedAvailableTopic = null;
                selectedYourDictionary = value;
                SelectedYourDictionaryBool = true;
                selectedAvailableTopicBool = false;
                OnPropertyChanged("SelectedYourDictionary");
            }
        }

        public bool selectedYourDictionaryBool;
        public bool SelectedYourDictionaryBool
        {
            get { return selectedYourDictionaryBool; }
            set
            {
                selectedYourDictionaryBool = value;
                OnPropertyChanged("SelectedYourDictionaryBool");
            }
        }

        private ObservableCollection<DictionaryWordMapping> yourDictionary;
        public ObservableCollection<DictionaryWordMapping> YourDictionary
        {
            get
            {
                return yourDictionary;
            }
            set
            {
                // NeedToBuild and TotalCategoriesChosen depend on this collection. Adding to it or
                // removing from it in place raises nothing, so callers replace it through
                // ReorderLists to refresh the bindings.
                yourDictionary = value;
                OnPropertyChanged("YourDictionary");
                OnPropertyChanged("TotalCategoriesChosen");
                OnPropertyChanged("NeedToBuild");
            }
        }
        #endregion

        #endregion

        #region Add to dictionary button
        public ICommand AddToDictionaryCommand { get; private set; }

        /// <summary>
        /// Add the selected dictionary option to your dictionary
        /// </summary>
        /// <param name="obj"></param>
        void AddToYourDictionary(object obj)
        {
            // With nothing selected, the Contains check fails and the command does nothing.
            if (AvailableTopics.Contains(SelectedAvailableTopic))
            {
                // The analytics event is logged with the topic's category before the topic is
                // moved.
                LogProvider.LogGa4Event(EventName.CustomDictionaryAdded, EventCategory.Settings, null, "custom_dictionary", SelectedAvailableTopic.Category);

                YourDictionary.Add(SelectedAvailableTopic);
                AvailableTopics.Remove(SelectedAvailableTopic);
                availableTopicsUnFiltered.Remove(SelectedAvailableTopic);

                // Setting the property to null sets the flag back to true, so the next line has to
                // clear it again.
                SelectedAvailableTopic = null;
                SelectedAvailableTopicBool = false;

                ReorderLists();
            }
        }
        #endregion

        #region Remove from your dictionary button
        public ICommand RemoveFromAddToDictionaryCollection { get; private set; }
        void RemoveFromYourDictionary(object obj)
        {
            if (YourDictionary.Contains(SelectedYourDictionary))
            {
                // The returned topic shows in AvailableTopics even if it does not match the
                // current SearchFilter, until the filter is next set.
                AvailableTopics.Add(SelectedYourDictionary);
                availableTopicsUnFiltered.Add(SelectedYourDictionary);
                YourDictionary.Remove(SelectedYourDictionary);
                SelectedYourDictionary = null;
                SelectedYourDictionaryBool = false;

                ReorderLists();
            }
        }

        /// <summary>
        /// Builds new sorted collections instead of sorting in place. Assigning them through the
        /// setters raises the change notifications, including NeedToBuild and
        /// TotalCategoriesChosen. OrderBy is stable, so topics with equal categories keep their
        /// relative order.
        /// </summary>
        void ReorderLists()
        {
            var sorted = AvailableTopics.OrderBy(x => x.Category);
            AvailableTopics = new ObservableCollection<DictionaryWordMapping>(sorted);


            var sortedDictionary = YourDictionary.OrderBy(x => x.Category);
            YourDictionary = new ObservableCollection<DictionaryWordMapping>(sortedDictionary);
        }

        #endregion

        #region Summaries

        public int TotalCategoriesChosen { get { return YourDictionary.Count; } }

        #endregion

        #region Build
        public ICommand BuildCommand { get; set; }

        /// <summary>
        /// Both branches save the selection, reset the snapshot and the Office baseline, and raise
        /// NeedToBuild. The empty branch opens the progress dialog last, with an empty topic list,
        /// after calling both delete methods.
        /// </summary>
        void BuildDictionary(object obj)
        {
            if (YourDictionary.Count > 0)
            {
                // The progress dialog runs the build before the selection is saved to settings.
                ShowCompleteDialog();

                updateUserSettings();

                // This uses the live flag, which its setter has already saved to the repository.
                if (this.UseDictionariesWithMsOffice)
                {
                    try
                    {
                        // RunWordMacro only queues the process start and returns. The catch
                        // therefore sees only exceptions raised while queueing, and raises them as
                        // an Exception carrying this message.
                        RunWordMacro();

                        OnPropertyChanged("AvailableTopics");
                    }
                    catch
                    {
                        throw new Exception("Problem opening the MsWord document.");
                    }
                }
                else
                {
                    // Without Office, only the .dic output is removed; the text output is left in
                    // place.
                    settingsDictionaryBuilder.DeleteDictionaryDicFile(dictionaryOutputFileLocation);
                }

                previousDictionaryTopics = new ObservableCollection<DictionaryWordMapping>(YourDictionary);
                this.useWithMsOfficeOriginalValue = this.UseDictionariesWithMsOffice;
                OnPropertyChanged("NeedToBuild");
            }
            else
            {
                updateUserSettings();

                previousDictionaryTopics = new ObservableCollection<DictionaryWordMapping>(YourDictionary);
                this.useWithMsOfficeOriginalValue = this.UseDictionariesWithMsOffice;

                settingsDictionaryBuilder.DeleteDictionaryTextFile(dictionaryOutputFileLocation);
                settingsDictionaryBuilder.DeleteDictionaryDicFile(dictionaryOutputFileLocation);

                OnPropertyChanged("NeedToBuild");

                ShowCompleteDialog();
            }
        }

        private void ShowCompleteDialog()
        {
            // The progress view model receives the Topic values, not the Category values, together
            // with the output location and the current Office flag.
            this.visualize.ShowModalDialog(new SettingsDictionaryProgressBarViewModel(this.settingsDictionaryBuilder, this.YourDictionary.Select(x => x.Topic).ToList(), this.dictionaryOutputFileLocation, this.UseDictionariesWithMsOffice)
                { Title = ResourceFormatStringCommands.SettingsGeneralDictionaryDictionaryProgressViewTitle() });
        }

        private void RunWordMacro()
        {
            // Runs on the thread pool and is never awaited, so the build goes on without waiting
            // for the process to start.
            var task = Task.Run(() =>
            {
                Process process = new Process();
                process.StartInfo.FileName = this.wordMacroLocation;
                // With shell execute, the path can be a document that opens in its associated
                // application, not only an executable.
                process.StartInfo.UseShellExecute = true;
            
                process.Start();
            });
        }

        private void updateUserSettings()
        {
            // For example, chosen categories Law and Medicine are saved as "Law:Medicine". An
            // empty list is saved as an empty string.
            string yourDictionaryAsString = string.Join(":", YourDictionary.Select(x => x.Category));
            userSettingsRepository.Set(UserSettingKeys.DictionarySelectedCategories, yourDictionaryAsString);
        }


        private string searchFilter = "";
        public string SearchFilter
        {
            get
            {
                return searchFilter;
            }
            set
            {
                searchFilter = value;

                // This is a case-insensitive prefix match in the current culture. For example,
                // "me" keeps "Medicine" and drops "Law", and an empty filter keeps every topic.
                // ReorderLists then sorts the result and replaces YourDictionary as well.
                AvailableTopics = new ObservableCollection<DictionaryWordMapping>(availableTopicsUnFiltered.Where(x => x.Category.StartsWith(searchFilter, true, CultureInfo.CurrentCulture)));
                ReorderLists();
            }
        }


        public bool NeedToBuild
        {
            get
            {
                // Order matters as well as membership. Adding a topic and then removing it again
                // gives back the same sorted list, so the result is false again.
                if (this.YourDictionary.SequenceEqual(previousDictionaryTopics) && this.useWithMsOfficeOriginalValue == UseDictionariesWithMsOffice)
                {
                    return false;
                }

                return true;
            }
        }

        #endregion

        #region Dictionaries with MsOffice
        
        public bool UseDictionariesWithMsOffice
        {
            get { return this.useDictionariesWithMsOffice; }
            set
            {
                this.useDictionariesWithMsOffice = value;
                // Unlike the category selection, which is saved only on build, this flag is saved
                // to settings as soon as it changes.
                userSettingsRepository.Set(UserSettingKeys.UseWithMsOffice, value);

                OnPropertyChanged("NeedToBuild");
                OnPropertyChanged("UseDictionariesWithMsOffice");
            }
        }

        #endregion

        #region Window actions

        public ICommand ShowDialogCommand { get; set; }

        public override void OnLeaving(Action nextViewModel)
        {
            // Navigation goes ahead only after the dialog's discard choice; otherwise it goes
            // straight through.
            if (NeedToBuild)
            {
                UnsavedDictionaryChanges(nextViewModel);
            }
            else
            {
                base.OnLeaving(nextViewModel);
            }
        }

        private void UnsavedDictionaryChanges(Action nextViewModel)
        {

            // Discarding restores a copy of the saved snapshot and puts every other topic back
            // into the available lists.
            Action ignoreAction = () =>
            {
                // Before the discard, the available list and the chosen list together hold every
                // topic, so splitting them by the snapshot rebuilds both sides.
                var allTopics = availableTopicsUnFiltered.Concat(YourDictionary).ToList();
                availableTopicsUnFiltered = new ObservableCollection<DictionaryWordMapping>(allTopics.Where(x => !previousDictionaryTopics.Contains(x)));
                YourDictionary = new ObservableCollection<DictionaryWordMapping>(previousDictionaryTopics);
                // Assigning the current filter to itself rebuilds AvailableTopics from the
                // restored list and sorts both lists again.
                SearchFilter = searchFilter;
            };
            // The combined delegate runs the restore and then the caller's continuation. The build
            // button only builds and does not run nextViewModel.
            shellDialogProvider.ShowDialog(
                    ResourceFormatStringCommands.SettingsGeneralDictionaryUnsavedChangesTitle(),
                    ResourceFormatStringCommands.SettingsGeneralDictionaryUnsavedChangesBodyText(),
                    new DialogAction(ResourceFormatStringCommands.SettingsGeneralDictionaryUnsavedChangesIgnorButtonText(), ignoreAction + nextViewModel),
                    new DialogAction(ResourceFormatStringCommands.SettingsGeneralDictionaryUnsavedChangesBuildButtonText(), () => BuildDictionary(null)));
        }


        public ICommand CloseWindowCommand { get; set; }

        private void CloseWindow(object obj)
        {
            // Acts on the application's first window, whichever one that is, and hides it rather
            // than closing it.
            var w = Application.Current.Windows[0];

            if (this.NeedToBuild)
            {
                // The hide is passed to the dialog as the discard continuation, so the window
                // stays open when the user chooses to build.
                this.UnsavedDictionaryChanges(() => w?.Hide());
            }
            else
            {
                w?.Hide();
            }
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            System.Console.WriteLine();
        }

        #endregion
    }
}
