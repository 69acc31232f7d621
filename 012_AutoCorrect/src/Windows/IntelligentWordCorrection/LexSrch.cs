using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using AutoCorrect.Core.IntelligentWordCorrection;

namespace AutoCorrect.Windows.IntelligentWordCorrection
{
    /// <summary>
    /// The intelligent word correction of lexsrch.dll for one language.
    /// </summary>
    public class LexSrch : ILexSrch
    {
        private readonly CorrectionLanguage language;
        private readonly LexSrchHandle handle;
        private readonly object gate = new object();

        public LexSrch(CorrectionLanguage language)
        {
            this.language = language;
            handle = LexSrchInterop.Create((int)language);
        }

        public bool TryAutoCorrect(string possibleIncorrectWord, out string correctedWord)
        {
            lock (gate)
            {
                correctedWord = Marshal.PtrToStringAnsi(LexSrchInterop.AutoCorrect(handle, possibleIncorrectWord, (int)language));
            }

            return !string.IsNullOrEmpty(correctedWord);
        }

        public ISuggestedCorrections GetSuggestedCorrections(string incorrectWord, int quantity, int maxDistance)
        {
            return Search(incorrectWord, quantity, maxDistance, (SearchOptions)language);
        }

        public ISuggestedCorrections FastGetSuggestedCorrections(string incorrectWord, int quantity, int maxDistance)
        {
            return Search(incorrectWord, quantity, maxDistance, (SearchOptions)language | SearchOptions.BestPerformance);
        }

        private ISuggestedCorrections Search(string word, int quantity, int maxDistance, SearchOptions options)
        {
            var suggestions = new List<ISuggestedCorrection>();
            lock (gate)
            {
                var count = LexSrchInterop.Search(handle, word, options);
                for (var i = 0; i < count; i++)
                {
                    suggestions.Add(new SuggestedCorrection(Marshal.PtrToStringAnsi(LexSrchInterop.GetString(handle, i)), LexSrchInterop.GetDistance(handle, i)));
                }
            }

            return new SuggestedCorrections(suggestions, quantity, maxDistance);
        }

        public bool TryAddWordList(string filename)
        {
            lock (gate)
            {
                return LexSrchInterop.AddWordList(handle, filename, 0) == 0;
            }
        }

        public void Dispose()
        {
            LexSrchInterop.Free(handle);
            handle.Dispose();
        }
    }
}
