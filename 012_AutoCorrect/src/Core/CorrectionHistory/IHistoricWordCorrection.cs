using System;
using System.Collections.Generic;
using AutoCorrect.UI.ViewModels.CorrectionModule;

namespace AutoCorrect.Core.CorrectionHistory
{
    /// <summary>
    /// A correct word with the misspellings corrected to it, their total and dates.
    /// </summary>
    public interface IHistoricWordCorrection
    {
        string CorrectWord { get; }
        int? Count { get; set; }
        bool IsCounting { get; set; }
        List<ICorrectionCount> CorrectionAttempts { get; }
        DateTime DateLastCorrected { get; set; }
        DateTime DateAdded { get; }
        string Source { get; }
        void SetCount(int? count);
        void IncrimentCount();
    }
}
