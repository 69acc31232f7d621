/*
 * Clipboard access with text reads, clearing and change waiting with a timeout; GetMemento
 * captures a disposable memento whose Restore puts the contents back.
 */
using System;
using System.Threading.Tasks;

namespace AutoCorrect.Windows
{
    public interface IClipboard
    {
        void Clear();
        Task WaitForChange(TimeSpan timeout);
        bool ContainsText { get; }
        string GetText();
        IClipboardMemento GetMemento();
    }

    public interface IClipboardMemento : IDisposable
    {
        void Restore();
    }
}
