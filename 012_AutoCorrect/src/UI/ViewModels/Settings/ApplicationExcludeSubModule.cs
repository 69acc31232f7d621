/*
 * Handles the hotkey that excludes or re-includes the application behind the current keystroke,
 * and supplies the settings page that lists exclusions. The constructor binds the DisableProcess
 * hotkey to IncludeOrExcludeApplication. Each press reads the stored exclusion list and checks the
 * pressed process name against it. It then shows either a re-include or an exclude confirmation
 * through the visualizer. Only the confirm button of that dialog writes the changed list back to
 * the user settings repository, so Cancel leaves the stored list as it was.
 */
using AutoCorrect.Core.Logging;
using AutoCorrect.Resources;
using AutoCorrect.UI.MVVM;
using AutoCorrect.Utils;
using AutoCorrect.Windows.InputHandling;
using GlobalAutoCorrect.Core.UserSettings;
using MVVM;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AutoCorrect.UI.ViewModels.Settings
{
    public class ApplicationExcludeSubModule : SubModule
    {
        private readonly IObservableUserSettingsRepository userSettingsRepository;
        private readonly IVisualize visualize;
        private readonly IRegisterHotKeyActions hotkeyHandler;

        /// <summary>
        /// All three dependencies are required, and the hotkey action is registered here at
        /// construction rather than when the settings page is first shown.
        /// </summary>
        public ApplicationExcludeSubModule(IObservableUserSettingsRepository userSettingsRepository, IVisualize visualize, IRegisterHotKeyActions hotkeyHandler)
            : base(ResourceFormatStringCommands.SettingsAppExclusions())
        {
            if (userSettingsRepository is null)
            {
                throw new ArgumentNullException("userSettingsRepository");
            }

            if (visualize is null)
            {
                throw new ArgumentNullException("visualize");
            }

            if (hotkeyHandler is null)
            {
                throw new ArgumentNullException("hotkeyHandler");
            }

            this.userSettingsRepository = userSettingsRepository;
            this.visualize = visualize;
            this.hotkeyHandler = hotkeyHandler;
            this.hotkeyHandler.TryRegisterHotKeyActionBinding(
                HotKeyNames.DisableProcess,
                IncludeOrExcludeApplication);
        }

        public void IncludeOrExcludeApplication(IHotKeyPressContext obj)
        {
            // On a failed read or a stored null, userExcludeList is null and the exclude path
            // creates a new list.
            if (userSettingsRepository.TryGet(UserSettingKeys.UserApplicationExcludeList, out ExcludedApplications userExcludeList) && userExcludeList != null)
            {
                // The pressed name is lowercased with ToLowerInvariant before the lookup in the
                // set built from the stored names; a null process name is looked up as null.
                if (userExcludeList.ProcessNames.ToLowerHashSet().Contains(obj.ProcessName?.ToLowerInvariant()))
                {
                    var reincudeDialog = CreateReIncludeDialogActions(obj, userExcludeList);
                    ShowMessageDialog(ResourceFormatStringCommands.ConfirmUnExcludeApplication(obj.ProcessName),
                        ResourceFormatStringCommands.ConfirmUnExcludeApplicationTitle(), reincudeDialog);

                    // Returning here stops the exclude prompt and its analytics event from also
                    // firing for a process that is already in the list.
                    return;
                }
            }

            // Also reached when the process is not in the list yet; a null list is passed on as it
            // is and is built only if the user confirms.
            var excludeDialog = CreateExcludeDialogActions(obj, userExcludeList);
            ShowMessageDialog(ResourceFormatStringCommands.ConfirmExcludeApplication(obj.ProcessName?.ToLowerInvariant()),
                    ResourceFormatStringCommands.ConfirmExcludeApplicationTitle(), excludeDialog);
            // The event is raised when the exclude prompt is shown, not inside the confirm action,
            // so it is sent whichever button the user then picks.
            LogProvider.LogGa4Event(EventName.ProgrammeExcluded, EventCategory.Settings, null, new string[] { "excluded_programme", obj.ProcessName });
        }

        /// <summary>
        /// Both prompts go through this one path, which wraps the message and buttons in a
        /// MessageAndDialogButtonsViewModel with the given title.
        /// </summary>
        public void ShowMessageDialog(FormatStringCommand message, FormatStringCommand title, DialogAction[] dialogActions)
        {
            var confirmationMessage = new MessageAndDialogButtonsViewModel(message, dialogActions)
            {
                Title = title,
            };
            visualize.ShowDialog(confirmationMessage);
        }

        /// <summary>
        /// Cancel is a no-op marked IsCancel, and confirm is marked IsDefault; the confirm lambda
        /// captures obj and the list read when the hotkey was pressed, so it acts on that snapshot
        /// rather than rereading settings.
        /// </summary>
        public DialogAction[] CreateReIncludeDialogActions(IHotKeyPressContext obj, ExcludedApplications userExcludeList)
        {
            return new[]
            {
                new DialogAction(
                    ResourceFormatStringCommands.Cancel(),
                    () => { })
                {
                    IsCancel = true,
                },

                new DialogAction(
                    ResourceFormatStringCommands.ConfirmUnExcludeApplicationTitle(),
                    () =>
                    {
                        // Set runs only when Remove found and removed a matching entry; otherwise
                        // the stored list is left as it is.
                        if (userExcludeList.ProcessNames.Remove(obj.ProcessName))
                        {
                            userSettingsRepository.Set(
                                UserSettingKeys.UserApplicationExcludeList,
                                userExcludeList);
                        }
                    })
                {
                    IsDefault = true,
                },
            };
        }

        /// <summary>
        /// The confirm lambda captures the userExcludeList parameter itself, so assigning a new
        /// list inside it replaces that captured variable for the rest of the lambda.
        /// </summary>
        public DialogAction[] CreateExcludeDialogActions(IHotKeyPressContext obj, ExcludedApplications userExcludeList)
        {
            return new[]
            {
                        new DialogAction(
                            ResourceFormatStringCommands.Cancel(),
                            () => { })
                        {
                            IsCancel = true,
                        },

                        new DialogAction(
                            ResourceFormatStringCommands
                                .ConfirmExcludeApplicationTitle(),
                            () =>
                            {
                                // When nothing was stored yet, an empty list is created so the
                                // first exclusion can be added and saved.
                                if (userExcludeList is null)
                                {
                                    userExcludeList = new ExcludedApplications
                                    {
                                        ProcessNames =
                                            new List<string>(),
                                    };
                                }

                                // There is no duplicate check here, because the caller shows this
                                // dialog only when the lowercased name was not found; the name is
                                // stored with its original casing.
                                userExcludeList.ProcessNames
                                    .Add(obj.ProcessName);

                                userSettingsRepository.Set(
                                    UserSettingKeys
                                        .UserApplicationExcludeList,
                                    userExcludeList);
                            })
                        {
                            IsDefault = true,
                        },
                    };
        }

        /// <summary>
        /// Each read builds a new ApplicationExcludeViewModel with a fresh observable hotkey
        /// binding, so the page is created from current settings every time.
        /// </summary>
        public override ViewModel ViewModel => new ApplicationExcludeViewModel(hotkeyHandler.CreateObservableBinding(HotKeyNames.DisableProcess), userSettingsRepository);
    }
}
