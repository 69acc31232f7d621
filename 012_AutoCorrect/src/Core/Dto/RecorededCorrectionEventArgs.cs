using System;

namespace AutoCorrect.Core.Dto
{
    /// <summary>
    /// A change to the correction history: a recorded correction, a correct word that was removed
    /// or reset, or an amount added to the total.
    /// </summary>
    public class RecorededCorrectionEventArgs : EventArgs
    {
        public RecorededCorrectionEventArgs(string incorrectWord, string correctWord, string source)
        {
            IncorrectWord = incorrectWord;
            CorrectWord = correctWord;
            Source = source;
        }

        public RecorededCorrectionEventArgs(string correctWord)
        {
            CorrectWord = correctWord;
        }

        public RecorededCorrectionEventArgs(int ammountToAdd)
        {
            AmmountToAdd = ammountToAdd;
        }

        public string IncorrectWord { get; }
        public string CorrectWord { get; }
        public string Source { get; }
        public int AmmountToAdd { get; }
    }
}
