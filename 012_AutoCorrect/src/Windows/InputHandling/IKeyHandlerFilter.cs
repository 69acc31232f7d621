/*
 * Decides whether a key should be handled, and reports the current window's thread id.
 */
using System;

namespace AutoCorrect.Windows.InputHandling
{
    public interface IKeyHandlerFilter
    {
        bool ShouldHandleKey();
        UInt32 GetCurrentWindowThreadId();
    }
}
