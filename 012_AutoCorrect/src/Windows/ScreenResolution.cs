/*
 * Mutable struct holding width, height and the X and Top position as ints.
 */
namespace AutoCorrect.Windows
{
    public struct ScreenResolution
    {
        public int Width;
        public int Height;
        public int X;
        public int Top;
    }
}
