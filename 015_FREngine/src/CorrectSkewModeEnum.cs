/*
 * Skew-correction modes, each with its own single bit, so modes combine with |. For example,
 * CSM_CorrectSkewByHorizontalLines | CSM_CorrectSkewByHorizontalText is 4 | 0x10 = 0x14.
 */
namespace FREngine
{
    public enum CorrectSkewModeEnum
    {
        CSM_CorrectSkewByBlackSquaresHorizontally = 1,
        CSM_CorrectSkewByBlackSquaresVertically = 2,
        CSM_CorrectSkewByHorizontalLines = 4,
        CSM_CorrectSkewByHorizontalText = 0x10,
        CSM_CorrectSkewByVerticalLines = 8,
        CSM_CorrectSkewByVerticalText = 0x20
    }
}
