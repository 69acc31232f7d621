namespace AutoCorrect.Core.Filters
{
    public interface ICorrectableWordFilter
    {
        bool IsCorrectable(string word);
    }
}
