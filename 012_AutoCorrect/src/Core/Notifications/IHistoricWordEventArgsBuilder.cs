using System;
using System.Collections.Generic;
using AutoCorrect.UI.ViewModels.CorrectionModule;

namespace AutoCorrect.Core.Notifications
{
    internal interface IHistoricWordEventArgsBuilder
    {
        IHistoricWordEventArgsBuilder AddCorrectedWord(string correctedWord);
        IHistoricWordEventArgsBuilder AddIncorrectWord(string incorrctWord);
        IHistoricWordEventArgsBuilder AddCount(int count);
        IHistoricWordEventArgsBuilder AddLastCorrectedDateTime(DateTime dateTime);
        IHistoricWordEventArgsBuilder AddIsCounting(bool isCounting);
        IHistoricWordEventArgsBuilder AddCorrectionAttempts(List<ICorrectionCount> correctionAttempts);
        HistoricWordEventArgs Build();
    }
}
