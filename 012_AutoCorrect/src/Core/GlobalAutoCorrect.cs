/*
 * Tries each correction source in order to correct a typed word. The word is stripped of
 * formatting, checked by a filter and offered to each provider. An answer must pass every filter
 * of its source and differ from the typed text, then has its formatting restored and is returned.
 * Once the word passes the correctable check, every outcome is recorded in one event-args builder
 * shared across the loop. It is raised through OnAttemptedCorrection on a thread-pool task, whose
 * handle is kept in LastAttemptedCorrectionEventDelivery.
 */
using System.Threading.Tasks;
using AutoCorrect.Core.Filters;
using AutoCorrect.Core.Formatting;
using AutoCorrect.Core.Notifications;

namespace AutoCorrect.Core;

public class GlobalAutoCorrect : AutoCorrection
{
    private readonly ICorrectableWordFilter correctableWordFilter;
    private readonly CorrectionSource[] correctionSources;
    private readonly IRemoveAndRestoreFormatting removeAndRestoreFormatting;
    /// <summary>
    /// Replaced each time an event is sent, so callers can await it to know the handler has run;
    /// null until the first event.
    /// </summary>
    public Task LastAttemptedCorrectionEventDelivery;

    /// <summary>
    ///     Initializes a new instance of the <see cref="GlobalAutoCorrect" /> class.
    /// </summary>
    /// <param name="correctableWordFilter">An input filter deciding if a word is correctable.</param>
    /// <param name="correctionSources">Sources for corrections such as a spell-checker or dictionary.</param>
    /// <param name="removeAndRestoreFormatting">Collaborator for removing and restoring formatting.</param>
    public GlobalAutoCorrect(ICorrectableWordFilter correctableWordFilter, CorrectionSource[] correctionSources,
        IRemoveAndRestoreFormatting removeAndRestoreFormatting)
    {
        this.correctableWordFilter = correctableWordFilter;
        this.correctionSources = correctionSources;
        this.removeAndRestoreFormatting = removeAndRestoreFormatting;
        // An empty handler keeps the event from ever having no subscriber.
        AttemptedCorrection += (sender, e) => { };
    }

    /// <inheritdoc />
    public override bool TryCorrect(string inputWord, out string correctedWord)
    {
        var attemptedCorrectionEventArgsBuilder = new AttemptedCorrectionsEventArgsBuilder();
        // An out parameter must be assigned before any return, including the early false below.
        correctedWord = null;
        // inputWordAsTyped keeps the word exactly as typed, before formatting is stripped, for the
        // comparisons below.
        var inputWordAsTyped = inputWord;
        // Runs the whole formatter chain, not only capitalisation, and leaves state in it that
        // RestoreCapitalisation later reads, so the two calls must pair up for the same word.
        RemoveAndRememberCapitalisation(ref inputWord);
        // Rejected words return before any provider is asked, and no event is sent.
        if (!correctableWordFilter.IsCorrectable(inputWord))
        {
            return false;
        }


        foreach (var correctionSource in correctionSources)
        {
            var typedFormFailed = false;

            // For one provider picked out by name, when formatting changed the word, the typed
            // form is tried first. If that fails, the loop stops and no later source is tried.
            if (correctionSource.CorrectionProvider.Name == "Alnero" &&
                inputWordAsTyped != inputWord)
            {
                if (!correctionSource.CorrectionProvider.TryCorrect(inputWordAsTyped, out _))
                {
                    typedFormFailed = true;
                }
            }

            // Runs on every pass, so the input and CorrectionMade=false are rewritten each time
            // while the unsuccessful-provider list keeps growing.
            InitiallySetUpEventArgs(attemptedCorrectionEventArgsBuilder, inputWord);
            if (typedFormFailed)
            {
                AddUnsuccessfullProvider(attemptedCorrectionEventArgsBuilder, correctionSource);
                break;
            }

            if (correctionSource.CorrectionProvider.TryCorrect(inputWord, out correctedWord))
            {
                Logging.LogProvider.Log(Logging.LogLevel.Verbose,
                    correctionSource.CorrectionProvider.Name + " correction " + inputWord +
                    " -> " + correctedWord);
                // A single rejecting filter ends the whole attempt with false; later sources are
                // not tried.
                foreach (var filter in correctionSource.CorrectionFilter)
                {
                    if (!filter.ValidateCorrection(inputWord, correctedWord))
                    {
                        Logging.LogProvider.Log(Logging.LogLevel.Verbose,
                            "Correction filtered");
                        SendFailedAttemptAtCorrectionEvent(attemptedCorrectionEventArgsBuilder, filter,
                            correctionSource);
                        return false;
                    }
                }

                //none of the filters got angry, so return the correction
                var tempCorrectedWord = correctedWord;

                RestoreCapitalisation(ref correctedWord);

                // If the chain strips and restores capitals, typed "Hello" becomes "hello"; a
                // provider answer of "hello" restores to "Hello", equals the input and counts as
                // no change.
                if (inputWordAsTyped == correctedWord)
                {
                    Logging.LogProvider.Log(Logging.LogLevel.Verbose,
                        "Correction same as typed");
                    AddUnsuccessfullProvider(attemptedCorrectionEventArgsBuilder, correctionSource);
                    break;
                }

                Logging.LogProvider.Log(Logging.LogLevel.Verbose,
                    "Correction successful");
                SendSuccesfulCorrectionEvent(attemptedCorrectionEventArgsBuilder, tempCorrectedWord, correctionSource);
                return true;
            }

            // This provider had no answer, so it is recorded and the next source is tried.
            AddUnsuccessfullProvider(attemptedCorrectionEventArgsBuilder, correctionSource);
        }

        // Reached after a break, when every source failed, or when there are no sources.
        SendFailedAttemptAtCorrectionEvent(attemptedCorrectionEventArgsBuilder);
        return false;
    }

    /// <summary>
    /// Records which filter rejected which provider's answer before sending the failed event.
    /// </summary>
    private void SendFailedAttemptAtCorrectionEvent(
        AttemptedCorrectionsEventArgsBuilder attemptedCorrectionsEventArgsBuilder, ICorrectionFilter correctionFilter,
        CorrectionSource correctionSource)
    {
        attemptedCorrectionsEventArgsBuilder.AddFailedFilter(correctionFilter);
        attemptedCorrectionsEventArgsBuilder.AddCorrectionSource(correctionSource.CorrectionProvider);
        SendFailedAttemptAtCorrectionEvent(attemptedCorrectionsEventArgsBuilder);
    }

    private void RemoveAndRememberCapitalisation(ref string inputWord)
    {
        inputWord = removeAndRestoreFormatting.RemoveAndRemember(inputWord);
    }

    private void RestoreCapitalisation(ref string correctedWord)
    {
        correctedWord = removeAndRestoreFormatting.Restore(correctedWord);
    }

    private void SendFailedAttemptAtCorrectionEvent(
        AttemptedCorrectionsEventArgsBuilder attemptedCorrectionsEventArgsBuilder)
    {
        // Build returns the builder's single args object, which the lambda captures. TryCorrect
        // returns without waiting for the handler.
        var eventArgs =
            attemptedCorrectionsEventArgsBuilder.Build();
        LastAttemptedCorrectionEventDelivery =
            Task.Run(() => { OnAttemptedCorrection(eventArgs); });
    }

    private void AddUnsuccessfullProvider(
        AttemptedCorrectionsEventArgsBuilder attemptedCorrectionsEventArgsBuilder, CorrectionSource correctionSource)
    {
        attemptedCorrectionsEventArgsBuilder.AddUnsuccessfulProviders(correctionSource.CorrectionProvider);
    }

    private void InitiallySetUpEventArgs(AttemptedCorrectionsEventArgsBuilder attemptedCorrectionsEventArgsBuilder,
        string inputWord)
    {
        attemptedCorrectionsEventArgsBuilder.AddInput(inputWord);
        attemptedCorrectionsEventArgsBuilder.AddCorrectionMade(false);
    }

    private void SendSuccesfulCorrectionEvent(
        AttemptedCorrectionsEventArgsBuilder attemptedCorrectionsEventArgsBuilder, string correctedWord,
        CorrectionSource correctionSource)
    {
        attemptedCorrectionsEventArgsBuilder.AddCorrectionSource(correctionSource.CorrectionProvider);
        attemptedCorrectionsEventArgsBuilder.AddOutput(correctedWord);
        // The only place CorrectionMade becomes true, overriding the false from
        // InitiallySetUpEventArgs.
        attemptedCorrectionsEventArgsBuilder.AddCorrectionMade(true);
        var eventArgs =
            attemptedCorrectionsEventArgsBuilder.Build();
        LastAttemptedCorrectionEventDelivery =
            Task.Run(() => { OnAttemptedCorrection(eventArgs); });
    }
}
