using System.Drawing;

namespace AutoCorrect.Windows.Hooks
{
    /// <summary>
    /// The last window the user worked in, other than this program's own.
    /// </summary>
    public class LastActiveProcessDetails
    {
        /// <summary>
        /// Its bounds on the screen, in pixels.
        /// </summary>
        public Rectangle WindowRectangle { get; set; }
    }
}
