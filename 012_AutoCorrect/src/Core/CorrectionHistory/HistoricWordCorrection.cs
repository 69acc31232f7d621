/*
 * Holds one remembered correction: the correct word, an optional count with a flag for whether
 * counting is on, the list of correction attempts, and when the word was added and last corrected.
 * The count can be replaced outright or raised by one.
 */
using System;
using System.Collections.Generic;
using AutoCorrect.UI.ViewModels.CorrectionModule;

namespace AutoCorrect.Core.CorrectionHistory;

internal class HistoricWordCorrection : IHistoricWordCorrection
{
    /// <summary>
    ///     Initializes a new instance of the <see cref="HistoricWordCorrection" /> class.
    /// </summary>
    public HistoricWordCorrection(string correctWord, int? count, bool isCounting,
        List<ICorrectionCount> correctionAttempts, DateTime dateLastCorrected, DateTime dateAdded)
    {
        CorrectWord = correctWord;
        Count = count;
        IsCounting = isCounting;
        // The caller's list itself is stored, so changes made through either reference show up in
        // both.
        CorrectionAttempts = correctionAttempts;
        DateLastCorrected = dateLastCorrected;
        DateAdded = dateAdded;
    }

    /// <inheritdoc />
    public string CorrectWord { get; }

    /// <inheritdoc />
    public int? Count { get; set; }

    /// <inheritdoc />
    public bool IsCounting { get; set; }

    /// <inheritdoc />
    public List<ICorrectionCount> CorrectionAttempts { get; private set; }

    /// <inheritdoc />
    public DateTime DateLastCorrected { get; set; }

    /// <inheritdoc />
    public DateTime DateAdded { get; }

    /// <inheritdoc />
    public string Source { get; }

    public void SetCount(int? count)
    {
        Count = count;
    }

    public void IncrimentCount()
    {
        // Nullable addition: 4 becomes 5, but a null Count stays null, so an uncounted word is not
        // started at 1.
        int? newCount = Count + 1;
        Count = newCount;
        Count = newCount;
    }
}
