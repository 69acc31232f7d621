/*
 * Builds the data for a printable summary of the most-corrected words from the history provider.
 * The full history is fetched once, on the first read of AllCorrections, and that read also
 * records the history's size in TotalCorrectionsMapping. ToPrint is rebuilt on every read: it
 * takes the TotalWordsToPrint entries with the highest Count and pairs each correct word with its
 * most frequent incorrect spelling as a PrintWords row. Changing TotalWordsToPrint notifies both
 * itself and ToPrint, so a bound view re-queries the list.
 */
using AutoCorrect.Core.Providers;
using AutoCorrect.UI.ViewModels.CorrectionModule;
using AutoCorrect.UI.ViewModels.Emailing;
using MVVM;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace AutoCorrect.UI.ViewModels.PrintModule
{
    internal class PrintViewModel : ViewModel
    {
        private readonly IHistoricProvider historicCorrections;

        private int totalWordsToPrint;

        private int totalCorrectionsMapping;

        private List<Core.CorrectionHistory.IHistoricWordCorrection> allCorrections;

        private string Name { get; set; }

        /// <summary>
        /// Today's date in the current culture's short date pattern, formatted anew on each read.
        /// </summary>
        public string Date { get { return DateTime.Now.Date.ToString("d"); } }

        /// <summary>
        /// Stays 0 until AllCorrections is first read, and raises no change notification when set.
        /// </summary>
        public int TotalCorrectionsMapping { get { return totalCorrectionsMapping; } set { totalCorrectionsMapping = value; } }

        public List<Core.CorrectionHistory.IHistoricWordCorrection> AllCorrections
        {
            get
            {
                if (allCorrections == null)
                {
                    allCorrections = historicCorrections.GetAll().ToList();
                    this.TotalCorrectionsMapping = allCorrections.Count;
                }
                return allCorrections;
            }
        }

        public int TotalWordsToPrint
        {
            get { return this.totalWordsToPrint; }
            set
            {
                this.totalWordsToPrint = value;
                this.OnPropertyChanged("TotalWordsToPrint");
                this.OnPropertyChanged("ToPrint");
            }
        }

        public ObservableCollection<PrintWords> ToPrint
        {
            get
            {
                // A count of zero or less yields null, not an empty collection.
                if (this.TotalWordsToPrint > 0)
                {
                    // Take returns fewer rows when the history is shorter: with 6 requested and 4
                    // corrections stored, all 4 are printed. OrderByDescending is stable, so equal
                    // counts keep the provider's order.
                    List<Core.CorrectionHistory.IHistoricWordCorrection> toPrint = new List<Core.CorrectionHistory.IHistoricWordCorrection>(AllCorrections.OrderByDescending(x => x.Count).Take(totalWordsToPrint));
                    
                    List<PrintWords> print = new List<PrintWords>();
                    foreach(Core.CorrectionHistory.IHistoricWordCorrection wc in toPrint)
                    {
                        print.Add(new PrintWords(wc.CorrectWord, wc.CorrectionAttempts.OrderByDescending(x => x.Count).FirstOrDefault().IncorrectWord));
                    }

                    return new ObservableCollection<PrintWords>(print);
                }

                return null;
            }
        }

        public PrintViewModel() { }
        public PrintViewModel( IHistoricProvider historicCorrections )
        {
            this.historicCorrections = historicCorrections;
            this.TotalWordsToPrint = 6;
            this.totalCorrectionsMapping = 0;
        }
    }

    public class PrintWords
    {
        public string Correct { get; }

        public string Incorrect { get; }

        public PrintWords(string correct, string incorrect)
        {
            this.Correct = correct;
            this.Incorrect = incorrect;
        }

    }
}
