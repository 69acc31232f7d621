/*
 * Removes a correct word's mappings. It first logs an analytics event and then waits for the
 * correction provider to drop the listed incorrect words. After that it deletes the history
 * recorded under the correct word. Both dependencies are required when the service is constructed.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AutoCorrect.Core.Logging;
using AutoCorrect.Core.Providers;
using AutoCorrect.Core.RecordCorrections;
using AutoCorrect.Core.Services;
using Castle.Core.Internal;

namespace AutoCorrect.Core.Services
{
    internal class RemoveCorrectionsService : IRemoveCorrections
    {
        private readonly IRecordCorrections recordCorretions;
        private readonly IUpdatableCorrectionProvider updateableCorrectionProvider;
        public RemoveCorrectionsService(
            IRecordCorrections recordCorretions,
            IUpdatableCorrectionProvider updateableCorrectionProvider)
        {
            if (recordCorretions == null)
            {
                throw new ArgumentNullException("recordCorretions");
            }

            if (updateableCorrectionProvider == null)
            {
                throw new ArgumentNullException("updateableCorrectionProvider");
            }

            this.recordCorretions = recordCorretions;
            this.updateableCorrectionProvider = updateableCorrectionProvider;
        }

        public async Task RemoveCorrection(string correctWord, List<string> incorrectWords)
        {
            LogProvider.LogGa4Event(EventName.CorrectionRemoved, EventCategory.Feature, EventFeature.Correction);

            // If the provider removal throws, Delete is never reached and the history stays as it
            // was.
            await this.updateableCorrectionProvider.RemoveCorrection(correctWord, incorrectWords);
            // Delete is keyed by the correct word alone; the incorrectWords list is not passed to
            // it.
            this.recordCorretions.Delete(correctWord);
        }
    }
}
