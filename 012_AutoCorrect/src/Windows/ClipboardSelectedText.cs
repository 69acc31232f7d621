using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using AutoCorrect.Core.Definitions;
using AutoCorrect.Windows.Interop;
using AutoCorrect.Windows.InputHandling;

namespace AutoCorrect.Windows
{
    /// <summary>
    /// Reads the selection of the program that has focus by copying it through the clipboard,
    /// whose content is put back afterwards.
    /// </summary>
    public class ClipboardSelectedText : IGetSelectedText
    {
        private readonly IInputHandler inputHandler;

        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();

        public ClipboardSelectedText(IInputHandler inputHandler)
        {
            this.inputHandler = inputHandler ?? throw new ArgumentNullException(nameof(inputHandler));
        }

        public Task<ISelectedText> GetSelection()
        {
            var origin = GetForegroundWindow();
            inputHandler.GrabHighlightedText();
            return Task.FromResult<ISelectedText>(new SelectedText(inputHandler.RetrieveHighlightedText(), origin));
        }

        private class SelectedText : ISelectedText
        {
            private readonly IntPtr origin;

            public SelectedText(string originalText, IntPtr origin)
            {
                OriginalText = originalText;
                this.origin = origin;
            }

            public string OriginalText { get; }

            public IntPtr GetTextOrigin()
            {
                return origin;
            }

            public void Replace(string text)
            {
                if (origin == IntPtr.Zero)
                {
                    return;
                }

                // The selection is still selected in its window, so typing replaces it.
                User32.SetForegroundWindow(origin);
                KeyboardInput.TypeText(text);
            }
        }
    }
}
