using System.Collections.Generic;
using AutoCorrect.Core.Filters;
using AutoCorrect.Core.Providers;

namespace AutoCorrect.Core.Notifications
{
    public interface IAttemptedCorrectionsEventArgs
    {
        bool CorrectionMade { get; set; }
        string IncorrectWord { get; set; }
        string CorrectedWord { get; set; }
        List<ICorrectionProvider> UnsuccessfulProviders { get; set; }
        /// <summary>
        /// The provider whose correction was made, or rejected by FailedFilter.
        /// </summary>
        ICorrectionProvider CorrectionSource { get; set; }
        ICorrectionFilter FailedFilter { get; set; }
    }
}
