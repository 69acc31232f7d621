/*
 * Compares suggested corrections: IsCertain judges a primary and a secondary suggestion against
 * the original word, and IsEquivilent checks whether two suggestions match.
 */
using AutoCorrect.Core.IntelligentWordCorrection;

namespace AutoCorrect.Windows.IntelligentWordCorrection
{
    public interface ICompareCorrectionSuggestions
    {
        bool IsCertain(ISuggestedCorrection primarySuggestion, ISuggestedCorrection secondarySuggestion, string originalWord);
        bool IsEquivilent(ISuggestedCorrection first, ISuggestedCorrection second);
    }
}
