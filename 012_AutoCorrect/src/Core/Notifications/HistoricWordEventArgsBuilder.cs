/*
 * Fills one HistoricWordEventArgs through chainable setters that each overwrite one property and
 * return the builder. Build returns that same object, not a copy, so later setter calls still
 * alter args already handed out. Nothing is required before Build: unset properties keep their
 * defaults, such as Count 0, a null CorrectionAttempts and DateTime.MinValue for LastCorrected.
 */
using System;
using System.Collections.Generic;
using AutoCorrect.UI.ViewModels.CorrectionModule;

namespace AutoCorrect.Core.Notifications;

internal class HistoricWordEventArgsBuilder : IHistoricWordEventArgsBuilder
{
    private readonly HistoricWordEventArgs historicWordEventArgsBuilder;

    /// <summary>
    ///     Builds class HistoricWordEventArgs using builder pattern
    /// </summary>
    public HistoricWordEventArgsBuilder()
    {
        historicWordEventArgsBuilder = new HistoricWordEventArgs();
    }


    /// <inheritdoc />
    public IHistoricWordEventArgsBuilder AddCorrectedWord(string correctedWord)
    {
        historicWordEventArgsBuilder.CorrectWord = correctedWord;
        return this;
    }

    /// <inheritdoc />
    public IHistoricWordEventArgsBuilder AddIncorrectWord(string incorrctWord)
    {
        historicWordEventArgsBuilder.IncorrectWord = incorrctWord;
        return this;
    }

    /// <inheritdoc />
    public IHistoricWordEventArgsBuilder AddCount(int count)
    {
        historicWordEventArgsBuilder.Count = count;
        return this;
    }

    /// <inheritdoc />
    public IHistoricWordEventArgsBuilder AddLastCorrectedDateTime(DateTime dateTime)
    {
        historicWordEventArgsBuilder.LastCorrected = dateTime;
        return this;
    }

    /// <inheritdoc />
    public IHistoricWordEventArgsBuilder AddIsCounting(bool isCounting)
    {
        historicWordEventArgsBuilder.IsCounting = isCounting;
        return this;
    }

    /// <inheritdoc />
    public IHistoricWordEventArgsBuilder AddCorrectionAttempts(List<ICorrectionCount> correctionAttempts)
    {
        // The caller's list reference is stored, so later changes to that list show through the
        // built args.
        historicWordEventArgsBuilder.CorrectionAttempts = correctionAttempts;
        return this;
    }

    /// <inheritdoc />
    public HistoricWordEventArgs Build()
    {
        return historicWordEventArgsBuilder;
    }
}
