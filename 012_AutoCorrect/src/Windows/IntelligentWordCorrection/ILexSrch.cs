/*
 * Search, spell check and disposal, plus loading a word list from a file and a fast suggestion
 * lookup limited by count and maximum distance.
 */
using AutoCorrect.Core.IntelligentWordCorrection;
using System;

namespace AutoCorrect.Windows.IntelligentWordCorrection
{
    public interface ILexSrch : IIntelligentSearch, IDisposable, ISpellCheck
    {
        bool TryAddWordList(string filename);
        ISuggestedCorrections FastGetSuggestedCorrections(string incorrectWord, int quantity, int maxDistance);
    }
}
