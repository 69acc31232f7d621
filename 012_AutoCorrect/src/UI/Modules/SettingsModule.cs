/*
 * Settings module that groups the submodules it is given, and whose main view is the first
 * submodule's view model.
 */
using AutoCorrect.Resources;
using MVVM;
using System.Collections.Generic;

namespace AutoCorrect.UI.Modules
{
    public class SettingsModule : MainWindowModule
    {
        private readonly SubModule[] subModules;
        /// <summary>
        /// The order of the arguments is the order in which SubModules returns them, and the first
        /// one becomes the main view.
        /// </summary>
        public SettingsModule(params SubModule[] subModules)
            : base(ResourceFormatStringCommands.Settings(), "cogs")
        {
            // The array is stored as given, without a copy.
            this.subModules = subModules;
        }

        public override IEnumerable<SubModule> SubModules
        {
            get
            {
                return subModules;
            }
        }

        public override ViewModel ViewModel
        {
            get
            {
                // With no submodules this throws IndexOutOfRangeException. Otherwise the first
                // submodule is shown.
                return subModules[0].ViewModel;
            }
        }

        public override bool ShowOnSystemTray
        {
            get
            {
                return true;
            }
        }
    }

}
