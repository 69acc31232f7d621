/*
 * Replay speed for corrections: Normal, the default at 0, or Slow.
 */
namespace AutoCorrect.Windows.InputHandling
{
    public enum CorrectionReplayMode
    {
        Normal,
        Slow,
    }

}
