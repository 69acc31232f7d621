/*
 * Main-window module that builds one CorrectionSummaryViewModel from its dependencies and keeps it
 * in step with the historic provider. New entries are added to it, removals delete by correct
 * word, and count resets clear counts for a correct word. It is also listed on the system tray
 * under its own text.
 */
using AutoCorrect.UI.ViewModels.CorrectionModule;
using AutoCorrect.Core.Providers;
using AutoCorrect.Core.RecordCorrections;
using AutoCorrect.Resources;
using MVVM;
using AutoCorrect.UI.MVVM;
using AutoCorrect.Core.Services;
using AutoCorrect.Core.Definitions;

namespace AutoCorrect.UI.Modules
{
    public class CorrectionsModule : MainWindowModule
    {
        private CorrectionSummaryViewModel correctionsViewModel;

        public CorrectionsModule(
            IHistoricProvider historicProvider,
            IRemoveCorrections removalCorrectionsService,
            IShowDialog dialogHost,
            IVisualize visualize,
            IVisualize visualizeNoSizeToContent,
            IDefineCorrection correctionMappings,
            IProvideWordDefinitions provideWordDefinitions,
            IPronunciationProvider pronunciationProvider,
            IDictionaryProvider dictionaryProvider
            )
            : base(ResourceFormatStringCommands.CorrectionsModuleTitle(), "check")
        {
            correctionsViewModel = new CorrectionSummaryViewModel(
                historicProvider,
                removalCorrectionsService,
                dialogHost,
                visualize,
                visualizeNoSizeToContent,
                correctionMappings,
                provideWordDefinitions,
                pronunciationProvider,
                dictionaryProvider);

            // Each new history entry passes its incorrect word, correct word and source to the
            // summary view model.
            historicProvider.NewEntry += (s, e) => { correctionsViewModel.AddCorrection(e.IncorrectWord, e.CorrectWord, e.Source); };
            // Removal is keyed only on the correct word, not on the incorrect word.
            historicProvider.RemoveEntry += (s, e) => { correctionsViewModel.Delete(e.CorrectWord); };
            // Resets every count held for that correct word.
            historicProvider.ResetCount += (s, e) => { correctionsViewModel.ResetAllCountFor(e.CorrectWord); };
        }

        /// <summary>
        /// The same view model instance is returned for the module's lifetime.
        /// </summary>
        public override ViewModel ViewModel => correctionsViewModel;

        public override bool ShowOnSystemTray => true;

        public override FormatStringCommand SystemTrayMenuText
        {
            get
            {
                return ResourceFormatStringCommands.CorrectionsModuleSystemTray();
            }
        }
    }
}
