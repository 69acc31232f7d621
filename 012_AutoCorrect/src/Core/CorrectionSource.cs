using System.Collections.Generic;
using AutoCorrect.Core.Filters;
using AutoCorrect.Core.Providers;

namespace AutoCorrect.Core
{
    /// <summary>
    /// A correction provider together with the filters its corrections must pass.
    /// </summary>
    public class CorrectionSource
    {
        public CorrectionSource(ICorrectionProvider correctionProvider, params ICorrectionFilter[] correctionFilter)
        {
            CorrectionProvider = correctionProvider;
            CorrectionFilter = correctionFilter;
        }

        public ICorrectionProvider CorrectionProvider { get; }

        public IEnumerable<ICorrectionFilter> CorrectionFilter { get; }
    }
}
