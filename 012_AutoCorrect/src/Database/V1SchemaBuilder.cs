/*
 * Creates the first-version tables over its own connection, built from a connection string and
 * disposed when done. Every statement uses IF NOT EXISTS. Running it on an existing database
 * therefore adds only missing tables and the index, and leaves existing tables unchanged.
 */
using System.Data.SQLite;

namespace AutoCorrect.Database
{
    internal class V1SchemaBuilder : ISchemaCreation
    {
        public void CreateSchema(string dBConnectionAsString)
        {
            CreateTables(dBConnectionAsString);
        }

        private static void CreateTables(string dbConnectionAsString)
        {
            // Only the connection string is shared, so this works on the caller's database file
            // without touching the caller's connection object.
            using (var connection = new SQLiteConnection(dbConnectionAsString, true))
            {
                connection.Open();
                // (Incorrect, Correct, Removed)
                var sql = "create table IF NOT EXISTS AutoCorrections (Incorrect Text(50) PRIMARY KEY, Correct Text(50), Removed integer(1))";
                ExecuteQuery(sql, connection);

                // (Word)
                sql = $"create table IF NOT EXISTS {UserTableName.IAC_banned} " + "(Word Text(50) PRIMARY KEY)";
                ExecuteQuery(sql, connection);

                // (Version, Date)
                sql = "create table IF NOT EXISTS Version (Version Text(100), Date NUMERIC)";
                // This table is named Version, unlike TableNames.Version, which is used as a
                // settings key.
                ExecuteQuery(sql, connection);

                // (CorrectWord, FirstCorrected, LastCorrected, IsCounting)
                sql = "create table IF NOT EXISTS CorrectionHistory (CorrectWord Text(100) PRIMARY KEY, FirstCorrected DATETIME, LastCorrected DATETIME, IsCounting INTEGER)";
                ExecuteQuery(sql, connection);

                // (IncorrectWord, CorrectWord, Count, Source)
                sql = $"create table IF NOT EXISTS {UserTableName.CorrectionCount}" + "(IncorrectWord Text(100) PRIMARY KEY, CorrectWord Text(100), Count INTEGER, Source Text(50))";
                ExecuteQuery(sql, connection);
                // CorrectionCount's primary key is IncorrectWord, so this index serves lookups on
                // CorrectWord, such as the join with CorrectionHistory.
                sql = "Create Index if not exists CorrectWordIndex on CorrectionCount(CorrectWord)";
                ExecuteQuery(sql, connection);

                // (Key, Value)
                sql = "create table IF NOT EXISTS " + TableNames.UserSettingsTable + " (Key Text(100) PRIMARY KEY NOT NULL , Value Text)";
                ExecuteQuery(sql, connection);
            }
        }

        private static void ExecuteQuery(string sql, SQLiteConnection conn)
        {
            new SQLiteCommand(sql, conn).ExecuteNonQuery();
        }
    }
}
