/*
 * Two-state enum where True is 0 and False is 1, so the default value is True.
 */
namespace AutoCorrect.Windows.InputHandling
{
    public enum AlternateReplaceMode
    {
        True,
        False,
    }
}
