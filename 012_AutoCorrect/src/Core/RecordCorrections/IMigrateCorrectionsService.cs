namespace AutoCorrect.Core.RecordCorrections
{
    public interface IMigrateCorrectionsService
    {
        void ResetAllCountForCorrectWord(string word);
        void AddToCount(int ammount);
    }
}
