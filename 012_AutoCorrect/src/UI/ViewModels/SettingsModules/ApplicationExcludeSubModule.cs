/*
 * Toggles whether a process name is on the user's application exclude list, driven by the
 * DisableProcess hot key that the constructor registers. Each press reads the exclude list from
 * settings and shows a two-button dialog through IVisualize. The dialog offers either to
 * re-include a process already on the list or to exclude it. Only the confirming button changes
 * anything: it edits the captured list and saves the whole list back under
 * UserApplicationExcludeList. The settings page itself is a placeholder view.
 */
using AutoCorrect.Resources;
using AutoCorrect.UI.MVVM;
using AutoCorrect.UI.ViewModels.CorrectionModule;
using AutoCorrect.Windows.InputHandling;
using GlobalAutoCorrect.Core.UserSettings;
using MVVM;
using System;
using System.Collections.Generic;
using System.Windows;

namespace AutoCorrect.UI.ViewModels.SettingsModules
{
    public class ApplicationExcludeSubModule : SubModule
    {
        private IUserSettingsRepository userSettingsRepository;
        private IVisualize visualize;
        private IRegisterHotKeyActions hotkeyHandler;

        public ApplicationExcludeSubModule(IUserSettingsRepository userSettingsRepository, IVisualize visualize, IRegisterHotKeyActions hotkeyHandler)
          : base(ResourceFormatStringCommands.SettingsAppExclusions())
        {
            if(userSettingsRepository == null) { throw new ArgumentNullException(nameof(userSettingsRepository)); }
            if(visualize == null) { throw new ArgumentNullException(nameof(visualize)); }
            if(hotkeyHandler == null) { throw new ArgumentNullException(nameof(hotkeyHandler)); }

            this.userSettingsRepository = userSettingsRepository;
            this.visualize = visualize;
            this.hotkeyHandler = hotkeyHandler;

            // Each DisableProcess press calls IncludeOrExcludeApplication with the context that
            // holds the process name.
            this.hotkeyHandler.TryRegisterHotKeyActionBinding(HotKeyNames.DisableProcess, IncludeOrExcludeApplication);
        }

        public void IncludeOrExcludeApplication(IHotKeyPressContext obj)
        {
            ExcludedApplications userExcludeList;
          
            // When no list is stored, execution falls through to the exclude dialog with whatever
            // TryGet left in userExcludeList, and the exclude action replaces that with a new list
            // when it is null.
            if (userSettingsRepository.TryGet(UserSettingKeys.UserApplicationExcludeList, out userExcludeList))
            {
                // A match offers re-inclusion and returns early, so each press shows at most one
                // dialog.
                if (userExcludeList.ProcessNames.Contains(obj.ProcessName))
                {
                    DialogAction[] dialogs = this.CreateReIncludeDialogActions(obj, userExcludeList);
                    this.ShowMessageDialog(ResourceFormatStringCommands.ConfirmUnExcludeApplication(obj.ProcessName), ResourceFormatStringCommands.ConfirmUnExcludeApplicationTitle(), dialogs);
                    return;
                }
            }

            DialogAction[] dialogActions = this.CreateExcludeDialogActions(obj, userExcludeList);
            this.ShowMessageDialog(ResourceFormatStringCommands.ConfirmExcludeApplication(obj.ProcessName), ResourceFormatStringCommands.ConfirmExcludeApplicationTitle(), dialogActions);
        }

        public void ShowMessageDialog(FormatStringCommand message, FormatStringCommand title, DialogAction[] dialogActions)
        {
            MessageAndDialogButtonsViewModel messageAndDialogButtonsViewModel = new MessageAndDialogButtonsViewModel(message, dialogActions);
            messageAndDialogButtonsViewModel.Title = title;
            visualize.ShowDialog(messageAndDialogButtonsViewModel);
        }

        /// <summary>
        /// Cancel does nothing. The confirm action saves the list only when Remove found the name,
        /// so confirming against a list that no longer holds it writes nothing.
        /// </summary>
        public DialogAction[] CreateReIncludeDialogActions(IHotKeyPressContext obj, ExcludedApplications userExcludeList)
        {
            DialogAction[] dialogActions = new DialogAction[]
            {
                new DialogAction(ResourceFormatStringCommands.Cancel(), () => { }) { IsCancel = true},
                new DialogAction(ResourceFormatStringCommands.ConfirmUnExcludeApplicationTitle(), () =>
                {
                    if(userExcludeList.ProcessNames.Remove(obj.ProcessName))
                    { 
                        userSettingsRepository.Set(UserSettingKeys.UserApplicationExcludeList, userExcludeList);
                    }
                }) {IsDefault = true},
            };

            return dialogActions;
        }

        public DialogAction[] CreateExcludeDialogActions(IHotKeyPressContext obj, ExcludedApplications userExcludeList)
        {
            DialogAction[] dialogActions = new DialogAction[]
            {
                new DialogAction(ResourceFormatStringCommands.Cancel(), () => { }) { IsCancel = true},
                new DialogAction(ResourceFormatStringCommands.ConfirmExcludeApplicationTitle(), () =>
                {
                    // Creates an empty list when settings held none, so the first exclusion starts
                    // a new list with one name.
                    if(userExcludeList == null)
                    {
                        userExcludeList = new ExcludedApplications();
                        userExcludeList.ProcessNames = new List<string>();
                    }
                    // Adds without checking for an existing entry, then saves the whole object,
                    // replacing the stored list.
                    userExcludeList.ProcessNames.Add(obj.ProcessName);
                    userSettingsRepository.Set(UserSettingKeys.UserApplicationExcludeList, userExcludeList);

                }) {IsDefault = true},
            };

            return dialogActions;
        }

        /// <summary>
        /// Shows a work-in-progress view for selecting app exclusions.
        /// </summary>
        public override ViewModel ViewModel
        {
            // A new placeholder view model is returned on every read.
            get
            {
                return new WorkInProgressViewModel();
            }
        }
    }
}
