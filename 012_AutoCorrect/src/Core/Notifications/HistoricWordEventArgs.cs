/*
 * Carries one word's correction history to event handlers: the correct and incorrect words, a
 * count, when it was last corrected, whether counting is on, and its correction attempts.
 */
using System;
using System.Collections.Generic;
using AutoCorrect.UI.ViewModels.CorrectionModule;

namespace AutoCorrect.Core.Notifications;

internal class HistoricWordEventArgs : IHistoricWordEventArgs
{
    /// <inheritdoc />
    public string CorrectWord { get; set; }

    /// <inheritdoc />
    public string IncorrectWord { get; set; }

    /// <inheritdoc />
    public int Count { get; set; }

    /// <inheritdoc />
    public DateTime LastCorrected { get; set; }

    /// <inheritdoc />
    public bool IsCounting { get; set; }

    /// <inheritdoc />
    public List<ICorrectionCount> CorrectionAttempts { get; set; }
}
