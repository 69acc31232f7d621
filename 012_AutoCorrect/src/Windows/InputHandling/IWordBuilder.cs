/*
 * Builds words from keyboard hook events, returning a completed word through an out parameter. It
 * tracks whether the current word may be corrected and whether an end key resets that.
 */
using GlobalAutoCorrect.Windows.Hooks;

namespace AutoCorrect.Windows.InputHandling
{
    public interface IWordBuilder
    {
        bool TryToCompleteWord(KeyboardHookEventArgs args, out string completedWord);
        void ClearBuffer();
        bool ValidWordLength();
        bool GetIsValidForCorrection();
        void SetIsValidForCorrection(bool valid);
        bool GetResetValidCorrectionOnEndKey();
        void SetResetValidCorrectionOnEndKey(bool value);
    }
}
