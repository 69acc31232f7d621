/*
 * Front end for defining corrections. Suggestions come from the spell checker, with at most 10
 * suggestions and a maximum distance of 50. The current correction for a word comes from the user
 * correction provider, and the history queries go to IRecordCorrections. Adding a correction logs
 * an analytics event, stores the correction in the provider, and then records it in the history
 * with the source "Users". Removing one logs an event and removes the mappings from the provider
 * only.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using AutoCorrect.Core.Dto;
using AutoCorrect.Core.IntelligentWordCorrection;
using AutoCorrect.Core.Logging;
using AutoCorrect.Core.Providers;
using AutoCorrect.Core.RecordCorrections;
using Castle.Core.Internal;

namespace AutoCorrect.Core.Services
{
    public class AddCorrectionService : IDefineCorrection
    {
        /// <summary>
        /// Passed to the spell checker on every suggestion request.
        /// </summary>
        public static readonly int MaxinumOfSuggestions = 10;
        public static readonly int MaximumCorrectionDistance = 50;
        private readonly ISpellCheck spellChecker;
        private readonly IRecordCorrections historicCorrections;
        private readonly IUpdatableCorrectionProvider userCorrectionProvider;

        public AddCorrectionService(ISpellCheck spellChecker, IRecordCorrections historicCorrections,
            IUpdatableCorrectionProvider userCorrectionProvider)
        {
            // Only the first two dependencies are checked; userCorrectionProvider is stored as
            // given.
            if (spellChecker == null)
            {
                throw new ArgumentNullException("spellChecker");
            }

            if (historicCorrections == null)
            {
                throw new ArgumentNullException("historicCorrections");
            }

            this.spellChecker = spellChecker;
            this.historicCorrections = historicCorrections;
            this.userCorrectionProvider = userCorrectionProvider;
        }

        public Task<IEnumerable<string>> GetIncorrectWordsMappedTo(string possibleCorrectWord)
        {
            // IsNullOrEmpty is Castle's string extension, so both a null and an empty word throw
            // here rather than reaching the history query.
            if (possibleCorrectWord.IsNullOrEmpty())
            {
                throw new ArgumentOutOfRangeException("possibleCorrectWord");
            }

            // The history task is returned as is, so query errors surface when the caller awaits
            // it.
            return this.historicCorrections.GetAnyIncorrectWordsCorrectedTo(possibleCorrectWord);
        }

        /// <summary>
        /// Provides the incorrect words mapped to the specific transform as well as the instances of correction for the incorrect words.
        /// This functionality is necessary for precise statistics at the cost of performance.
        /// </summary>
        /// <param name="possibleCorrectWord"></param>
        /// <returns></returns>
        public Task<IEnumerable<IncorrectWordData>> GetIncorrectWordsAndDataMappedTo(string possibleCorrectWord)
        {
            if (possibleCorrectWord.IsNullOrEmpty())
            {
                throw new ArgumentOutOfRangeException("possibleCorrectWord");
            }

            return this.historicCorrections.GetAnyIncorrectWordsDataCorrectedTo(possibleCorrectWord);
        }

        public Task<ISuggestedCorrections> GetPossibleCorrections(string incorrectWord)
        {
            return GetPossibleCorrections(incorrectWord, CancellationToken.None);
        }

        public Task<ISuggestedCorrections> GetPossibleCorrections(string incorrectWord, CancellationToken cancellationToken)
        {
            // The token is only checked by Task.Run before the delegate starts; a spell check that
            // is already running is not interrupted.
            return Task.Run(() => this.spellChecker.GetSuggestedCorrections(incorrectWord, MaxinumOfSuggestions, MaximumCorrectionDistance), cancellationToken);
        }

        public Task<string> GetCurrentCorrection(string incorrectWord)
        {
            return Task.Run(() =>
            {
                string correctWord;
                // An empty string, not null, marks a word that has no user correction.
                if (this.userCorrectionProvider.TryCorrect(incorrectWord, out correctWord))
                {
                    return correctWord;
                }

                return string.Empty;
            }
            );
        }

        public async Task AddOrReplaceCorrection(string incorrectWord, string correctWord)
        {
            // The event records the active window under the screen_type key.
            LogProvider.LogGa4Event(EventName.CorrectionAdded, EventCategory.Feature, EventFeature.Correction,
                new[] { "screen_type", LogProvider.ActiveWindow });

            // The provider update is awaited first, so a failed add throws before any history
            // entry is written.
            await this.userCorrectionProvider.AddCorrection(incorrectWord, correctWord);
            this.historicCorrections.Add(incorrectWord, correctWord, "Users");
        }

        public async Task RemoveCorrection(string correctWord, List<string> incorrectMappings)
        {
            LogProvider.LogGa4Event(EventName.CorrectionRemoved, EventCategory.Feature, EventFeature.Correction);

            // Unlike RemoveCorrectionsService, this leaves the correction history untouched.
            await this.userCorrectionProvider.RemoveCorrection(correctWord, incorrectMappings);
        }
    }
}
