namespace AutoCorrect.Core.IntelligentWordCorrection
{
    public interface ISuggestedCorrection
    {
        string Word { get; }
        /// <summary>
        /// Edit distance from the incorrect word.
        /// </summary>
        int Distance { get; }
    }
}
