/*
 * Manages the launcher shortcut in the Windows Startup folders. Shortcuts are looked up by file
 * name in both the per-user Startup and the all-users CommonStartup folders, but are only created
 * in or deleted from the per-user one. A shortcut is created only when neither folder has one and
 * the launcher executable sits beside this assembly; a registry flag under HKLM tells callers
 * whether a shortcut is wanted at all.
 */
using System;
using System.Reflection;
using AutoCorrect.Core.Activation;
using AutoCorrect.Core.Logging;
using IWshRuntimeLibrary;
using Microsoft.Win32;
using File = System.IO.File;
using Path = System.IO.Path;
using Environment = System.Environment;

namespace AutoCorrect.Core.StartUp
{
    public class StartUp : IStartUp
    {
        /// <summary>
        /// The launcher is looked for in this assembly's folder, while the shortcut file name is
        /// looked up in both Startup folders.
        /// </summary>
        public static readonly string LauncherName = "RwAcLauncher.exe";
        public static readonly string StartupShortcutName = "Global AutoCorrect 4.lnk";
        public static readonly string Description = "Global Auto Correct 4 Shortcut";

        /// <summary>
        /// Creates the per-user shortcut only when neither Startup folder has one; any failure,
        /// such as from the COM shortcut call, is logged at Verbose and not rethrown.
        /// </summary>
        public void TryCreateV4Shortcut()
        {
            try
            {
                var doesShortcutExistInCommonStartUp = CheckGacLauncherInCommon(StartupShortcutName);
                var doesShortcutExistInUserStartUp = CheckGacLauncherInLocal(StartupShortcutName);
                if (!doesShortcutExistInCommonStartUp && !doesShortcutExistInUserStartUp)
                {
                    AddLinkToLocal(StartupShortcutName, LauncherName, Description);
                }
            }
            catch (Exception ex)
            {
                LogProvider.Log(LogLevel.Verbose, "Failed to create entry in startup folder " + ex.Message);
            }
        }

        /// <summary>
        /// Reads the value named by RegistryValue.Startup_Shortcut from the product's HKLM key.
        /// Registry.GetValue returns null both when the key is missing and when the value is
        /// absent, and both cases mean yes. Any other value is converted to a string and compared
        /// case-insensitively with "yes": "YES" gives true, while "no" or "1" gives false.
        /// </summary>
        public bool ShouldCreateShortcut()
        {
            string subRegistry = @"HKEY_LOCAL_MACHINE\SOFTWARE\Jalnetro\Global AutoCorrect";
            string subRegistryValue = RegistryValue.Startup_Shortcut.ToString();
            var result = Registry.GetValue(subRegistry, subRegistryValue, null);

            if (result == null)
                return true;
            var startQuickLaunch = Convert.ToString(result);
            if (string.Equals("yes", startQuickLaunch.ToLowerInvariant()))
                return true;

            return false;
        }

        /// <summary>
        /// When the shortcut is in both folders the per-user copy is deleted, leaving the common
        /// one; with one copy or none, nothing changes.
        /// </summary>
        public void DeleteV4LocalShortcutIfCommonExists()
        {
            var doesShortcutExistInCommonStartUp = CheckGacLauncherInCommon(StartupShortcutName);
            var doesShortcutExistInUserStartUp = CheckGacLauncherInLocal(StartupShortcutName);
            if (doesShortcutExistInCommonStartUp && doesShortcutExistInUserStartUp)
            {
                RemoveLinkToLocal(StartupShortcutName);
            }
        }

        /// <summary>
        /// The argument is used as a file name inside the per-user Startup folder, not as a path to
        /// an executable.
        /// </summary>
        public void DeleteShortcutFromShortcutFolder(string targetExecutableName)
        {
            RemoveLinkToLocal(targetExecutableName);
        }

        /// <summary>
        /// True only when a file of exactly this name exists in the current user's Startup folder.
        /// </summary>
        public bool CheckGacLauncherInLocal(string startupShortcutName)
        {
            if (File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Startup), startupShortcutName)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same check against the all-users CommonStartup folder.
        /// </summary>
        public bool CheckGacLauncherInCommon(string startupShortcutName)
        {
            if (File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonStartup), startupShortcutName)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Nothing is written unless executableName exists next to this assembly; the shortcut is
        /// built through the Windows Script Host COM object at Startup\startupShortcutName.
        /// </summary>
        public void AddLinkToLocal(string startupShortcutName, string executableName, string description)
        {
            if (IsFileInTheSameDirectory(executableName))
            {
                WshShellClass wshShell = new WshShellClass();
                string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Startup), startupShortcutName);
                IWshShortcut shortcutFile = (IWshShortcut)wshShell.CreateShortcut(path);

                // Assembly.Location is the assembly file itself, so "..\" climbs to its folder:
                // X:\App\Core.dll\..\RwAcLauncher.exe refers to X:\App\RwAcLauncher.exe.
                var targetFile = Path.Combine(GetType().Assembly.Location, @"..\", executableName);
                shortcutFile.TargetPath = targetFile;
                shortcutFile.Description = description;
                shortcutFile.WorkingDirectory = Path.Combine(GetType().Assembly.Location, @"..\");
                // Save writes the .lnk file to disk; until then the shortcut exists only in
                // memory.
                shortcutFile.Save();

            }

        }

        /// <summary>
        /// A null name is rejected first; File.Delete does not throw when the file is absent, so
        /// removing a shortcut that is not there does nothing.
        /// </summary>
        public void RemoveLinkToLocal(string targeExecutableName)
        {
            if (targeExecutableName == null)
                throw new ArgumentNullException(nameof(targeExecutableName));
            File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Startup), targeExecutableName));
        }

        /// <summary>
        /// Uses the same "..\" step as AddLinkToLocal, so this check and the shortcut target
        /// resolve to the same file.
        /// </summary>
        private bool IsFileInTheSameDirectory(string executableName)
        {
            return File.Exists(Path.Combine(GetType().Assembly.Location, @"..\", executableName));
        }
    }
}
