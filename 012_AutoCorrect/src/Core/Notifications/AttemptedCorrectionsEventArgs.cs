/*
 * Carries the outcome of one correction attempt to event handlers: input and corrected words,
 * whether a correction was made, the provider that answered, any filter that rejected it, and the
 * providers that failed.
 */
using System.Collections.Generic;
using AutoCorrect.Core.Filters;
using AutoCorrect.Core.Providers;

namespace AutoCorrect.Core.Notifications;

public class AttemptedCorrectionsEventArgs : IAttemptedCorrectionsEventArgs
{
    /// <inheritdoc />
    public bool CorrectionMade { get; set; }

    /// <inheritdoc />
    public string IncorrectWord { get; set; }

    /// <inheritdoc />
    public string CorrectedWord { get; set; }

    /// <inheritdoc />
    public List<ICorrectionProvider> UnsuccessfulProviders { get; set; }

    /// <inheritdoc />
    public ICorrectionProvider CorrectionSource { get; set; }

    /// <inheritdoc />
    public ICorrectionFilter FailedFilter { get; set; }

    public AttemptedCorrectionsEventArgs()
    {
        // Starting with an empty list lets builders append without a null check.
        UnsuccessfulProviders = new List<ICorrectionProvider>();
    }
}
