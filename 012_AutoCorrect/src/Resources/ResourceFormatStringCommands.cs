/*
 * Maps named accessors to fixed string keys. Each static method builds and returns a new
 * AutoCorrect.UI.MVVM.ResourceFormatStringCommand carrying one hard-coded key, typed as
 * MVVM.FormatStringCommand, so callers pick a member by name instead of spelling the key
 * themselves. Most keys are dotted paths such as "Settings.General.Backup.Button", and the method
 * name is that path with its dots removed. A few members also pass a caller-supplied object as a
 * second constructor argument. The class has no fields, so members need no setup and can be called
 * in any order, and no result is cached between calls.
 */
namespace AutoCorrect.Resources {
    /// <summary>
    /// DebuggerNonUserCode tells the debugger these members are not user code, so with Just My Code
    /// enabled it steps over them and does not stop inside them. To see what a key turns into, step
    /// into the command type rather than into this class.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    public static class ResourceFormatStringCommands {
        
        /// <summary>
        /// Parameterless members use the one-argument constructor with the key alone. The declared
        /// return type is MVVM.FormatStringCommand, so the constructed type must stay implicitly
        /// convertible to it or none of these members compile.
        /// </summary>
        public static MVVM.FormatStringCommand TotalNumberOfCorrections() {
            // The new expression runs on every call, so two calls return two distinct objects. A
            // reference comparison between results is always false, and code that needs one shared
            // instance has to keep the first result itself.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("TotalNumberOfCorrections");
        }
        
        /// <summary>
        /// "Latest" and "Installed" below are separate flat keys with no dot. Nothing here pairs
        /// them, so a caller wanting both texts calls both members.
        /// </summary>
        public static MVVM.FormatStringCommand Latest() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Latest");
        }
        
        public static MVVM.FormatStringCommand Installed() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Installed");
        }
        
        /// <summary>
        /// "UpdateNow" is its own flat key and is unrelated to the "Update.CheckButtonPrompt.*" and
        /// "Update.Error.*" keys further down. Choosing this member never yields their text.
        /// </summary>
        public static MVVM.FormatStringCommand UpdateNow() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("UpdateNow");
        }
        
        /// <summary>
        /// A member's name and its key coincide only when the key has no dot. Here "Check" maps to
        /// Check().
        /// </summary>
        public static MVVM.FormatStringCommand Check() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Check");
        }
        
        /// <summary>
        /// "Correct" and "Incorrect" are short flat keys, distinct from "CorrectWordLabel" and
        /// "IncorrectWordLabel" below. Each member carries exactly one key, so there is no fallback
        /// from one to the other.
        /// </summary>
        public static MVVM.FormatStringCommand Correct() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Correct");
        }
        
        public static MVVM.FormatStringCommand Incorrect() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Incorrect");
        }
        
        /// <summary>
        /// "Count" is independent of the dictionary count keys
        /// "Settings.General.Dictionary.PreDictionaryCount" and "PostDictionaryCount". None of them
        /// takes the count as an argument.
        /// </summary>
        public static MVVM.FormatStringCommand Count() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Count");
        }
        
        public static MVVM.FormatStringCommand LastCorrected() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("LastCorrected");
        }
        
        public static MVVM.FormatStringCommand Source() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Source");
        }
        
        /// <summary>
        /// Stop, Start and Reset counting each carry their own key, and this class keeps no state
        /// linking them. Choosing Start text versus Stop text is up to the caller picking the
        /// member.
        /// </summary>
        public static MVVM.FormatStringCommand StopCounting() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("StopCounting");
        }
        
        public static MVVM.FormatStringCommand StartCounting() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("StartCounting");
        }
        
        public static MVVM.FormatStringCommand ResetCounting() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("ResetCounting");
        }
        
        /// <summary>
        /// "Corrections", "AddCorrections" and the later "AddCorrectionsTitle" are three different
        /// keys even though the names overlap. Replacing one member with another changes the key
        /// handed to the constructor.
        /// </summary>
        public static MVVM.FormatStringCommand Corrections() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Corrections");
        }
        
        public static MVVM.FormatStringCommand AddCorrections() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("AddCorrections");
        }
        
        /// <summary>
        /// "Print" is a flat key. "Print.PrePrintBox" and "Print.PostPrintBox" further down are
        /// longer, separate strings, not entries reached through this one.
        /// </summary>
        public static MVVM.FormatStringCommand Print() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Print");
        }
        
        /// <summary>
        /// As far as this class goes, "Settings" and the dotted "Settings.General",
        /// "Settings.Updates" and so on are unrelated strings. A dot carries no meaning here beyond
        /// being part of the key.
        /// </summary>
        public static MVVM.FormatStringCommand Settings() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings");
        }
        
        public static MVVM.FormatStringCommand SettingsGeneral() {
            // This is where the dot dropping in names shows. The key "Settings.General" becomes
            // the member SettingsGeneral, and "Settings.General.Startup.Header" later becomes
            // SettingsGeneralStartupHeader.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General");
        }
        
        public static MVVM.FormatStringCommand SettingsUpdates() {
            // "Settings.Updates" (plural) is not the same key as "Settings.Update.Title" or
            // "Settings.General.Updates.Header". Keep these distinct when adding new members.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.Updates");
        }
        
        public static MVVM.FormatStringCommand SettingsAppExclusions() {
            // "Settings.AppExclusions" sits apart from the "ConfirmExcludeApplication*" and
            // "ApplicationExclusionNoteText" keys. Only those members take part in the exclusion
            // prompts defined later in the class.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.AppExclusions");
        }
        
        public static MVVM.FormatStringCommand SettingsShortcuts() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.Shortcuts");
        }
        
        public static MVVM.FormatStringCommand SettingsDictionaries() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.Dictionaries");
        }
        
        public static MVVM.FormatStringCommand Help() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Help");
        }
        
        /// <summary>
        /// "Pause" and "Resume" are flat keys, separate from "Balloon.Paused", "Balloon.Resumed",
        /// "PausedToolTip" and "RunningToolTip" further down. Each state's text lives under several
        /// keys, one per member.
        /// </summary>
        public static MVVM.FormatStringCommand Pause() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Pause");
        }
        
        public static MVVM.FormatStringCommand Resume() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Resume");
        }
        
        /// <summary>
        /// "Exit" and the later "Shutdown" are different keys. Swapping one member for the other
        /// changes which key the returned command carries.
        /// </summary>
        public static MVVM.FormatStringCommand Exit() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Exit");
        }
        
        /// <summary>
        /// param0 is typed object, so any value is accepted. Value types are boxed and null is
        /// passed along as is, because the member does no checking of its own.
        /// </summary>
        public static MVVM.FormatStringCommand AddCorrectionInstruction(object param0) {
            // The argument goes to the constructor second, after the key. Only members with a
            // param0 use this two-argument form; every other member passes the key alone.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("AddCorrectionInstruction", param0);
        }
        
        public static MVVM.FormatStringCommand LaunchTutorial() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("LaunchTutorial");
        }
        
        /// <summary>
        /// "RemoveCorrectionTitle" is separate from "RemoveCorrectionConfirmationDescription" later
        /// on. The title and description of one prompt come from two members called independently.
        /// </summary>
        public static MVVM.FormatStringCommand RemoveCorrectionTitle() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("RemoveCorrectionTitle");
        }
        
        /// <summary>
        /// The flat key "AddNewCorrectionTitle" differs from "Shortcuts.AddNewCorrectionTitle" and
        /// from the "AddNewCorrection.*" keys. The name of each member tells them apart only once
        /// dots are counted back in.
        /// </summary>
        public static MVVM.FormatStringCommand AddNewCorrectionTitle() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("AddNewCorrectionTitle");
        }
        
        /// <summary>
        /// "Add", "Remove" and "Cancel" are bare single-word keys. Their dotted relatives, such as
        /// "Dialog.Yes" or "Migration.Later", are not used in their place.
        /// </summary>
        public static MVVM.FormatStringCommand Add() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Add");
        }
        
        public static MVVM.FormatStringCommand Remove() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Remove");
        }
        
        public static MVVM.FormatStringCommand Cancel() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Cancel");
        }
        
        public static MVVM.FormatStringCommand ErrorInvalidIncorrectWord() {
            // The "Error." prefix is removed from the member name: "Error.InvalidIncorrectWord"
            // becomes ErrorInvalidIncorrectWord. The three Error keys here differ only in their
            // last segment.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Error.InvalidIncorrectWord");
        }
        
        public static MVVM.FormatStringCommand ErrorIncorrectWordTooShort() {
            // "TooShort" and "TooLong" are separate keys. No length limits appear in this class,
            // so the bounds they describe are checked elsewhere and only the key is fixed here.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Error.IncorrectWordTooShort");
        }
        
        public static MVVM.FormatStringCommand ErrorIncorrectWordTooLong() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Error.IncorrectWordTooLong");
        }
        
        public static MVVM.FormatStringCommand More() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("More");
        }
        
        public static MVVM.FormatStringCommand IncorrectWordLabel() {
            // The keys "IncorrectWordLabel", "IncorrectListLabel" and "CorrectWordLabel" differ in
            // a single word each. A typo in one of these strings gives a different key with no
            // compile-time error.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("IncorrectWordLabel");
        }
        
        public static MVVM.FormatStringCommand IncorrectListLabel() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("IncorrectListLabel");
        }
        
        public static MVVM.FormatStringCommand CorrectWordLabel() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("CorrectWordLabel");
        }
        
        public static MVVM.FormatStringCommand SpeltCorrectlyWarning() {
            // The two spelling warnings have mirror-image keys. Choosing which one applies is done
            // by whichever caller picks between the two members.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("SpeltCorrectlyWarning");
        }
        
        public static MVVM.FormatStringCommand SpeltIncorrectlyWarning() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("SpeltIncorrectlyWarning");
        }
        
        public static MVVM.FormatStringCommand ConfirmDeleteCorrectionTitle() {
            // In each confirmation pair the Title member takes no argument, while the body member
            // takes param0. The title key stays fixed and only the body is built with a caller's
            // value.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("ConfirmDeleteCorrectionTitle");
        }
        
        public static MVVM.FormatStringCommand ConfirmDeleteCorrection(object param0) {
            // This is the body half of the delete confirmation. param0 is forwarded unchanged
            // alongside "ConfirmDeleteCorrection", and a null here reaches the constructor as
            // null.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("ConfirmDeleteCorrection", param0);
        }
        
        public static MVVM.FormatStringCommand ConfirmExcludeApplicationTitle() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("ConfirmExcludeApplicationTitle");
        }
        
        public static MVVM.FormatStringCommand ConfirmExcludeApplication(object param0) {
            // The exclude and un-exclude bodies share the same shape: one key plus one object. The
            // only difference is the "Un" in the key string, so the two are easy to swap by
            // mistake.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("ConfirmExcludeApplication", param0);
        }
        
        public static MVVM.FormatStringCommand ConfirmUnExcludeApplicationTitle() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("ConfirmUnExcludeApplicationTitle");
        }
        
        public static MVVM.FormatStringCommand ConfirmUnExcludeApplication(object param0) {
            // "ConfirmUnExcludeApplication" keeps a capital E after "Un". Any resource entry it is
            // meant to match has to use the same casing, because the string is passed exactly as
            // written.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("ConfirmUnExcludeApplication", param0);
        }
        
        public static MVVM.FormatStringCommand DialogYes() {
            // "Dialog.Yes" and "Dialog.No" are distinct from the bare "Yes" and "No" near the end
            // of the class. They are also distinct from "ShareMyData.AreYouSure.Yes" and
            // "Migration.Yes".
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Dialog.Yes");
        }
        
        public static MVVM.FormatStringCommand DialogNo() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Dialog.No");
        }
        
        public static MVVM.FormatStringCommand ContactDetailsHeading() {
            // In the contact details group, keys ending in "Label" stand apart from their
            // counterparts without it; for example, "ContactDetailsEmailLabel" and
            // "ContactDetailsEmail" are two different keys.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("ContactDetailsHeading");
        }
        
        public static MVVM.FormatStringCommand ContactDetailsWebSiteLabel() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("ContactDetailsWebSiteLabel");
        }
        
        public static MVVM.FormatStringCommand ContactDetailsFreePhoneLabel() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("ContactDetailsFreePhoneLabel");
        }
        
        public static MVVM.FormatStringCommand ContactDetailsTelephoneLabel() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("ContactDetailsTelephoneLabel");
        }
        
        public static MVVM.FormatStringCommand ContactDetailsEmailLabel() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("ContactDetailsEmailLabel");
        }
        
        public static MVVM.FormatStringCommand ContactDetailsWebSite() {
            // These four value keys mirror the four Label keys above one for one. Adding a new
            // contact line means adding both a Label member and a value member.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("ContactDetailsWebSite");
        }
        
        public static MVVM.FormatStringCommand ContactDetailsFreePhone() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("ContactDetailsFreePhone");
        }
        
        public static MVVM.FormatStringCommand ContactDetailsTelephone() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("ContactDetailsTelephone");
        }
        
        public static MVVM.FormatStringCommand ContactDetailsEmail() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("ContactDetailsEmail");
        }
        
        public static MVVM.FormatStringCommand GettingStarted() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("GettingStarted");
        }
        
        public static MVVM.FormatStringCommand ExcludedApplicationsViewModelDescription() {
            // The long flat key "ExcludedApplicationsViewModelDescription" is passed as one
            // string. Its length has no effect here, since every key is handled the same way.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("ExcludedApplicationsViewModelDescription");
        }
        
        public static MVVM.FormatStringCommand ApplicationName() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("ApplicationName");
        }
        
        public static MVVM.FormatStringCommand ApplicationExclusionNoteText(object param0) {
            // This is the other exclusion member that takes param0. Like the confirmation bodies,
            // it forwards the object unchanged, so boxing and null behave exactly as in
            // AddCorrectionInstruction.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("ApplicationExclusionNoteText", param0);
        }
        public static MVVM.FormatStringCommand ShortcutsAddNewCorrectionTitle() {
            // The "Shortcuts." keys come in Title and Description pairs for the same four actions.
            // Each pair is two members with no shared state, so adding an action means adding
            // both.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Shortcuts.AddNewCorrectionTitle");
        }
        
        public static MVVM.FormatStringCommand ShortcutsOpenDashboardTitle() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Shortcuts.OpenDashboardTitle");
        }
        
        public static MVVM.FormatStringCommand ShortcutsPauseResumeTitle() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Shortcuts.PauseResumeTitle");
        }
        
        public static MVVM.FormatStringCommand ShortcutsExcludeProgramTitle() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Shortcuts.ExcludeProgramTitle");
        }
        
        public static MVVM.FormatStringCommand ShortcutsAddNewCorrectionDescription() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Shortcuts.AddNewCorrectionDescription");
        }
        
        public static MVVM.FormatStringCommand ShortcutsOpenDashboardDescription() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Shortcuts.OpenDashboardDescription");
        }
        
        public static MVVM.FormatStringCommand ShortcutsPauseResumeDescription() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Shortcuts.PauseResumeDescription");
        }
        
        public static MVVM.FormatStringCommand ShortcutsExcludeProgramDescription() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Shortcuts.ExcludeProgramDescription");
        }
        
        public static MVVM.FormatStringCommand ShortcutsWarningAlreadyInUse() {
            // The two shortcut warnings, "AlreadyInUse" and "Invalid", are plain keys with no
            // argument. Any detail about the clashing shortcut is not passed through these
            // members.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Shortcuts.WarningAlreadyInUse");
        }
        
        public static MVVM.FormatStringCommand ShortcutsWarningInvalid() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Shortcuts.WarningInvalid");
        }
        
        public static MVVM.FormatStringCommand ShortcutsResetDefaultShortcutMessage() {
            // "Shortcuts.ResetDefaultShortcutMessage" is the only Shortcuts key that is neither a
            // Title, Description nor Warning. It still follows the same dot-dropping naming.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Shortcuts.ResetDefaultShortcutMessage");
        }
        
        public static MVVM.FormatStringCommand CrashReportingTitle() {
            // The crash-related keys are flat, not dotted, unlike most of the settings keys. Their
            // member names therefore match their keys exactly.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("CrashReportingTitle");
        }
        
        public static MVVM.FormatStringCommand CrashMessage() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("CrashMessage");
        }
        
        public static MVVM.FormatStringCommand SendCrashLogs() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("SendCrashLogs");
        }
        
        public static MVVM.FormatStringCommand RestartApp() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("RestartApp");
        }
        
        public static MVVM.FormatStringCommand Shutdown() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Shutdown");
        }
        
        public static MVVM.FormatStringCommand Restore() {
            // The flat "Restore" key is separate from the three "Restore.FailedDueToDbSchema" keys
            // that follow. It is also separate from "Settings.General.Restore.*".
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Restore");
        }
        
        public static MVVM.FormatStringCommand RestoreFailedDueToDbSchema() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Restore.FailedDueToDbSchema");
        }
        
        public static MVVM.FormatStringCommand RestoreFailedDueToDbSchemaTitle() {
            // This key has three dotted levels: "Restore.FailedDueToDbSchema.Title" becomes
            // RestoreFailedDueToDbSchemaTitle. The base "Restore.FailedDueToDbSchema" key and its
            // ".Title" and ".Button" extensions are three separate strings.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Restore.FailedDueToDbSchema.Title");
        }
        
        public static MVVM.FormatStringCommand RestoreFailedDueToDbSchemaButton() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Restore.FailedDueToDbSchema.Button");
        }
        
        public static MVVM.FormatStringCommand PrintPrePrintBox() {
            // "Print.PrePrintBox" and "Print.PostPrintBox" are a before-and-after pair with no
            // argument. Nothing here places content between them.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Print.PrePrintBox");
        }
        
        public static MVVM.FormatStringCommand PrintPostPrintBox() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Print.PostPrintBox");
        }
      
        public static MVVM.FormatStringCommand SettingsGeneralStartupHeader() {
            // The "Settings.General.Startup." group runs through the Updates key below. Its last
            // segment "Updates" must not be confused with the "Settings.General.Updates." group
            // further down.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.Startup.Header");
        }
        
        public static MVVM.FormatStringCommand SettingsGeneralStartupShowOnStartup() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.Startup.ShowOnStartup");
        }
        
        public static MVVM.FormatStringCommand SettingsGeneralStartupStartOnStartup() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.Startup.StartOnStartup");
        }
        
        public static MVVM.FormatStringCommand SettingsGeneralStartupAutomaticUpdate() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.Startup.AutomaticUpdate");
        }
        
        public static MVVM.FormatStringCommand SettingsGeneralStartupNotify() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.Startup.Notify");
        }
        
        public static MVVM.FormatStringCommand SettingsGeneralStartupSelectLanguage() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.Startup.SelectLanguage");
        }
        
        public static MVVM.FormatStringCommand SettingsGeneralStartupLanguage() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.Startup.Language");
        }
        
        public static MVVM.FormatStringCommand SettingsGeneralStartupUpdates() {
            // "Settings.General.Startup.Updates" and "Settings.General.Updates.Header" share words
            // but sit on different paths. Neither member resolves to the other's key.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.Startup.Updates");
        }
        
        public static MVVM.FormatStringCommand SettingsGeneralFullStopEndKeyText() {
            // The FullStopEndKey pair splits into ".Text" and ".Warning". Both are fixed keys with
            // no argument.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.FullStopEndKey.Text");
        }
        
        public static MVVM.FormatStringCommand SettingsGeneralFullStopEndKeyWarning() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.FullStopEndKey.Warning");
        }
        
        public static MVVM.FormatStringCommand SettingsGeneralBackupButton() {
            // The Backup keys mix two styles: "Backup.ErrorButton" joins its last two words, while
            // "Restore.Error.Button" at the Restore error member uses a dot. The key strings have
            // to be copied exactly rather than derived from the member names.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.Backup.Button");
        }
        
        public static MVVM.FormatStringCommand SettingsGeneralBackupText() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.Backup.Text");
        }
        
        public static MVVM.FormatStringCommand SettingsGeneralBackupErrorTitle() {
            // "Backup.ErrorTitle", "Backup.ErrorButton" and "Backup.Error" are three separate
            // keys. Dropping the last word gives a different key, not a parent of the others.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.Backup.ErrorTitle");
        }
        
        public static MVVM.FormatStringCommand SettingsGeneralBackupErrorButton() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.Backup.ErrorButton");
        }
        
        public static MVVM.FormatStringCommand SettingsGeneralBackupFileName() {
            // "Settings.General.Backup.FileName" is fetched like any other key. No file name or
            // path is built in this class.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.Backup.FileName");
        }
        
        public static MVVM.FormatStringCommand SettingsGeneralBackupError() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.Backup.Error");
        }
        
        public static MVVM.FormatStringCommand SettingsGeneralBackupRestoreTitle() {
            // Because dots vanish from names, similar names can hide different paths.
            // SettingsGeneralBackupRestoreTitle carries "Settings.General.Backup.RestoreTitle",
            // while SettingsGeneralBackupRestoreHeader carries
            // "Settings.General.BackupRestore.Header". Read the string rather than rebuilding it
            // from the name.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.Backup.RestoreTitle");
        }
        
        public static MVVM.FormatStringCommand SettingsGeneralRestoreText() {
            // Restore text and its button live under "Settings.General.Restore.", not under
            // "Backup.". Only the title of the restore prompt sits under the Backup path above.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.Restore.Text");
        }
        
        public static MVVM.FormatStringCommand SettingsGeneralRestoreButton() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.Restore.Button");
        }
        
        public static MVVM.FormatStringCommand SettingsGeneralRestoreError() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.Restore.Error");
        }
        
        public static MVVM.FormatStringCommand SettingsGeneralRestoreErrorButton() {
            // "Settings.General.Restore.Error.Button" has a dot before "Button", unlike
            // "Backup.ErrorButton". Dropping the dots gives a member name that hides this
            // difference.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.Restore.Error.Button");
        }
        
        public static MVVM.FormatStringCommand SettingsGeneralBackupRestoreHeader() {
            // "Settings.General.BackupRestore" is a single segment with no dot inside. It is a
            // third place for backup and restore keys, beside the Backup and Restore paths.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.BackupRestore.Header");
        }
        
        public static MVVM.FormatStringCommand SettingsGeneralBackupRestoreGlobalAutoCorrectLists() {
            // The segment "GlobalAutoCorrectLists" is passed as written. Its casing is part of the
            // key text.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.BackupRestore.GlobalAutoCorrectLists");
        }
        
        public static MVVM.FormatStringCommand SettingsGeneralUpdatesHeader() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.Updates.Header");
        }
        
        public static MVVM.FormatStringCommand SettingsGeneralUpdatesDownloads() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.Updates.Downloads");
        }
        
        public static MVVM.FormatStringCommand SettingsGeneralUpdatesShareData() {
            // "ShareData" and "ShareDataExplination" are separate keys. They are also unrelated to
            // the top-level "ShareMyData.*" keys further down.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.Updates.ShareData");
        }
        
        public static MVVM.FormatStringCommand SettingsGeneralUpdatesShareDataExplination() {
            // The key is passed exactly as spelled, and the member name mirrors it. Renaming the
            // member is safe for callers that are updated, but editing the string changes the key
            // the constructor receives.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.Updates.ShareDataExplination");
        }
        
        public static MVVM.FormatStringCommand SettingsGeneralLanguageChangeLanguageTitle() {
            // The Language group has a title and a text, then two button-like keys, "Close" and
            // "Restart". Nothing here decides which is shown; each member just returns its own
            // key.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.Language.ChangeLanguageTitle");
        }
        
        public static MVVM.FormatStringCommand SettingsGeneralLanguageChangeLanguageText() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.Language.ChangeLanguageText");
        }
        
        public static MVVM.FormatStringCommand SettingsGeneralLanguageClose() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.Language.Close");
        }
        
        public static MVVM.FormatStringCommand SettingsGeneralLanguageRestart() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.Language.Restart");
        }
        
        public static MVVM.FormatStringCommand SettingsGeneralDictionaryHeaderText() {
            // The Dictionary keys start with a header, two subheaders and two footers.
            // "DictionarySubHeader" repeats the word Dictionary, so the member name contains it
            // twice.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.Dictionary.HeaderText");
        }
        
        public static MVVM.FormatStringCommand SettingsGeneralDictionaryTopicsSubheader() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.Dictionary.TopicsSubheader");
        }

        public static MVVM.FormatStringCommand SettingsGeneralDictionaryDictionarySubHeader() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.Dictionary.DictionarySubHeader");
        }
        
        public static MVVM.FormatStringCommand SettingsGeneralDictionaryFooterText() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.Dictionary.FooterText");
        }
        
        public static MVVM.FormatStringCommand SettingsGeneralDictionaryFooterHelpText() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.Dictionary.FooterHelpText");
        }
        
        public static MVVM.FormatStringCommand SettingsGeneralDictionaryPreDictionaryCount() {
            // "PreDictionaryCount" and "PostDictionaryCount" take no argument. The count itself
            // never passes through these members.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.Dictionary.PreDictionaryCount");
        }
        
        public static MVVM.FormatStringCommand SettingsGeneralDictionaryPostDictionaryCount() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.Dictionary.PostDictionaryCount");
        }
        
        public static MVVM.FormatStringCommand SettingsGeneralDictionaryUnsavedChangesTitle() {
            // The UnsavedChanges keys form a title, a body and two button texts. Each is fetched
            // on its own, with no grouping object shared between them.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.Dictionary.UnsavedChangesTitle");
        }
        
        public static MVVM.FormatStringCommand SettingsGeneralDictionaryUnsavedChangesBodyText() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.Dictionary.UnsavedChangesBodyText");
        }
        
        public static MVVM.FormatStringCommand SettingsGeneralDictionaryUnsavedChangesIgnorButtonText() {
            // The segment "UnsavedChangesIgnorButtonText" is kept exactly in both the key and the
            // member name. Anything matched against it depends on this spelling.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.Dictionary.UnsavedChangesIgnorButtonText");
        }
        
        public static MVVM.FormatStringCommand SettingsGeneralDictionaryUnsavedChangesBuildButtonText() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.Dictionary.UnsavedChangesBuildButtonText");
        }
        
        public static MVVM.FormatStringCommand SettingsGeneralDictionaryDictionaryProgressViewTitle() {
            // The DictionaryProgress keys repeat "Dictionary" after the group name. The full key
            // is "Settings.General.Dictionary.DictionaryProgressViewTitle", and the member name
            // doubles the word in the same way.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.Dictionary.DictionaryProgressViewTitle");
        }
        
        public static MVVM.FormatStringCommand SettingsGeneralDictionaryDictionaryProgressMainText() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.Dictionary.DictionaryProgressMainText");
        }
        
        public static MVVM.FormatStringCommand SettingsGeneralDictionaryDictionaryProgressPleaseWait() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.Dictionary.DictionaryProgressPleaseWait");
        }
        
        public static MVVM.FormatStringCommand SettingsGeneralDictionaryDictionaryProgressCompleted() {
            // "DictionaryProgressCompleted" and the next key "Completed" are distinct even though
            // both end in Completed. Each member maps to its own string.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.Dictionary.DictionaryProgressCompleted");
        }
        
        public static MVVM.FormatStringCommand SettingsGeneralDictionaryCompleted() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.Dictionary.Completed");
        }
        
        public static MVVM.FormatStringCommand SettingsGeneralTtsRate() {
            // The Tts keys cover rate and volume only. No numeric range or value is involved here,
            // only the key text.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.Tts.Rate");
        }
        
        public static MVVM.FormatStringCommand SettingsGeneralTtsVolume() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.General.Tts.Volume");
        }
        
        // Settings.Update
        public static MVVM.FormatStringCommand SettingsUpdateTitle() {
            // Under Settings.Update the member SettingsUpdateTitle passes "Settings.Update.Title".
            // The singular "Update" is a different path from "Settings.Updates" and
            // "Settings.General.Updates".
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.Update.Title");
        }
        
        public static MVVM.FormatStringCommand SettingsUpdateText() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.Update.Text");
        }
        
        public static MVVM.FormatStringCommand SettingsStartupText() {
            // "Settings.Startup." is a different path from "Settings.General.Startup.". The
            // ask-later and never-ask buttons exist only under this shorter path.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.Startup.Text");
        }
        
        public static MVVM.FormatStringCommand SettingsStartupAskLaterButton() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.Startup.AskLaterButton");
        }
        
        public static MVVM.FormatStringCommand SettingsStartupNeverAskButton() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Settings.Startup.NeverAskButton");
        }
        
        public static MVVM.FormatStringCommand ClientActivationHeader() {
            // The ClientActivation keys are a header, a close button and an enter-serial prompt.
            // None takes the serial as an argument.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("ClientActivation.Header");
        }
        
        public static MVVM.FormatStringCommand ClientActivationCloseButton() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("ClientActivation.CloseButton");
        }
        
        public static MVVM.FormatStringCommand ClientActivationEnterSerial() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("ClientActivation.EnterSerial");
        }
        
        public static MVVM.FormatStringCommand TrialTrialSerialNumberPromptValidTrialText() {
            // The key path repeats Trial: "Trial.TrialSerialNumberPrompt.ValidTrialText". With
            // dots dropped, the member name begins TrialTrial.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Trial.TrialSerialNumberPrompt.ValidTrialText");
        }
        
        public static MVVM.FormatStringCommand TrialTrialSerialNumberPromptValidTrialPostText() {
            // "ValidTrialText" and "ValidTrialPostText" are a before-and-after pair with no
            // argument. Nothing here supplies a value to go between them.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Trial.TrialSerialNumberPrompt.ValidTrialPostText");
        }
        
        public static MVVM.FormatStringCommand TrialTrialSerialNumberPromptExpiredText() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Trial.TrialSerialNumberPrompt.ExpiredText");
        }
        
        public static MVVM.FormatStringCommand TrialTrialSerialNumberPromptContinueButton() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Trial.TrialSerialNumberPrompt.ContinueButton");
        }
        
        public static MVVM.FormatStringCommand TrialTrialSerialNumberPromptCloseButton() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Trial.TrialSerialNumberPrompt.CloseButton");
        }
        
        public static MVVM.FormatStringCommand TrialTrialSerialNumberPromptEnterSerialNumber() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Trial.TrialSerialNumberPrompt.EnterSerialNumber");
        }
        
        public static MVVM.FormatStringCommand TrialTrialSerialNumberPromptPromptHeader() {
            // "PromptHeader" already ends the path after "TrialSerialNumberPrompt", so the member
            // name contains Prompt twice in a row.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Trial.TrialSerialNumberPrompt.PromptHeader");
        }
        
        public static MVVM.FormatStringCommand ShareMyDataText() {
            // The ShareMyData keys sit at the top level. They do not share a path with the
            // share-data keys under "Settings.General.Updates.".
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("ShareMyData.Text");
        }
        
        public static MVVM.FormatStringCommand ShareMyDataAgree() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("ShareMyData.Agree");
        }
        
        public static MVVM.FormatStringCommand ShareMyDataDisagree() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("ShareMyData.Disagree");
        }
        
        public static MVVM.FormatStringCommand ShareMyDataHeaderText() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("ShareMyData.HeaderText");
        }
        
        public static MVVM.FormatStringCommand ShareMyDataAreYouSure() {
            // "ShareMyData.AreYouSure" is a key of its own, and ".Yes" and ".No" extend it into
            // two more keys. All three are separate strings.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("ShareMyData.AreYouSure");
        }
        
        public static MVVM.FormatStringCommand ShareMyDataAreYouSureYes() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("ShareMyData.AreYouSure.Yes");
        }
        
        public static MVVM.FormatStringCommand ShareMyDataAreYouSureNo() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("ShareMyData.AreYouSure.No");
        }
        
        public static MVVM.FormatStringCommand MigrationTitle() {
            // The Migration group covers Yes, No, Later and Sure answers. Each answer is a
            // separate key that the caller picks; this class does not choose between them.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Migration.Title");
        }
        
        public static MVVM.FormatStringCommand MigrationText() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Migration.Text");
        }
        
        public static MVVM.FormatStringCommand MigrationYes() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Migration.Yes");
        }
        
        public static MVVM.FormatStringCommand MigrationNo() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Migration.No");
        }
        
        public static MVVM.FormatStringCommand MigrationLater() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Migration.Later");
        }
        
        public static MVVM.FormatStringCommand MigrationSure() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Migration.Sure");
        }
        
        public static MVVM.FormatStringCommand MigrationCompleteTitle() {
            // "Migration.Complete." adds a third level for the finished-migration title, message
            // and button. These are separate from the "Migration.Title" and "Migration.Text" keys
            // above.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Migration.Complete.Title");
        }
        
        public static MVVM.FormatStringCommand MigrationCompleteMessage() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Migration.Complete.Message");
        }
        
        public static MVVM.FormatStringCommand MigrationCompleteButton() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Migration.Complete.Button");
        }
        
        public static MVVM.FormatStringCommand No() {
            // The bare "No" and "Yes" keys sit apart from every prefixed Yes and No in this class.
            // Using Yes() where DialogYes() was meant changes the key.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("No");
        }
        
        public static MVVM.FormatStringCommand Yes() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Yes");
        }
        
        public static MVVM.FormatStringCommand AutoUpdaterTitle() {
            // "AutoUpdater." keys differ from the "Update." keys that follow. The member names
            // keep that difference because AutoUpdater is one word.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("AutoUpdater.Title");
        }
        
        public static MVVM.FormatStringCommand AutoUpdaterBodyText() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("AutoUpdater.BodyText");
        }
        
        public static MVVM.FormatStringCommand AutoUpdaterDeclinePrompt() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("AutoUpdater.DeclinePrompt");
        }
        
        public static MVVM.FormatStringCommand UpdateCheckButtonPromptTitle() {
            // The Update.CheckButtonPrompt group is a title, a message and a button. It has three
            // dotted levels, so the member names drop two dots each.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Update.CheckButtonPrompt.Title");
        }
        
        public static MVVM.FormatStringCommand UpdateCheckButtonPromptMessage() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Update.CheckButtonPrompt.Message");
        }
        
        public static MVVM.FormatStringCommand UpdateCheckButtonPromptButton() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Update.CheckButtonPrompt.Button");
        }
        
        public static MVVM.FormatStringCommand UpdateErrorCertificateVerification() {
            // The "Update.Error." keys each name one failure, such as CertificateVerification or
            // ConnectionMetered. Choosing which applies is left to the caller, since each member
            // just returns its own key.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Update.Error.CertificateVerification");
        }
        
        public static MVVM.FormatStringCommand UpdateErrorConnectionMetered() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Update.Error.ConnectionMetered");
        }
        
        public static MVVM.FormatStringCommand UpdateErrorDownloadingLatestVersion() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Update.Error.DownloadingLatestVersion");
        }
        
        public static MVVM.FormatStringCommand UpdateErrorRetrivingServerVersion() {
            // "RetrivingServerVersion" is passed exactly as spelled, and the member name mirrors
            // it. Editing the string changes the key sent to the constructor.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Update.Error.RetrivingServerVersion");
        }
        
        public static MVVM.FormatStringCommand UpdateErrorWhileRunningNewMsi() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Update.Error.WhileRunningNewMsi");
        }
        
        public static MVVM.FormatStringCommand UpdateErrorTitle() {
            // "Update.Error.Title" and "Update.Error.Ok" are shared by all the Update.Error
            // messages above. They are the same two keys whichever failure is shown.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Update.Error.Title");
        }
        
        public static MVVM.FormatStringCommand UpdateErrorOk() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Update.Error.Ok");
        }
        
        public static MVVM.FormatStringCommand RemoveCorrectionConfirmationDescription() {
            // "RemoveCorrectionConfirmationDescription" takes no argument, unlike
            // "ConfirmDeleteCorrection". Text built from a caller's value has to come from the
            // param0 member instead.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("RemoveCorrectionConfirmationDescription");
        }
 
        public static MVVM.FormatStringCommand AddCorrectionsTitle() {
            // "AddCorrectionsTitle" and "AddCorrectionsSystemTrayTitle" are flat keys separate
            // from "AddCorrections". The suffix decides which one a caller gets.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("AddCorrectionsTitle");
        }
        
        public static MVVM.FormatStringCommand AddCorrectionsSystemTrayTitle() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("AddCorrectionsSystemTrayTitle");
        }
        
        public static MVVM.FormatStringCommand AddNewCorrectionStepsStepOne() {
            // The AddNewCorrectionSteps keys end in StepOne and StepTwo. They are spelled-out
            // words, not numbers, so they cannot be produced from a loop counter.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("AddNewCorrectionSteps.StepOne");
        }
        
        public static MVVM.FormatStringCommand AddNewCorrectionStepsStepTwo() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("AddNewCorrectionSteps.StepTwo");
        }
        
        public static MVVM.FormatStringCommand BalloonPaused() {
            // The balloon keys "Balloon.Paused" and "Balloon.Resumed" are separate from the flat
            // "Pause", "Resume" and tooltip keys. Each member returns only its own key.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Balloon.Paused");
        }
        
        public static MVVM.FormatStringCommand BalloonResumed() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Balloon.Resumed");
        }
        
        public static MVVM.FormatStringCommand CorrectionsModuleSystemTray() {
            // The CorrectionsModule keys are "SystemTray" and "Title". They are separate from
            // "AddCorrectionsSystemTrayTitle" and from the bare "Title" key below.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("CorrectionsModule.SystemTray");
        }
        
        public static MVVM.FormatStringCommand CorrectionsModuleTitle() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("CorrectionsModule.Title");
        }
        
        public static MVVM.FormatStringCommand AddNewCorrectionSimilarWord() {
            // The "AddNewCorrection." keys (SimilarWord, Definition, ExampleUsage,
            // PlaceholderText) share a prefix with the flat "AddNewCorrectionTitle". A dot is what
            // tells them apart, and the member names do not show it.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("AddNewCorrection.SimilarWord");
        }
        
        public static MVVM.FormatStringCommand AddNewCorrectionDefinition() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("AddNewCorrection.Definition");
        }
        
        public static MVVM.FormatStringCommand AddNewCorrectionExampleUsage() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("AddNewCorrection.ExampleUsage");
        }
        
        public static MVVM.FormatStringCommand AddNewCorrectionPlaceholderText() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("AddNewCorrection.PlaceholderText");
        }
        
        public static MVVM.FormatStringCommand PausedToolTip() {
            // "PausedToolTip" and "RunningToolTip" are flat keys. A caller switching state calls
            // the other member, and the previous result is not updated.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("PausedToolTip");
        }
        
        public static MVVM.FormatStringCommand RunningToolTip() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("RunningToolTip");
        }
        
        public static MVVM.FormatStringCommand Title() {
            // The bare "Title" key is distinct from every key that ends in ".Title". It matches
            // only the string "Title" itself.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Title");
        }
        
        public static MVVM.FormatStringCommand Nfr() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Nfr");
        }
        
        public static MVVM.FormatStringCommand SiteLicence() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("SiteLicence");
        }
        
        public static MVVM.FormatStringCommand CompanyName() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("CompanyName");
        }
        
        public static MVVM.FormatStringCommand ApplicationIsActive() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("ApplicationIsActive");
        }
        
        public static MVVM.FormatStringCommand ErrorNoLicenseFile() {
            // For the license members the name prefix does not match the key. ErrorNoLicenseFile
            // carries "License.NoLicenseFileFound", not a key starting with "Error.", so search by
            // the string when tracing where a key is used.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("License.NoLicenseFileFound");
        }
        
        public static MVVM.FormatStringCommand ErrorInvalidLicenseFile() {
            // The key "License.InvalidLicenseToRunRwAutoCorrect" is taken as written. The member
            // name ErrorInvalidLicenseFile shares little of its text.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("License.InvalidLicenseToRunRwAutoCorrect");
        }
        
        public static MVVM.FormatStringCommand ErrorExpiredLicenseFile() {
            // ErrorExpiredLicenseFile passes "License.ParentExpiredLicense". Here too the member
            // name and the key differ, so renaming one does not follow from the other.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("License.ParentExpiredLicense");
        }
        
        public static MVVM.FormatStringCommand ErrorInLicenseFile() {
            // ErrorInLicenseFile maps to "License.ErrorInLicense". This is the last of the license
            // members whose names start Error while their keys start License.
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("License.ErrorInLicense");
        }
        
        public static MVVM.FormatStringCommand SupportArticleLinkText() {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("SupportArticle.LinkText");
        }
        
        /// <summary>
        /// The last member that takes param0 forwards it with "Activation.InvalidSerial", a key
        /// whose name shares nothing with the member's. param0 is accepted as any object, including
        /// null, without checks here.
        /// </summary>
        public static MVVM.FormatStringCommand InvalidSerialMessage(object param0) {
            return new AutoCorrect.UI.MVVM.ResourceFormatStringCommand("Activation.InvalidSerial", param0);
        }
    }
}
