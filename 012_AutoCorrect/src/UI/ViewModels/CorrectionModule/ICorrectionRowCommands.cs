/*
 * Actions a correction row can trigger, each naming the corrected word: start, stop or reset
 * counting, or delete.
 */
namespace AutoCorrect.UI.ViewModels.CorrectionModule
{
    public interface ICorrectionRowCommands
    {
        void StopCounting(string correctedWord);
        void ResetCounting(string correctedWord);
        void StartCounting(string correctedWord);
        void Delete(string correctedWord);
    }
}
