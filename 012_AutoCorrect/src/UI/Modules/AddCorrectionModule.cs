/*
 * Main-window module driven by the new-correction hotkey. When the hotkey is pressed, it reads the
 * current text selection and asks the correction mappings which incorrect words already map to the
 * trimmed selection. If there are any, it opens a removal dialog listing them from most to least
 * frequent. Otherwise it opens the add-correction dialog for the selection. Both dialogs appear
 * through the screen-guarded visualizer. The main window shows AddCorrectionViewModel, which is
 * built from the same hotkey binding.
 */
using AutoCorrect.Windows.InputHandling;
using AutoCorrect.Resources;
using AutoCorrect.UI.ViewModels.AddCorrection;
using MVVM;
using System;
using AutoCorrect.UI.MVVM;
using AutoCorrect.Core;
using AutoCorrect.Core.Providers;
using AutoCorrect.Core.Services;
using System.Collections.Generic;
using AutoCorrect.Core.Dto;
using System.Linq;
using AutoCorrect.UI.ViewModels.RemoveCorrection;
using AutoCorrect.Core.Definitions;

namespace AutoCorrect.UI.Modules
{
    public class AddCorrectionModule : MainWindowModule
    {
        private readonly IRegisterHotKeyActions registerHotKeyActions;
        private readonly IVisualize visualize;
        private readonly IVisualize visualizeNoSizeToContent;
        private readonly IDefineCorrection correctionMappings;
        private readonly IGetSelectedText getSelectedText;
        private readonly IProvideWordDefinitions provideWordDefinitions;
        private readonly IPronunciationProvider pronunciationProvider;
        private readonly IRemoveCorrections removeCorrections;
        private readonly IDictionaryProvider dictionaryProvider;
        /// <summary>
        /// Set in RegisterHotKeys. It must be assigned before AddCorrectionViewModel is built in
        /// the constructor.
        /// </summary>
        private IHotKeyBinding actionBinding;

        private AddCorrectionViewModel addCorrectionViewModel;

        public AddCorrectionModule(
            IRegisterHotKeyActions registerHotKeyActions,
            IVisualize visualize,
            IVisualize visualizeNoSizeToContent,
            IDefineCorrection correctionMappings,
            IGetSelectedText getSelectedText,
            IProvideWordDefinitions provideWordDefinitions,
            IPronunciationProvider pronunciationProvider,
            IRemoveCorrections removeCorrections,
            IDictionaryProvider dictionaryProvider)
            : base(ResourceFormatStringCommands.AddCorrections(), "plus")
        {
            // Only dictionaryProvider is null-checked. The other dependencies are stored as given.
            if (dictionaryProvider == null)
            {
                throw new ArgumentNullException(nameof(dictionaryProvider));
            }

            this.registerHotKeyActions = registerHotKeyActions;
            this.visualize = visualize;
            this.visualizeNoSizeToContent = visualizeNoSizeToContent;
            this.correctionMappings = correctionMappings;
            this.getSelectedText = getSelectedText;
            this.provideWordDefinitions = provideWordDefinitions;
            this.pronunciationProvider = pronunciationProvider;
            this.removeCorrections = removeCorrections;
            this.dictionaryProvider = dictionaryProvider;

            // This order matters: RegisterHotKeys fills actionBinding, and the view model below
            // receives it.
            RegisterHotKeys();
            addCorrectionViewModel = new AddCorrectionViewModel(actionBinding, removeCorrections);
        }

        private void RegisterHotKeys()
        {
            // An observable binding for the hotkey is created first, and then the handler that
            // runs when the hotkey is pressed is attached.
            actionBinding = registerHotKeyActions.CreateObservableBinding(HotKeyNames.NewCorrection);
            registerHotKeyActions.TryRegisterHotKeyActionBinding(HotKeyNames.NewCorrection, ShowAddNewOrRemoveCorrection);
        }

        /// <summary>
        /// Nothing awaits this async void handler, so an exception after an await goes to the
        /// synchronization context, not to the hotkey caller.
        /// </summary>
        private async void ShowAddNewOrRemoveCorrection(IHotKeyPressContext ctx)
        {
            var selectedText = await getSelectedText.GetSelection();

            // A null, empty or whitespace-only selection skips the lookup and goes straight to the
            // add dialog.
            if (!string.IsNullOrWhiteSpace(selectedText.OriginalText))
            {
                // Only the trimmed text is looked up, so "  their " is queried as "their".
                var possibleCorrectedToWord = selectedText.OriginalText.Trim();
                var incorrectWords = await correctionMappings.GetIncorrectWordsAndDataMappedTo(possibleCorrectedToWord);
                // Ordered by Count, highest first. If "teh" has count 5 and "hte" has count 2,
                // both mapping to "the", the list is ["teh", "hte"].
                var incorrectWordsAndData = incorrectWords.ToList()
                                .OrderByDescending(x => x.Count);

                // With no existing mappings, control falls through to the add dialog.
                if (incorrectWordsAndData.Any())
                {
                    ShowRemoveCorrection(possibleCorrectedToWord, incorrectWordsAndData.Select(x => x.Name).ToList());
                    return;
                }
            }

            // The original selection object is passed on, untrimmed.
            ShowAddNewCorrection(selectedText);
        }

        private void ShowRemoveCorrection(string outputWord, List<string> incorrectMappings)
        {
            // The removal dialog gets the target word and its incorrect spellings, plus the
            // services used to remove them and to pronounce words.
            visualize.ShowWindowWithScreenGuard(
                new RemoveCorrectionViewModel(
                    outputWord,
                    incorrectMappings,
                    removeCorrections,
                    pronunciationProvider)
                {
                    Title = ResourceFormatStringCommands.RemoveCorrectionTitle()
                });
        }

        private void ShowAddNewCorrection(ISelectedText selectedText)
        {
            visualize.ShowWindowWithScreenGuard(
                new AddNewCorrectionViewModel(
                    correctionMappings,
                    provideWordDefinitions,
                    selectedText,
                    pronunciationProvider,
                    dictionaryProvider)
                {
                    Title = ResourceFormatStringCommands.AddNewCorrectionTitle()
                });
        }

        /// <summary>
        /// Returns the single instance built in the constructor, every time.
        /// </summary>
        public override ViewModel ViewModel
        {
            get
            {
                return addCorrectionViewModel;
            }
        }

        public override bool ShowOnSystemTray
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The system-tray entry uses its own text instead of the module title.
        /// </summary>
        public override FormatStringCommand SystemTrayMenuText
        {
            get
            {
                return ResourceFormatStringCommands.AddCorrectionsSystemTrayTitle();
            }
        }

    }
}
