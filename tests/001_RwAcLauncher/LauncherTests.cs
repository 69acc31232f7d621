using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using AutoCorrect.Database;
using GlobalAutoCorrect.Core.UserSettings;
using Xunit;

namespace Tests.RwAcLauncher
{
    public class LauncherTests
    {
        /// <summary>
        /// Runs RwAcLauncher.exe under Mono with its settings folder in a temporary place and, in
        /// the folder it runs in, an AutoCorrect.exe that only leaves a mark that it was started.
        /// </summary>
        [Theory]
        [InlineData(null, true)]
        [InlineData("False", false)]
        [InlineData("", true)]
        public void LauncherStartsAutoCorrectUnlessTheStoredStartOnStartupIsFalse(string storedValue, bool expectStarted)
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ac-launch-" + Guid.NewGuid().ToString("N"))).FullName;
            try
            {
                var config = Path.Combine(folder, "config");
                var databaseFolder = Directory.CreateDirectory(Path.Combine(config, UserDatabase.JalnetroFolder, UserDatabase.AcSubFolder)).FullName;
                var connection = UserDatabase.CreateDatabase(Path.Combine(databaseFolder, UserDatabase.UsersDatabase),
                    Guid.NewGuid, TimeSpan.FromDays(7), "English (UK)", "1.0");
                if (storedValue != null)
                {
                    using (var sql = new SqlExecution(1, () => new System.Data.SQLite.SQLiteConnection(connection.ConnectionString, true).OpenAndReturn()))
                    {
                        var settings = new SqlUserSettingsRepository(sql);
                        settings.Set(UserSettingKeys.StartupShortcutCheckedMaster, true);
                        settings.Set(UserSettingKeys.StartOnStartup, storedValue);
                    }
                }

                var started = Path.Combine(folder, "started");
                var autoCorrect = Path.Combine(folder, "AutoCorrect.exe");
                File.WriteAllText(autoCorrect, "#!/bin/sh\ntouch \"" + started + "\"\n");
                Process.Start("chmod", "+x \"" + autoCorrect + "\"").WaitForExit();

                var launcher = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RwAcLauncher.exe") + "\"")
                {
                    WorkingDirectory = folder,
                    UseShellExecute = false,
                };
                launcher.EnvironmentVariables["XDG_CONFIG_HOME"] = config;
                using (var run = Process.Start(launcher))
                {
                    Assert.True(run.WaitForExit(60000));
                    Assert.Equal(0, run.ExitCode);
                }

                for (var i = 0; i < 50 && !File.Exists(started); i++) Thread.Sleep(100);
                Assert.Equal(expectStarted, File.Exists(started));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
