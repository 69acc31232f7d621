/*
 * Builds the correction history table: at construction every stored correction becomes a
 * CorrectionRowViewModel, and the rows are wrapped in a CollectionViewSource sorted by Count,
 * highest first. The class is each row's ICorrectionRowCommands, so counting changes made in a row
 * reach the historic provider. AddCorrection records a detected correction by updating the
 * matching row, or by building a new record whose row is added on the UI thread. Column clicks
 * re-sort the view, SearchFilter narrows it by prefix, and the new-correction command opens an add
 * window.
 */
using AutoCorrect.UI.ViewModels.AddCorrection;
using AutoCorrect.Core;
using AutoCorrect.Core.CorrectionHistory;
using AutoCorrect.Core.DetectCorrection;
using AutoCorrect.Core.Filters;
using AutoCorrect.Core.Definitions;
using AutoCorrect.Core.Providers;
using AutoCorrect.Core.Services;
using AutoCorrect.Resources;
using AutoCorrect.UI.MVVM;
using MVVM;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Runtime.InteropServices;
using System.Speech.Synthesis;

namespace AutoCorrect.UI.ViewModels.CorrectionModule
{
    class CorrectionSummaryViewModel : ViewModel, ICorrectionRowCommands
    {
        readonly IHistoricProvider historicProvider;
        readonly IRemoveCorrections removalCorrectionsService;
        readonly IShowDialog shellDialogProvider;
        readonly IVisualize visualize;
        readonly IVisualize visualizeNoSizeToContent;
        readonly IDefineCorrection correctionMappings;
        readonly IGetSelectedText getSelectedText;
        readonly IProvideWordDefinitions provideWordDefinitions;
        readonly IPronunciationProvider pronunciationProvider;
        readonly IRemoveCorrections removeCorrections;
        readonly IDictionaryProvider dictionaryProvider;
        CorrectionRowViewModel selectedRow;
        ListSortDirection sortDirection;
        readonly GridViewColumnHeader listViewSortCol;
        private ObservableCollection<CorrectionRowViewModel> correctionRowViewModels;
        private CollectionViewSource corrections;
        private bool isPlaceholderTextActive;

        public CorrectionRowViewModel SelectedRow
        {
            get
            {
                return selectedRow;
            }
            set
            {
                // Clearing the selection stores null without touching the previous row. Otherwise
                // the previous row collapses, and the new one expands only when it has more than
                // one attempt.
                if(value==null)
                {
                    selectedRow = value;
                    OnPropertyChanged(nameof(SelectedRow));
                    return;
                }
                if (selectedRow != null)
                {
                    selectedRow.ShowAllCorrections = false;
                }
              
                selectedRow = value;
                selectedRow.ShowAllCorrections = selectedRow.HasManyTypesOfCorrection;
                OnPropertyChanged(nameof(SelectedRow));
            }
        }

        public ICommand ColumnHeaderSortCommand { get; set; }

        public ICommand SortCommand { get; private set; }

        public string SearchTerm { get; set; }

        public CollectionViewSource Corrections
        {
            get { return corrections; }
            set
            {
                corrections = value;
                OnPropertyChanged(nameof(Corrections));
            }
        }

        string searchFilter = "";
        public string SearchFilter
        {
            get { return searchFilter; }
            set
            {
                searchFilter = value;
                // An empty filter removes the predicate so every row shows, and Refresh reapplies
                // the view at once. The value must not be null, since its Length is read.
                Corrections.View.Filter = (searchFilter.Length > 0) ? FilterCorrections : (Predicate<object>)null;
                Corrections.View.Refresh();

            }
        }

        public CorrectionSummaryViewModel(IHistoricProvider historicProvider, IRemoveCorrections removalCorrectionsService, IShowDialog shellDialogProvider,
            IVisualize visualize, IVisualize visualizeNoSizeToContent, IDefineCorrection correctionMappings, IProvideWordDefinitions provideWordDefinitions,
            IPronunciationProvider pronunciationProvider, IDictionaryProvider dictionaryProvider)
        {
            // Only these two services are checked for null; the rest are stored as given.
            if (historicProvider == null)
            {
                throw new ArgumentNullException("historicProvider");
            }

            if (removalCorrectionsService == null)
            {
                throw new ArgumentNullException(nameof(removalCorrectionsService));
            }
           
            this.historicProvider = historicProvider;
            this.removalCorrectionsService = removalCorrectionsService;
            this.shellDialogProvider = shellDialogProvider;
            this.visualize = visualize;
            this.visualizeNoSizeToContent = visualizeNoSizeToContent;
            this.correctionMappings = correctionMappings;
            this.provideWordDefinitions = provideWordDefinitions;
            this.pronunciationProvider = pronunciationProvider;
            this.dictionaryProvider = dictionaryProvider;
            NewCorrection = new DelegateCommand(AddCorrection);
            // Must run first: SetInitialSort and SetInitialFilter both dereference Corrections,
            // which this call creates.
            AddInitialData(historicProvider);
            SetInitialSort();
            SetInitialFilter();
        }

        public ICommand NewCorrection { get; set; }

        public ICommand RemoveCorrection { get; set; }

        public ICommand RefreshCount { get; set; }

        void ShowAddNewCorrection()
        {
        }

        void AddCorrection(Object o)
        {
            
            try
            {
                // Opens the add window through the visualize service, giving it the correction
                // mappings, definition, pronunciation and dictionary services and a new
                // CorrectableWordFilter.
                this.visualize.ShowWindowWithScreenGuard(new AddNewCorrectionViewModel(this.correctionMappings, this.provideWordDefinitions, new CorrectableWordFilter(), this.pronunciationProvider, this.dictionaryProvider)
                {
                    Title = ResourceFormatStringCommands.AddNewCorrectionTitle()
                });
            }
            catch (Exception e)
            {
                var exceptionMessage = e.Message;
            }
        }

        void SetInitialFilter()
        {
            Corrections.View.Filter = null;
        }

        void SetInitialSort()
        {
            sortDirection = ListSortDirection.Descending;
            // Sorts on each row's Count property; the direction stored here is the one the first
            // column click flips.
            Corrections.SortDescriptions.Add(new SortDescription("Count", sortDirection));
            ColumnHeaderSortCommand = new DelegateCommand(ColumnHeaderSort);
        }

        void AddInitialData(IHistoricProvider historicProvider)
        {
            correctionRowViewModels = new ObservableCollection<CorrectionRowViewModel>();

            foreach (IHistoricWordCorrection correction in historicProvider.GetAll())
            {
                // Each row gets this instance as its command handler, so start, stop and reset
                // from a row come back to this class.
                correctionRowViewModels.Add(new CorrectionRowViewModel(correction,this, shellDialogProvider, removalCorrectionsService));
            }
            Corrections = new CollectionViewSource { Source = correctionRowViewModels };
        }


        public void AddCorrection(string incorrectWord, string correctWord,string source)
        {
            // A blank source is rejected, but the words are only checked for null or empty, so
            // whitespace-only words pass.
            if (string.IsNullOrWhiteSpace(source))
            {
                throw new ArgumentNullException(nameof(source));
            }

            if (String.IsNullOrEmpty(correctWord))
            {
                throw new ArgumentNullException(nameof(correctWord));
            }

            if (string.IsNullOrEmpty(incorrectWord))
            {
                throw new ArgumentNullException(nameof(incorrectWord));
            }

            // Rows are found by exact, case-sensitive correct word. With a row "the" holding
            // "teh": adding teh to the increments that attempt, hte to the adds an attempt to the
            // row, and teh to ten builds a new record and row.
            var correctionRowViewModel = correctionRowViewModels.FirstOrDefault(x => x.CorrectWord == correctWord);
        
            if (correctionRowViewModel != null)
            {
                var userCorrection = correctionRowViewModel.CorrectionAttempts.FirstOrDefault(x => x.IncorrectWord == incorrectWord);
                if (userCorrection != null)
                {
                    // Both existing-row paths update the row on the calling thread, unlike the
                    // new-row path below.
                    correctionRowViewModel.DateLastCorrected = DateTime.Now;
                    correctionRowViewModel.IncrementCountForIncorrectWord(incorrectWord);
                }
                else
                {
                    correctionRowViewModel.DateLastCorrected = DateTime.Now;
                    correctionRowViewModel.AddNewCorrectionCount(incorrectWord,source);
                }
            }
            else
            {
                var newHistoricalCorrection = AddNewCorrectionHistoryWithNewCount(incorrectWord, correctWord, source);

                // The bound collection is changed through the synchronization context because it
                // must be changed on the UI thread; the change appears after this method returns.
                SynchronizationContext.Post(_ =>
                {
                    // Runs before the new row is added, so the search cannot match the new row
                    // itself.
                    RemoveCorrectionIfPreviouslyMapped(incorrectWord);
                    correctionRowViewModels.Add(new CorrectionRowViewModel(newHistoricalCorrection, this, shellDialogProvider, removalCorrectionsService));
                }, null);
            }
        }

        void RemoveCorrectionIfPreviouslyMapped(string incorrectWord)
        {
            // Removes the whole first row whose attempts include the incorrect word, not only that
            // attempt: in the teh to ten case, row "the" goes along with its other attempts. At
            // most one row is removed.
            var correctWordWithIncorrectWordMapped =  correctionRowViewModels.FirstOrDefault(x =>
                x.CorrectionAttempts.Any(c => c.IncorrectWord == incorrectWord));

            if (correctWordWithIncorrectWordMapped != null)
            {
                correctionRowViewModels.RemoveAt(correctionRowViewModels.IndexOf(correctWordWithIncorrectWordMapped));
            }
        }

        HistoricWordCorrection AddNewCorrectionHistoryWithNewCount(string incorrectWord, string correctWord,string source)
        {
            // Same case rule as the row: the attempt starts at 1, but the record's total is 0 for
            // a case-only match such as paris to Paris, and 1 otherwise.
            var isCaseInsensitiveMatch = string.Equals(incorrectWord, correctWord, StringComparison.CurrentCultureIgnoreCase);

            var newCorrectionCount = new CorrectionCountViewModel(incorrectWord, 1, source, isCaseInsensitiveMatch);
            var correctionList = new List<ICorrectionCount> {newCorrectionCount};

            HistoricWordCorrection historicWordCorrection;
            if (isCaseInsensitiveMatch)
            {
                historicWordCorrection = new HistoricWordCorrection(correctWord, 0, true, correctionList, DateTime.Now, DateTime.Now);
            }
            else
            {
                historicWordCorrection = new HistoricWordCorrection(correctWord, 1, true, correctionList, DateTime.Now, DateTime.Now);
            }
            return historicWordCorrection;
        }

        bool FilterCorrections(object item)
        {
            var correction = item as CorrectionRowViewModel;

            var isMisspelling = false;
            
            // A row passes when its correct word or any of its incorrect words starts with the
            // filter, compared ordinally ignoring case; filter "te" keeps row "the" through "teh".
            var misspelling = correction?.CorrectionAttempts.FirstOrDefault(x => x.IncorrectWord.StartsWith(searchFilter, StringComparison.OrdinalIgnoreCase));
            if (misspelling != null)
            {
                isMisspelling = true;
            }
           
            return correction.CorrectWord.StartsWith(searchFilter, StringComparison.OrdinalIgnoreCase) || isMisspelling;
        }

        public void ColumnHeaderSort(object sender)
        {
            // The command parameter is the name of the row property to sort by.
            var headerClicked = sender as string;
#pragma warning disable
            if (listViewSortCol != null)
            {
                Corrections.SortDescriptions.Clear();
            }
#pragma warning restore
            // The direction flips on every click, whatever the column: from the initial
            // Descending, the first click sorts Ascending, and a following click on another column
            // sorts Descending.
            sortDirection = sortDirection == ListSortDirection.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending;
            // The previous sort is replaced, so only one column sorts at a time.
            Corrections.SortDescriptions.Clear();
            Corrections.SortDescriptions.Add(new SortDescription(headerClicked, sortDirection));
            Corrections.View.Refresh();
        }

        public void StopCounting(string correctWord)
        {
            if (correctWord == null)
            {
                throw new Exception("No correct word when trying to stop counting.");
            }
            // Only persists the change; the row sets its own IsCounting after this returns.
            historicProvider.StopCounting(correctWord);
        }

        public void ResetCounting(string correctWord)
        {
            if (correctWord == null)
            {
                throw new Exception("No correct word when trying to reset counting.");
            }
            // Only persists the reset; the calling row has already zeroed its displayed counts.
            historicProvider.ResetCounting(correctWord);
        }

        public void ResetAllCountFor(string correctWord)
        {
            if (correctWord == null)
            {
                throw new Exception("No correct word when trying to reset counting.");
            }
            var correctionRowViewModel = correctionRowViewModels.FirstOrDefault(x => x.CorrectWord == correctWord);
            // Goes through the row so the displayed counts reset too; ResetCount then calls
            // ResetCounting here to persist. A word with no row is ignored.
            correctionRowViewModel?.ResetCount(null);
        }

        public void StartCounting(string correctWord)
        {
            if (correctWord == null)
            {
                throw new Exception("No correct word when trying to start counting.");
            }
            historicProvider.StartCounting(correctWord);
        }

        public void Delete(string correctWord)
        {
            if (string.IsNullOrWhiteSpace(correctWord))
            {
                throw new Exception("No selected row to delete.");
            }
            // Exact, case-sensitive match. The selection field is cleared directly, so no
            // SelectedRow change is raised.
            var correctionRowViewModel = correctionRowViewModels.FirstOrDefault(x => x.CorrectWord == correctWord);

            if (correctionRowViewModel == null)
            {
                throw new Exception("No row to delete found.");
            }
            selectedRow = null;
            correctionRowViewModels.Remove(correctionRowViewModel);
            OnPropertyChanged(nameof(Delete));
           
        }

      

        public bool IsPlaceholderTextActive
        {
            get { return isPlaceholderTextActive; }
            set
            {
                isPlaceholderTextActive = value;
                OnPropertyChanged();
            }
        }
    }
}
