using System;
using System.Collections.Generic;
using AutoCorrect.Core.CorrectionHistory;
using AutoCorrect.Core.Dto;

namespace AutoCorrect.Core.Providers
{
    /// <summary>
    /// The correction history, with an event for each change to it.
    /// </summary>
    public interface IHistoricProvider
    {
        event EventHandler<RecorededCorrectionEventArgs> NewEntry;
        event EventHandler<RecorededCorrectionEventArgs> RemoveEntry;
        event EventHandler<RecorededCorrectionEventArgs> ResetCount;
        event EventHandler<RecorededCorrectionEventArgs> AddCount;
        IEnumerable<IHistoricWordCorrection> GetAll();
        void StopCounting(string correctWord);
        void StartCounting(string correctWord);
        void ResetCounting(string correctWord);
    }
}
