namespace AutoCorrect.Core.StartUp
{
    /// <summary>
    /// The shortcut in the Startup folder that starts the program at logon.
    /// </summary>
    public interface IStartUp
    {
        void TryCreateV4Shortcut();
        bool ShouldCreateShortcut();
        void DeleteV4LocalShortcutIfCommonExists();
        void DeleteShortcutFromShortcutFolder(string targetExecutableName);
        bool CheckGacLauncherInLocal(string startupShortcutName);
        bool CheckGacLauncherInCommon(string startupShortcutName);
        void AddLinkToLocal(string startupShortcutName, string executableName, string description);
        void RemoveLinkToLocal(string targeExecutableName);
    }
}
