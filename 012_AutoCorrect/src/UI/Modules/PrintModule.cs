/*
 * Main-window module whose view is a print view model over the correction history.
 */
using AutoCorrect.Core.Providers;
using AutoCorrect.Resources;
using AutoCorrect.UI.ViewModels.PrintModule;
using MVVM;

namespace AutoCorrect.UI.Modules
{
    public class PrintModule : MainWindowModule
    {
        private IHistoricProvider historicProvider;
        public PrintModule(
            IHistoricProvider historicProvider)
            : base(ResourceFormatStringCommands.Print(), "print")
        {
            this.historicProvider = historicProvider;
        }

        /// <summary>
        /// A new PrintViewModel is built on each read, so no state is kept between reads.
        /// </summary>
        public override ViewModel ViewModel => new PrintViewModel(historicProvider);
    }
}
