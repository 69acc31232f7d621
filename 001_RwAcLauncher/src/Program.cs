/*
 * Decides whether to start AutoCorrect.exe by reading the StartOnStartup setting from a per-user
 * SQLite settings database under the roaming application data folder. Main opens one static
 * connection, and the settings repository reuses it. A stored value of "False" ends the run
 * without launching. Before the read, a one-time step seeds that setting from a machine-wide
 * registry value.
 */
using System;
using System.Data.SQLite;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using AutoCorrect.Database;
using GlobalAutoCorrect.Core.UserSettings;
using Microsoft.Win32;

namespace RwAcLauncher
{
    class Program
    {
        private static readonly string executableName = "AutoCorrect.exe";
        private static SQLiteConnection conn;

        static void Main(string[] args)
        {
            try
            {
                var userDbPath = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    UserDatabase.JalnetroFolder,
                    UserDatabase.AcSubFolder,
                    UserDatabase.UsersDatabase);

                // Created before the file check so the finally block has a connection to dispose
                // even when no database exists. With no database file, the executable is started.
                conn = new SQLiteConnection($"Data Source={userDbPath};Pooling=false;SetDefaults=false;", true);

                if (GetValueFromUsersDatabase(userDbPath))
                {
                    return;
                }

                StartProcess(executableName);
            }
            finally
            {
                conn.Dispose();
            }
        }

        private static bool GetValueFromUsersDatabase(string userDbPath)
        {
            if (File.Exists(userDbPath))
            {
                conn.Open();
                var repo = new SqlUserSettingsRepository(new SqlExecution(2, () => conn));
                StartOnStartupCheck(repo);

                object obj = null;
                repo.TryGet(UserSettingKeys.StartOnStartup, out obj);
                conn.Close();

                // The match ignores case, so "false" or "FALSE" also stops the launch. Any other
                // text lets Main start the executable.
                if (string.Compare(obj.ToString(), "False", ignoreCase: true, culture: CultureInfo.CurrentCulture) == 0)
                {
                    return true;
                }
            }

            return false;
        }

        private static void StartOnStartupCheck(IUserSettingsRepository userSettingsRepository)
        {
            // Runs only while the master flag is absent, so later launches do not overwrite
            // StartOnStartup from the registry again.
            if (!userSettingsRepository.HasValue(UserSettingKeys.StartupShortcutCheckedMaster))
            {
                const string startupShortcut = "Startup_Shortcut";
                var shortcutValue = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Jalnetro\AutoCorrect", startupShortcut, null);
                var shouldStartOnStartup = true;
                // A missing value, or any text other than "no" in any case, leaves startup on.
                if (shortcutValue != null && shortcutValue.ToString().ToLowerInvariant() == "no")
                {
                    shouldStartOnStartup = false;
                }

                userSettingsRepository.Set(UserSettingKeys.StartOnStartup, shouldStartOnStartup);
                userSettingsRepository.Set(UserSettingKeys.StartupShortcutCheckedMaster, true);
            }
        }

        private static void StartProcess(string exeName)
        {
            // Failures to start the process are swallowed, so the launcher exits silently.
            try
            {
                Process.Start(new ProcessStartInfo {FileName = exeName});
            }
            catch
            {
            }
        }
    }
}
