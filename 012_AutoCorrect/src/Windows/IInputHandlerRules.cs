/*
 * Read-only rule flags for input handling: whether to watch for corrections, how to replay and
 * replace keys, end-key, AltGr and redraw choices, and the current window thread id.
 */
namespace AutoCorrect.Windows
{
    public interface IInputHandlerRules
    {
        bool ShouldBeWatchingForCorrections { get; }
        bool ShouldUseSlowKey { get; }
        bool ShouldDisableRedrawWhenCorrectingWord { get; }
        bool ShouldUseFullStopAsEndKey { get; }
        bool ShouldSendAltGr { get; }
        bool ShouldClearCurrentWord { get; }
        bool ShouldUseAlternateReplace { get; }
        uint CurrentWindowThreadId { get; }
        bool ExcludeFocusedElement { get; }
    }
}
