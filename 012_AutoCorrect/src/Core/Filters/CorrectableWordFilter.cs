using System.Linq;

namespace AutoCorrect.Core.Filters
{
    /// <summary>
    /// A word can be corrected when it is 3 to 50 characters long and made of letters only.
    /// </summary>
    public class CorrectableWordFilter : ICorrectableWordFilter
    {
        public const int MinimumLength = 3;
        public const int MaximumLength = 50;

        public bool IsCorrectable(string word)
        {
            return word != null
                   && word.Length >= MinimumLength
                   && word.Length <= MaximumLength
                   && word.All(char.IsLetter);
        }
    }
}
