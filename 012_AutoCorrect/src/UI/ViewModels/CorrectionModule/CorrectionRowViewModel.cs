/*
 * Wraps one stored word correction as a table row: it reads and writes the underlying history
 * record, lists the incorrect spellings corrected to the word with their counts, and offers
 * commands to toggle counting, reset counts and delete. Counting changes go both to the record and
 * to the ICorrectionRowCommands handler, which persists them. Deletion goes through a confirmation
 * dialog and the removal service. The total Count grows only for attempts that differ from the
 * correct word by more than letter case.
 */
using AutoCorrect.Core.CorrectionHistory;
using AutoCorrect.Core.Definitions;
using AutoCorrect.Core.Providers;
using AutoCorrect.Core.Services;
using AutoCorrect.Resources;
using AutoCorrect.UI.MVVM;
using MVVM;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace AutoCorrect.UI.ViewModels.CorrectionModule
{
    class CorrectionRowViewModel : ViewModel
    {
        /// <summary>
        /// Maps a correction's source tag to the text shown in the Source column; three tags show
        /// the company name resource and "Users" shows "User".
        /// </summary>
        static readonly Dictionary<string, string> CorrectionSourceToDescriptionMap = new Dictionary<string, string>
        {
            [CorrectionProviders.SolnoLio] = ResourceFormatStringCommands.CompanyName().ToString(),
            ["Intelligent"] = ResourceFormatStringCommands.CompanyName().ToString(),
            ["Users"] = "User",
            ["Alnero"] = ResourceFormatStringCommands.CompanyName().ToString()
        };

        readonly IHistoricWordCorrection historicWordCorrection;
        readonly ICorrectionRowCommands correctionRowCommands;
        readonly IShowDialog shellDialogProvider;
        readonly IRemoveCorrections removalCorrectionsService;
        private string countingSwitchHeader;
        private bool containsUsersSource;
        private bool containsSolnoLioSource;
        private bool containsIntelligentSource;
        private bool containsAlneroSource;
        private bool showAllCorrections;
        public ICommand ShowCounting { get; set; }
        public ICommand NullCount { get; set; }
        public ICommand DeleteEntry { get; set; }

        public CorrectionRowViewModel(IHistoricWordCorrection historicWordCorrection, ICorrectionRowCommands correctionRowCommands, IShowDialog shellDialogProvider, IRemoveCorrections removalCorrectionsService)
        {
            this.historicWordCorrection = historicWordCorrection;
            this.correctionRowCommands = correctionRowCommands;
            this.shellDialogProvider = shellDialogProvider;
            this.removalCorrectionsService = removalCorrectionsService;
            ShowCounting  = new DelegateCommand(SwitchCountingVisibility);
            NullCount = new DelegateCommand(ResetCount);
            DeleteEntry = new DelegateCommand(Delete);
        }

        public string CountingSwitchHeader
        {
            get
            {
                // The text comes from application resources and is chosen on each read, so it
                // always matches the current counting state.
                if (IsCounting)
                {
                    countingSwitchHeader = (string)System.Windows.Application.Current.Resources["StopCounting"];}
                else
                {
                    countingSwitchHeader = (string)System.Windows.Application.Current.Resources["StartCounting"];                }
                return countingSwitchHeader;
            }
        }

        private void SwitchCountingVisibility(object obj)
        {
            if(IsCounting)
            {
                SetCountingFalse();
            }
            else
            {
                SetCountingTrue();
            }
            // A null property name is raised so bindings reread every property, including
            // CountingSwitchHeader and Count, which both depend on IsCounting.
            OnPropertyChanged(null);
        }

        public string CorrectWord
        {
            get { return historicWordCorrection.CorrectWord; }
        }

        public int? Count
        {
            // Count reads as null while counting is off, whatever value the record holds.
            get { return historicWordCorrection.IsCounting ? historicWordCorrection.Count : null; }
            private set
            {
                historicWordCorrection.Count = value;
                OnPropertyChanged(nameof(Count));
            }
        }

        public DateTime DateLastCorrected
        {
            // Reads drop the time of day; writes keep the full DateTime passed in.
            get { return historicWordCorrection.DateLastCorrected.Date; }
            set { historicWordCorrection.DateLastCorrected = value; }
        }

        public string DateAdded
        {
            // Formatted with the short date pattern of the current culture.
            get { return historicWordCorrection.DateAdded.ToString("d"); }
        }

        public bool IsCounting
        {
            get { return historicWordCorrection.IsCounting; }
            private set
            {
                historicWordCorrection.IsCounting = value;
                // Raises Count rather than IsCounting because Count's value depends on this flag.
                OnPropertyChanged(nameof(Count));
            }
        }

        public List<ICorrectionCount> CorrectionAttempts
        {
            get { return historicWordCorrection.CorrectionAttempts; }
        }

        public ICorrectionCount MostPopularCorrections
        {
            // Sorted by count, highest first; OrderByDescending is stable, so among equal counts
            // the attempt added first is returned. First throws InvalidOperationException when
            // there are no attempts.
            get { return historicWordCorrection.CorrectionAttempts.OrderByDescending(correction => correction.Count).First(); }
        }

        public List<ICorrectionCount> RemainingCorrections
        {
            // Every attempt except the one MostPopularCorrections returns, in the same order.
            get { return historicWordCorrection.CorrectionAttempts.OrderByDescending(correction => correction.Count).Skip(1).ToList(); }
        }

        public bool ShowAllCorrections
        {
            get { return showAllCorrections; }
            set
            {
                showAllCorrections = value;
                OnPropertyChanged(nameof(ShowAllCorrections));
            }
        }

        public bool HasManyTypesOfCorrection
        {
            // True only with at least two attempts; SelectedRow uses it to decide whether to
            // expand the row.
            get { return RemainingCorrections.Any(); }
        }

        public string Source
        {
            get
            {
                // Distinct runs after mapping to descriptions, so sources that share a description
                // appear once; for example SolnoLio and Intelligent together show the company name
                // a single time.
                var source = CorrectionAttempts
                    .Select(ca => TryGetCorrectionSourceDescription(ca.Source))
                    .Distinct()
                    .OrderByDescending(d => d)
                    .Select(d => d);
                return string.Join(", ", source);
            }
        }

        static string TryGetCorrectionSourceDescription(string correctionSource)
        {
            // The lookup is case-sensitive; a source that matches no key and is not exactly
            // "SolnoLio" shows as "Unknown".
            if (!CorrectionSourceToDescriptionMap.TryGetValue(correctionSource, out var description))
            {
                if (correctionSource == "SolnoLio")
                {
                    return ResourceFormatStringCommands.CompanyName().ToString();
                }
                return "Unknown";
            }
            return description;
        }

        public void AddNewCorrectionCount(string incorrectWord,string source)
        {
            if (incorrectWord == null)
            {
                throw new ArgumentNullException(nameof(incorrectWord));
            }

            if (source == null)
                throw new ArgumentNullException(nameof(source));

            // New attempts start at 1. For correct word "Paris", adding "paris" is flagged as a
            // case-only match and leaves the total unchanged, while adding "Pariss" raises the
            // total by one.
            var isCaseInsensitiveMatch = IsCaseInsensitiveMatch(incorrectWord);
            CorrectionAttempts.Add(new CorrectionCountViewModel(incorrectWord, 1, source, isCaseInsensitiveMatch));

            IncrimentCorrectionTotalCount(isCaseInsensitiveMatch);
        }

        bool IsCaseInsensitiveMatch(string incorrectWord)
        {
            // Uses current-culture comparison ignoring case, so case-only differences are not
            // counted as real corrections.
            return String.Equals(incorrectWord, CorrectWord, StringComparison.CurrentCultureIgnoreCase);
        }

        public void UpdateLastDateCorrected()
        {
        }

        public void IncrementCountForIncorrectWord(string incorrectWord)
        {
            if (incorrectWord == null)
            {
                throw new ArgumentNullException(nameof(incorrectWord));
            }
            // Matching is exact and case-sensitive, and a missing attempt throws, so callers must
            // first check that the incorrect word exists, as
            // CorrectionSummaryViewModel.AddCorrection does.
            var correctionAttempt = CorrectionAttempts.FirstOrDefault(x => x.IncorrectWord == incorrectWord);

            if (correctionAttempt == null)
            {
                throw new Exception("No correction Count found to increment for incorrect word: " + incorrectWord);
            }

            correctionAttempt.IncrementCount();
            IncrimentCorrectionTotalCount(IsCaseInsensitiveMatch(incorrectWord));
        }

        void IncrimentCorrectionTotalCount(bool isCaseInsensitiveMatch)
        {
            if (!isCaseInsensitiveMatch)
            {
                // A null total stays null; otherwise it grows by one, so 3 becomes 4. Case-only
                // matches skip this whole update.
                historicWordCorrection.Count = historicWordCorrection.Count == null ? (int?)null : (int?)(historicWordCorrection.Count + 1);
                Count = historicWordCorrection.Count;
                // Null name makes bindings reread every property after the total changes.
                OnPropertyChanged(null);
            }
        }

        public void SetCountingFalse()
        {
            // The handler is told first so the stored state changes, then the local flag is set,
            // which also refreshes Count.
            correctionRowCommands.StopCounting(CorrectWord);
            IsCounting = false;
        }

        public void SetCountingTrue()
        {
            correctionRowCommands.StartCounting(CorrectWord);
            IsCounting = true;
        }

        public void ResetCount(object sender)
        {
            // Zeroes the total, then each attempt's count, then the stored count; the total is
            // written even when counting is off, though Count still reads null then.
            Count = 0;
            foreach (var correctionAttempt in CorrectionAttempts)
            {
                correctionAttempt.Count = 0;
            }
            correctionRowCommands.ResetCounting(CorrectWord);
        }

        public async void Delete(object sender)
        {
           // The incorrect words are collected before the dialog opens, so the removal receives
           // the list as it was when Delete was invoked.
           var incorrectWords =  CorrectionAttempts.Select(correctionAttempt => correctionAttempt.IncorrectWord).ToList();

            void DeleteAction()
            {
                removalCorrectionsService.RemoveCorrection(CorrectWord, incorrectWords).ConfigureAwait(false);
                 OnPropertyChanged();
            }

            // DeleteAction is passed as the action of the Yes button, shown next to the standard
            // No button.
            await shellDialogProvider.ShowDialog(ResourceFormatStringCommands.ConfirmDeleteCorrectionTitle(), ResourceFormatStringCommands.ConfirmDeleteCorrection(CorrectWord),StandardDialogButtons.No,new DialogAction(ResourceFormatStringCommands.DialogYes(),DeleteAction));
        }
    }
}
