/*
 * Identifies each hotkey action; Unknown is -1, outside the 0 to 4 range.
 */
namespace AutoCorrect.Windows.InputHandling
{
    public enum HotKeyNames
    {
        None = 0,
        PauseGAC = 1,
        NewCorrection = 2,
        DisableProcess = 3,
        OpenWindow = 4,
        Unknown = -1,
    }
}
