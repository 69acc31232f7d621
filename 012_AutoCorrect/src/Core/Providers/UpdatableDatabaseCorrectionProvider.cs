using System.Collections.Generic;
using System.Data.SQLite;
using System.Threading.Tasks;
using AutoCorrect.Database;

namespace AutoCorrect.Core.Providers
{
    /// <summary>
    /// Adds corrections as rows of the AutoCorrections table and removes them by marking their
    /// rows Removed, keeping the loaded corrections in step.
    /// </summary>
    internal class UpdatableDatabaseCorrectionProvider : DatabaseCorrectionProvider, IUpdatableCorrectionProvider
    {
        public UpdatableDatabaseCorrectionProvider(ISqlExecution sqlExecutor, string name)
            : base(sqlExecutor, name)
        {
        }

        public async Task AddCorrection(string incorrectWord, string correctWord)
        {
            await SqlExecutor.ExecuteAsync(connection =>
            {
                using (var command = new SQLiteCommand($"INSERT OR REPLACE INTO {CorrectionsTable} ({IncorrectColumn}, {CorrectColumn}, {RemovedColumn}) VALUES (@incorrect, @correct, 0)", connection))
                {
                    command.Parameters.AddWithValue("@incorrect", incorrectWord);
                    command.Parameters.AddWithValue("@correct", correctWord);
                    command.ExecuteNonQuery();
                }
            });
            AddIncorrectToCorrectMapping(incorrectWord, correctWord);
        }

        public async Task RemoveCorrection(string correctWord, List<string> incorrectWords)
        {
            await SqlExecutor.ExecuteAsync(connection =>
            {
                using (var command = new SQLiteCommand($"UPDATE {CorrectionsTable} SET {RemovedColumn} = 1 WHERE {CorrectColumn} = @correct AND {IncorrectColumn} = @incorrect", connection))
                {
                    foreach (var incorrectWord in incorrectWords)
                    {
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@correct", correctWord);
                        command.Parameters.AddWithValue("@incorrect", incorrectWord);
                        command.ExecuteNonQuery();
                    }
                }
            });
            RemoveIncorrectToCorrectMapping(correctWord);
        }
    }
}
