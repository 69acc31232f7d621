/*
 * Forwards correction-count changes to the IRecordCorrections store given at construction; the
 * store is required, and each call is passed straight through with no state kept here.
 */
using AutoCorrect.Core.RecordCorrections;
using AutoCorrect.Core.Services;
using System;

namespace AutoCorrect.Core.Services
{
    /// <summary>
    ///     Class MigrateCorrectionService.
    ///     Holds logic to alter records in the data base 
    /// </summary>
    class MigrateCorrectionService : IMigrateCorrectionsService
    {
        private readonly IRecordCorrections historicCorrections;

        public MigrateCorrectionService(IRecordCorrections historicCorrections)
        {
            if (historicCorrections == null) throw new ArgumentNullException(nameof(historicCorrections));
            this.historicCorrections = historicCorrections;
        }

        /// <summary>
        /// A null word throws ArgumentNullException before the store is touched; any other word is
        /// passed on as given.
        /// </summary>
        public void ResetAllCountForCorrectWord(string word)
        {
            if (word == null) throw new ArgumentNullException(nameof(word));

            historicCorrections.ResetAllCountsFor(word);
        }

        /// <summary>
        /// The amount is not range-checked here, so zero or negative values reach AddToTotalCount
        /// as they are.
        /// </summary>
        public void AddToCount(int ammount)
        {
            historicCorrections.AddToTotalCount(ammount);
        }
    }
}
