/*
 * Main-window module that shows a HelpViewModel built once from the correction-removal service,
 * and is listed on the system tray.
 */
using AutoCorrect.Core.Services;
using AutoCorrect.Resources;
using AutoCorrect.UI.MVVM;
using AutoCorrect.UI.ViewModels.HelpModule;
using MVVM;

namespace AutoCorrect.UI.Modules
{
    public class HelpModule : MainWindowModule
    {
        private HelpViewModel launchHelpViewModel;

        public HelpModule(
            IVisualize visualizer,
            IRemoveCorrections removeCorrections) :
            base(ResourceFormatStringCommands.Help(), "questionCircle")
        {
            // The help view model is created once and is the only object this module keeps.
            launchHelpViewModel = new HelpViewModel(removeCorrections);

        }

        public override bool ShowOnSystemTray
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Returns the same help view model instance on every read.
        /// </summary>
        public override ViewModel ViewModel
        {
            get
            {
                return launchHelpViewModel;
            }
        }

    }
}
