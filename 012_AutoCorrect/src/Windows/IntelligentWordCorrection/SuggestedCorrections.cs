using System.Collections;
using System.Collections.Generic;
using System.Linq;
using AutoCorrect.Core.IntelligentWordCorrection;

namespace AutoCorrect.Windows.IntelligentWordCorrection
{
    /// <summary>
    /// Suggestions within the distance, nearest first: the first quantity of them, and the rest in
    /// More.
    /// </summary>
    public class SuggestedCorrections : ISuggestedCorrections
    {
        private readonly List<ISuggestedCorrection> first;

        public SuggestedCorrections(IEnumerable<ISuggestedCorrection> suggestions, int quantity, int maxDistance)
        {
            var withinDistance = suggestions.Where(s => s.Distance <= maxDistance).OrderBy(s => s.Distance).ToList();
            first = withinDistance.Take(quantity).ToList();
            More = withinDistance.Skip(quantity).ToList();
        }

        public IEnumerable<ISuggestedCorrection> More { get; }

        public IEnumerator<ISuggestedCorrection> GetEnumerator()
        {
            return first.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class SuggestedCorrection : ISuggestedCorrection
    {
        public SuggestedCorrection(string word, int distance)
        {
            Word = word;
            Distance = distance;
        }

        public string Word { get; }
        public int Distance { get; }
    }
}
