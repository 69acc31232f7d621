using AutoCorrect.Core.IntelligentWordCorrection;

namespace AutoCorrect.Windows.Alnero
{
    public class AlneroPredictedWord : ISuggestedCorrection
    {
        public string Word { get; set; }
        public int Distance { get; set; }
    }
}
