using System;
using System.Collections.Generic;
using AutoCorrect.UI.ViewModels.CorrectionModule;

namespace AutoCorrect.Core.Notifications
{
    public interface IHistoricWordEventArgs
    {
        string CorrectWord { get; set; }
        string IncorrectWord { get; set; }
        int Count { get; set; }
        DateTime LastCorrected { get; set; }
        bool IsCounting { get; set; }
        List<ICorrectionCount> CorrectionAttempts { get; set; }
    }
}
