/*
 * Wraps an intelligent search as a correction provider. It rejects null words and words containing
 * digits, '@', an apostrophe or a hyphen before searching. It reports success only when the search
 * succeeds and returns a word that differs from the input in more than letter case.
 */
using AutoCorrect.Core;
using AutoCorrect.Core.IntelligentWordCorrection;
using System;
using System.Text.RegularExpressions;

namespace AutoCorrect.Core.Providers
{
    class IntelligentWordCorrectionProvider : ICorrectionProvider
    {
        private readonly IIntelligentSearch intelligentSearch;

        public IntelligentWordCorrectionProvider(IIntelligentSearch intelligentSearch, string name)
        {
            this.intelligentSearch = intelligentSearch;
            this.Name = name;
        }

        public bool TryCorrect(string possibleIncorrectWord, out string corrected)
        {
            corrected = null;

            if (possibleIncorrectWord == null)
            {
                return false;
            }

            if (!IsValidWord(possibleIncorrectWord))
            {
                return false;
            }

            var couldAutocorrect = this.intelligentSearch.TryAutoCorrect(possibleIncorrectWord, out corrected);
            // A result that differs only in case counts as no correction. For example, "teh"
            // giving "Teh" returns false, but corrected still holds whatever the search wrote.
            if (string.Equals(possibleIncorrectWord, corrected, StringComparison.CurrentCultureIgnoreCase) || couldAutocorrect == false)
            {
                return false;
            }

            return true;
        }

        private bool IsValidWord(string possibleIncorrectWord)
        {
            // The pattern matches any single digit, '@', apostrophe or hyphen, so words such as
            // "don't", "e-mail" or "abc1" are never sent to the search.
            var wordContainsNumberAndOrImportantCharacter = Regex.IsMatch(possibleIncorrectWord, @"([0-9@'-])");
            if (wordContainsNumberAndOrImportantCharacter)
            {
                return false;
            }

            return true;
        }

        public string Name { get; }
    }
}
