using System.Collections.Generic;

namespace AutoCorrect.Core.IntelligentWordCorrection
{
    /// <summary>
    /// The first suggestions; More holds the rest.
    /// </summary>
    public interface ISuggestedCorrections : IEnumerable<ISuggestedCorrection>
    {
        IEnumerable<ISuggestedCorrection> More { get; }
    }
}
