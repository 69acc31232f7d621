using System.Collections.Generic;

namespace AutoCorrect.Windows.Alnero
{
    public class AlneroPredictions
    {
        public List<AlneroPredictedWord> AlneroPredictedWords { get; } = new List<AlneroPredictedWord>();
    }
}
