using System;
using AutoCorrect.Core;
using AutoCorrect.UI.ViewModels;
using GlobalAutoCorrect.Windows.Hooks;

namespace AutoCorrect.Windows.InputHandling
{
    /// <summary>
    /// Watches the keys typed in other programs and, when a word is completed that the auto
    /// correct corrects, types the correction over it: the end key is held back, the word is
    /// deleted with backspaces and the correction, with the end key, is typed in its place.
    /// </summary>
    public class InputHandler : IInputHandler
    {
        private readonly AutoCorrection autoCorrect;
        private readonly IWordBuilder wordBuilder;
        private readonly IKeyHandlerFilter keyHandlerFilter;
        private readonly IKeypressTimeTracker keypressTimeTracker;
        private readonly IInputHandlerRules rules;
        private readonly IClipboard clipboard;
        private readonly ISleepProvider slowKeySleep;
        private bool isEnabled = true;
        private string highlightedText = string.Empty;

        public InputHandler(AutoCorrection autoCorrect, IWordBuilder wordBuilder, IKeyHandlerFilter keyHandlerFilter,
            IKeypressTimeTracker keypressTimeTracker, IInputHandlerRules rules, IClipboard clipboard, ISleepProvider slowKeySleep)
        {
            this.autoCorrect = autoCorrect ?? throw new ArgumentNullException(nameof(autoCorrect));
            this.wordBuilder = wordBuilder ?? throw new ArgumentNullException(nameof(wordBuilder));
            this.keyHandlerFilter = keyHandlerFilter ?? throw new ArgumentNullException(nameof(keyHandlerFilter));
            this.keypressTimeTracker = keypressTimeTracker ?? throw new ArgumentNullException(nameof(keypressTimeTracker));
            this.rules = rules ?? throw new ArgumentNullException(nameof(rules));
            this.clipboard = clipboard ?? throw new ArgumentNullException(nameof(clipboard));
            this.slowKeySleep = slowKeySleep ?? throw new ArgumentNullException(nameof(slowKeySleep));
        }

        public event EventHandler EnabledStatusChanged = delegate { };

        public bool IsEnabled
        {
            get => isEnabled;
            set => SetEnabledState(value);
        }

        public void SetEnabledState(bool state)
        {
            isEnabled = state;
            wordBuilder.ClearBuffer();
            EnabledStatusChanged(this, EventArgs.Empty);
        }

        public void HandleKey(KeyboardHookEventArgs e)
        {
            if (!isEnabled || !e.IsKeyDown)
            {
                return;
            }

            if (!keyHandlerFilter.ShouldHandleKey() || rules.ShouldClearCurrentWord)
            {
                wordBuilder.ClearBuffer();
                return;
            }

            // A late key spoils only a word that was already begun.
            if (!keypressTimeTracker.IsKeypressValid() && wordBuilder.ValidWordLength())
            {
                wordBuilder.SetIsValidForCorrection(false);
            }

            keypressTimeTracker.StartNewKeypressTimer();

            var isValid = wordBuilder.GetIsValidForCorrection();
            if (!wordBuilder.TryToCompleteWord(e, out var word) || !isValid)
            {
                return;
            }

            if (autoCorrect.TryCorrect(word, out var corrected))
            {
                e.Handled = true;
                // The end key has not reached the program yet, so only the word is deleted.
                KeyboardInput.SendBackspaces(word.Length - 1);
                if (rules.ShouldUseSlowKey)
                {
                    slowKeySleep.Sleep();
                }

                KeyboardInput.TypeText(corrected);
            }
        }

        public void HandleMouse(EventArgs e)
        {
            // A click may move the caret away from the word being built.
            wordBuilder.ClearBuffer();
        }

        public void GrabHighlightedText()
        {
            using (var memento = clipboard.GetMemento())
            {
                clipboard.Clear();
                KeyboardInput.SendCopy();
                clipboard.WaitForChange(TimeSpan.FromMilliseconds(500)).Wait();
                highlightedText = clipboard.ContainsText ? clipboard.GetText() : string.Empty;
                memento.Restore();
            }
        }

        public string RetrieveHighlightedText()
        {
            return highlightedText;
        }
    }
}
