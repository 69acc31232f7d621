namespace AutoCorrect.Core.Filters
{
    public interface ICorrectionFilter
    {
        string Name { get; }
        /// <summary>
        /// False rejects the correction found for the input word.
        /// </summary>
        bool ValidateCorrection(string inputWord, string correctedWord);
    }
}
