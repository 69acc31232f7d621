/*
 * Keeps a running, bindable log of the correction attempts the AutoCorrection engine reports,
 * tagging each entry with the process of the window last reported active. The active-window
 * monitor only updates a field, and the AttemptedCorrection handler reads that field when it
 * appends an entry through the view model's SynchronizationContext.
 */
using System.Collections.ObjectModel;
using System.Threading;
using AutoCorrect.Core;
using AutoCorrect.Core.Notifications;
using AutoCorrect.Utils;
using AutoCorrect.Windows.Hooks;
using MVVM;

namespace AutoCorrect.UI.ViewModels
{
    public class AttemptedCorrectionLogEntry
    {
        public bool CorrectionMade { get; set; }
        public string Input { get; set; }
        public string Output { get; set; }
        public string CorrectionSource { get; set; }
        public string FailedFilter { get; set; }

        public string ActiveProcessName { get; set; }
    }

    internal class LoggerViewModel : ViewModel
    {
        private AutoCorrection autoCorrect;
        public ObservableCollection<AttemptedCorrectionLogEntry> AttemptedCorrections { get; }
        /// <summary>
        /// Stays "Unknown" until the monitor raises its first change.
        /// </summary>
        private string currentProcessName = "Unknown";
        public LoggerViewModel(AutoCorrection autoCorrect, IActiveWindowMonitor activeWindowMonitor)
        {
            this.autoCorrect = autoCorrect;
            this.AttemptedCorrections = new ObservableCollection<AttemptedCorrectionLogEntry>();
            autoCorrect.AttemptedCorrection += this.LogAttemptedCorrection;
            activeWindowMonitor.ActiveWindowHasChanged += (s, e) =>
            {
                this.currentProcessName = e.ProcessName;
            };
        }

        private void LogAttemptedCorrection(object o, AttemptedCorrectionsEventArgs args)
        {
            // Posting, rather than adding directly, keeps changes to the ObservableCollection on
            // that context whatever thread raised the event. Because currentProcessName is read
            // inside the posted callback, an entry records the process active when the callback
            // runs, which can differ from the one active at the attempt. A missing filter or
            // correction source is stored as a null name.
            this.SynchronizationContext.Post(_ =>
            {
                this.AttemptedCorrections.Add(
                    new AttemptedCorrectionLogEntry()
                    {
                        CorrectionMade = args.CorrectionMade,
                        FailedFilter = args.FailedFilter?.Name,
                        CorrectionSource = args.CorrectionSource?.Name,
                        Input = args.IncorrectWord,
                        Output = args?.CorrectedWord,
                        ActiveProcessName = this.currentProcessName
                    }
                );
            }, null);
        }
    }
}
