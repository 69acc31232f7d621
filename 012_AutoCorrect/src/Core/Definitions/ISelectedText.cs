using System;

namespace AutoCorrect.Core.Definitions
{
    public interface ISelectedText
    {
        string OriginalText { get; }
        /// <summary>
        /// The window the text was selected in, or zero when there is none.
        /// </summary>
        IntPtr GetTextOrigin();
        /// <summary>
        /// Types the given text over the selection in its window.
        /// </summary>
        void Replace(string text);
    }
}
