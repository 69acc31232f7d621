/*
 * Combines intelligent search, spell check and disposal, and adds a method that tries to load a
 * word list from a file.
 */
using AutoCorrect.Core.IntelligentWordCorrection;
using AutoCorrect.Windows.Alnero.Enums;
using System;

namespace AutoCorrect.Windows.Alnero.Interfaces
{
    public interface IAlneroSearch : IIntelligentSearch, IDisposable, ISpellCheck
    {
        bool TryAddWordList(string filename);
    }
}
