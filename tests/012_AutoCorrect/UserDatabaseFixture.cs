using System;
using System.Data.SQLite;
using System.IO;
using AutoCorrect.Database;
using GlobalAutoCorrect.Core.UserSettings;

namespace Tests.AutoCorrect
{
    /// <summary>
    /// A user database made by UserDatabase in a folder of its own, opened as the start opens it.
    /// </summary>
    public sealed class UserDatabaseFixture : IDisposable
    {
        public UserDatabaseFixture()
        {
            Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ac-tests-" + Guid.NewGuid().ToString("N"))).FullName;
            Connection = UserDatabase.CreateDatabase(Path.Combine(Folder, UserDatabase.UsersDatabase), Guid.NewGuid, TimeSpan.FromDays(7), "English (UK)", "1.0");
            Sql = new SqlExecution(3, () => new SQLiteConnection(Connection.ConnectionString, true).OpenAndReturn());
            Settings = new ObservableUserSettingsRepository(new SqlUserSettingsRepository(Sql));
        }

        public string Folder { get; }
        public SQLiteConnection Connection { get; }
        public SqlExecution Sql { get; }
        public ObservableUserSettingsRepository Settings { get; }

        public void Dispose()
        {
            Sql.Dispose();
            Directory.Delete(Folder, true);
        }
    }
}
