using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using AutoCorrect.Database;
using GlobalAutoCorrect.Core.UserSettings;
using Xunit;

namespace Tests.AutoCorrect
{
    public class SettingsTests
    {
        [Fact]
        public void SettingsReadBackAsTheirTypeAndObserversHearEachSetUntilDisposed()
        {
            using (var db = new UserDatabaseFixture())
            {
                var settings = db.Settings;
                Assert.True(settings.TryGet(UserSettingKeys.ShowOnStartup, out bool showOnStartup));
                Assert.True(showOnStartup);
                Assert.Equal(50, settings.GetOrDefault(UserSettingKeys.TtsVolume, 0));
                Assert.False(settings.HasValue(UserSettingKeys.StartOnStartup));
                Assert.True(settings.GetOrDefault(UserSettingKeys.StartOnStartup, true));

                var heard = new List<ExcludedApplications>();
                var observation = settings.Observe<ExcludedApplications>(UserSettingKeys.UserApplicationExcludeList, heard.Add);
                settings.Set(UserSettingKeys.UserApplicationExcludeList, new ExcludedApplications { ProcessNames = new List<string> { "notepad" } });
                observation.Dispose();
                settings.Set(UserSettingKeys.UserApplicationExcludeList, new ExcludedApplications());

                Assert.Equal("notepad", Assert.Single(Assert.Single(heard).ProcessNames));
                Assert.True(settings.TryGet(UserSettingKeys.UserApplicationExcludeList, out ExcludedApplications stored));
                Assert.Empty(stored.ProcessNames);

                settings.Set(UserSettingKeys.TtsRate, "fast");
                Assert.Equal(0, settings.GetOrDefault(UserSettingKeys.TtsRate, 0));
            }
        }

        [Fact]
        public async Task PoolSlotComesBackWhenACallIsCancelledBeforeItRuns()
        {
            using (var db = new UserDatabaseFixture())
            using (var sql = new SqlExecution(1, TimeSpan.FromSeconds(1), () => new SQLiteConnection(db.Connection.ConnectionString, true).OpenAndReturn()))
            {
                using (var cancellation = new CancellationTokenSource())
                using (var gate = new ManualResetEventSlim())
                {
                    var holding = sql.ExecuteAsync(connection => gate.Wait());
                    var waiting = sql.ExecuteAsync((connection, ct) => 0, cancellation.Token);
                    // Runs first on Cancel, with the token already cancelled: the slot is handed on
                    // to the waiting call before the pool's wait hears of the cancellation.
                    cancellation.Token.Register(() =>
                    {
                        gate.Set();
                        holding.Wait();
                    });
                    cancellation.Cancel();
                    try
                    {
                        await waiting;
                    }
                    catch (OperationCanceledException)
                    {
                    }
                }

                Assert.Equal(ConnectionState.Open, await sql.ExecuteAsync(connection => connection.State));
            }
        }

        [Fact]
        public void UserDatabaseIsCreatedWhenTheLegacyFolderHasNoGlobalAutoCorrectSubfolder()
        {
            var config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            var home = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ac-config-" + Guid.NewGuid().ToString("N"))).FullName;
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
            try
            {
                Directory.CreateDirectory(Path.Combine(home, UserDatabase.Legacy_SolnolioFolder));
                Assert.StartsWith(home, UserDatabase.UserDbPath());

                UserDatabase.CreateDatabase(UserDatabase.UserDbPath(), Guid.NewGuid, TimeSpan.FromDays(7), "English (UK)", "1.0");

                Assert.True(File.Exists(UserDatabase.UserDbPath()));
                Assert.True(Directory.Exists(UserDatabase.GacSubDirectory()));
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
                Directory.Delete(home, true);
            }
        }
    }
}
