using System;
using System.Text;
using AutoCorrect.Core.Filters;
using GlobalAutoCorrect.Windows.Hooks;

namespace AutoCorrect.Windows.InputHandling
{
    /// <summary>
    /// Builds the word being typed from the keys that go down. A word ends at a space, tab or
    /// return, or at a full stop where it ends words; the completed word carries that end
    /// character. Backspace takes the last character off, and a key that types nothing, such as an
    /// arrow, starts the word again.
    /// </summary>
    public class WordBuilder : IWordBuilder
    {
        private const int VK_BACK = 0x08;
        private static readonly int[] ModifierKeys = { 0x10, 0x11, 0x12, 0x14, 0xA0, 0xA1, 0xA2, 0xA3, 0xA4, 0xA5, 0x5B, 0x5C };

        private readonly StringBuilder buffer = new StringBuilder();
        private readonly Func<bool> fullStopEndsWord;
        private bool isValidForCorrection = true;
        private bool resetValidCorrectionOnEndKey = true;

        public WordBuilder(Func<bool> fullStopEndsWord)
        {
            this.fullStopEndsWord = fullStopEndsWord ?? throw new ArgumentNullException(nameof(fullStopEndsWord));
        }

        public bool TryToCompleteWord(KeyboardHookEventArgs args, out string completedWord)
        {
            completedWord = null;
            if (!args.IsKeyDown || Array.IndexOf(ModifierKeys, args.VirtualKeyCode) >= 0)
            {
                return false;
            }

            if (args.VirtualKeyCode == VK_BACK)
            {
                if (buffer.Length > 0)
                {
                    buffer.Length--;
                }

                return false;
            }

            var character = args.Character;
            if (IsEndKey(character))
            {
                var word = buffer.ToString();
                buffer.Clear();
                if (resetValidCorrectionOnEndKey)
                {
                    isValidForCorrection = true;
                }

                if (word.Length == 0)
                {
                    return false;
                }

                completedWord = word + character;
                return true;
            }

            if (character == '\0' || char.IsControl(character))
            {
                ClearBuffer();
                return false;
            }

            buffer.Append(character);
            return false;
        }

        private bool IsEndKey(char character)
        {
            return character == ' ' || character == '\t' || character == '\r' || character == '\n'
                   || (character == '.' && fullStopEndsWord());
        }

        public void ClearBuffer()
        {
            buffer.Clear();
        }

        public bool ValidWordLength()
        {
            return buffer.Length > 0 && buffer.Length <= CorrectableWordFilter.MaximumLength;
        }

        public bool GetIsValidForCorrection()
        {
            return isValidForCorrection;
        }

        public void SetIsValidForCorrection(bool valid)
        {
            isValidForCorrection = valid;
        }

        public bool GetResetValidCorrectionOnEndKey()
        {
            return resetValidCorrectionOnEndKey;
        }

        public void SetResetValidCorrectionOnEndKey(bool value)
        {
            resetValidCorrectionOnEndKey = value;
        }
    }
}
