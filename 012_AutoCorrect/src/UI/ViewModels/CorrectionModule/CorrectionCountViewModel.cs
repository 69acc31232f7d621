/*
 * Holds how many times one incorrect word has been corrected, for binding in the correction views,
 * and raises Count change notifications through the MVVM base class. A case-insensitive match
 * carries no count: Count reads as null while IsCaseInsensitiveMatch is true, and IncrementCount
 * does nothing for it, though ZeroCount still resets the stored value.
 */
using MVVM;

namespace AutoCorrect.UI.ViewModels.CorrectionModule
{
    internal class CorrectionCountViewModel : ViewModel, ICorrectionCount
    {
        private int? count;

        public CorrectionCountViewModel(string incorrectWord, int count, string source)
        {
            this.Source = source;
            this.IncorrectWord = incorrectWord;
            this.Count = count;
            this.IsCaseInsensitiveMatch = false;
        }

        public CorrectionCountViewModel(string incorrectWord, int count, string source, bool isCaseInsensitiveMatch)
        {
            // A case-insensitive match stores 0 instead of the given count, and the getter hides
            // it as null anyway.
            this.Count = isCaseInsensitiveMatch ? 0 : count;
            this.Source = source;
            this.IncorrectWord = incorrectWord;
            this.IsCaseInsensitiveMatch = isCaseInsensitiveMatch;
        }

        public string Source { get; set; }

        public string IncorrectWord { get; }

        public int? Count
        {
            get
            {
                if (this.IsCaseInsensitiveMatch)
                {
                    return null;
                }
                else
                {
                    return this.count;
                }
            }
            set
            {
                this.count = value;
                this.OnPropertyChanged("Count");
            }
        }

        public void IncrementCount()
        {
            if (this.IsCaseInsensitiveMatch) { return; }

            // Reads through the getter, so the sum starts from the stored count, and a null count
            // stays null after adding one.
            int? incrementCount = this.Count + 1;
            this.Count = incrementCount;
            this.Count = incrementCount;
        }

        public void ZeroCount()
        {
            this.Count = 0;
        }

        public bool IsCaseInsensitiveMatch { get; set; }
    }
}
