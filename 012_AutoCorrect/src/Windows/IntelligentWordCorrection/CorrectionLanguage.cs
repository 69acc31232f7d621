/*
 * Correction languages ENGB = 1 and ENUS = 2, the same numbers as the language flags in
 * SearchOptions.
 */
namespace AutoCorrect.Windows.IntelligentWordCorrection
{
    public enum CorrectionLanguage
    {       
        ENGB = 1,
        ENUS = 2,
    }
}
