/*
 * Backs the homophone settings page with three parts: bindable options that write straight through
 * to an IHomophone store, a two-entry database chooser, and an editable list of ignored words.
 * Changing the confusables option or the database calls Homophones.Instance.ReloadHomophones after
 * the store is updated. The ignore list is shown as IgnoreWordItem rows rebuilt from the store's
 * array. Deleting a word rewrites the whole stored list and then rebuilds the rows.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Input;
using CommonControls;
using Prism.Commands;
using Prism.Mvvm;
using RW8;
using RW8.Homophones;



namespace Jalnetro.AppBar.Wpf.Settings.ViewModels
{
    public class HomophoneSettingsViewModel : ReadAndWrite.UI.ObservableObject
    {
        /// <summary>
        /// One ignored word in the list. SetProperty stores the word and notifies only when the
        /// value is different.
        /// </summary>
        public class IgnoreWordItem : BindableBase
        {
            private const string IgnoreWordPropertyName = "IgnoreWord";

            private string _ignoreWord = string.Empty;

            public string IgnoreWord
            {
                get
                {
                    return _ignoreWord;
                }
                set
                {
                    SetProperty(ref _ignoreWord, value, IgnoreWordPropertyName);
                }
            }

            /// <summary>
            /// Returns an empty string, so anything that falls back to ToString shows nothing for
            /// the row instead of the type name.
            /// </summary>
            public override string ToString()
            {
                return "";
            }
        }

        private KeyValuePair<bool, string> homophoneDatabase;
        public ObservableCollection<IgnoreWordItem> IgnoreWordList { get; set; }

        public ICommand DeleteIgnoredWord
        {
            get
            {
                return DeleteIgnoredWordCommand;
            }
        }

        /// <summary>
        /// A fixed pair of choices keyed by the store's BasicDatabase flag: false for the full
        /// database and true for the basic one.
        /// </summary>
        public ObservableCollection<KeyValuePair<bool, string>> homophoneDatabases = new ObservableCollection<KeyValuePair<bool, string>>();
        private IResources resources;
        private IHomophone homophoneSettings;
        private DelegateCommand<string> DeleteIgnoredWordCommand;

        public HomophoneSettingsViewModel(IHomophone _homophone, IResources _resources)
        {
            homophoneSettings = _homophone;
            resources = _resources;

            // The command takes the word to delete as its string parameter.
            DeleteIgnoredWordCommand = new DelegateCommand<string>(OnDeleteIgnoredWordCommand);

            IgnoreWordList = new ObservableCollection<IgnoreWordItem>();
            PopulateDatabaseList();
            PopulateIgnoreList();
        }

        /// <summary>
        /// Deletes by rebuilding: the stored list is reset, every row whose word differs is
        /// re-added, and the rows are then reloaded from the store. All rows equal to the word are
        /// dropped, and a word that is not in the list leaves the list as it was.
        /// </summary>
        void OnDeleteIgnoredWordCommand(string ignoredWord)
        {
            try
            {
                homophoneSettings.IgnoreListReset();

                foreach (IgnoreWordItem ignorewordItem in IgnoreWordList)
                {
                    if (ignorewordItem.IgnoreWord != ignoredWord)
                    {
                        homophoneSettings.AddToIgnoreList(ignorewordItem.IgnoreWord);
                    }
                }
                // Called after the loop because it clears IgnoreWordList, and clearing it while
                // the foreach is still enumerating would throw.
                PopulateIgnoreList();
            }
            catch (Exception ex)
            {
                // If a call fails after the reset, the store keeps only the words re-added so far
                // and the visible rows are not reloaded.
                Trace.WriteLine("Error in method: " + ex.ToString());
            }

        }

        public bool IncludeConfusables
        {
            get
            {
                return homophoneSettings.IncludeConfusables;
            }
            set
            {
                if (homophoneSettings.IncludeConfusables != value)
                {
                    homophoneSettings.IncludeConfusables = value;
                    // The reload follows the store write so that the reloaded homophones use the
                    // new setting.
                    Homophones.Instance.ReloadHomophones();
                    RaisePropertyChangedEvent("IncludeConfusables");
                }
            }
        }

        public string HighlightColor
        {
            get
            {
                return homophoneSettings.HighlightColour;
            }
            set
            {
                if (homophoneSettings.HighlightColour != value)
                {
                    homophoneSettings.HighlightColour = value;
                    RaisePropertyChangedEvent("HighlightColour");
                }
            }
        }

        public bool MoveNext
        {
            get
            {
                return homophoneSettings.MoveNext;
            }
            set
            {
                if (homophoneSettings.MoveNext != value)
                {
                    homophoneSettings.MoveNext = value;
                    RaisePropertyChangedEvent("MoveNext");
                }
            }
        }

        private void PopulateDatabaseList()
        {
            homophoneDatabases.Clear();
            homophoneDatabases.Add(new KeyValuePair<bool, string>(false, resources.GetLocalizedValue("HomoDatabaseAll")));
            homophoneDatabases.Add(new KeyValuePair<bool, string>(true, resources.GetLocalizedValue("HomoDatabaseBasic")));
        }

        public ObservableCollection<KeyValuePair<bool, string>> HomophoneDatabases
        {
            get
            {
                return homophoneDatabases;
            }
        }


        /// <summary>
        /// Maps the store's BasicDatabase flag to one of the two list pairs. PopulateDatabaseList
        /// adds both flag values, so the first-entry fallback is reached only if the list has been
        /// changed afterwards.
        /// </summary>
        public KeyValuePair<bool, string> SelectedDatabaseName
        {
            get
            {
                bool selectedValue = homophoneSettings.BasicDatabase;
                KeyValuePair<bool, string> selectedDatabase = HomophoneDatabases.ElementAt(0);

                foreach (KeyValuePair<bool, string> pair in HomophoneDatabases)
                {
                    if (pair.Key == selectedValue)
                    {
                        selectedDatabase = pair;
                        break;
                    }
                }
                return selectedDatabase;
            }
            set
            {
                if (homophoneSettings.BasicDatabase != value.Key)
                {
                    homophoneSettings.BasicDatabase = value.Key;
                    // Reloaded after the flag is stored, for the same reason as
                    // IncludeConfusables.
                    Homophones.Instance.ReloadHomophones();
                    RaisePropertyChangedEvent("SelectedDatabaseName");
                }
            }
        }

        /// <summary>
        /// Clears the rows first, then adds one row per non-empty word; for the array {"there", "",
        /// "their"} it shows two rows. On an exception, the rows added before it remain and the
        /// error is only traced.
        /// </summary>
        public void PopulateIgnoreList()
        {
            IgnoreWordList.Clear();

            try
            {
                string[] ignoreList = homophoneSettings.getIgnoreArray();

                foreach (string ignoredWord in ignoreList)
                {
                    if (!string.IsNullOrEmpty(ignoredWord))
                    {
                        IgnoreWordItem ignoreWordItem = new IgnoreWordItem
                        {
                            IgnoreWord = ignoredWord
                        };

                        IgnoreWordList.Add(ignoreWordItem);
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Error in method: " + ex.ToString());
            }

        }
    }
}
