/*
 * Row model for a correction's usage count; Count is nullable, so a row can hold no count.
 */
namespace AutoCorrect.UI.ViewModels.CorrectionModule
{
    public interface ICorrectionCount
    {
        string IncorrectWord { get; }
        int? Count { get; set; }
        string Source { get; }
        void IncrementCount();
        bool IsCaseInsensitiveMatch { get; set; }
    }
}
