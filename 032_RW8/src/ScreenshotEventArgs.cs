/*
 * Event arguments that carry one word index, set when the object is constructed.
 */
namespace RW8
{
    public class ScreenshotEventArgs : System.EventArgs
    {
        public int iHighlightWordIndex;

        public ScreenshotEventArgs(int piHighlightWordIndex)
        {
            iHighlightWordIndex = piHighlightWordIndex;
        }
    }
}
