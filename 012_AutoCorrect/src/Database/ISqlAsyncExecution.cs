using System;
using System.Data.SQLite;
using System.Threading;
using System.Threading.Tasks;

// ReSharper disable SwitchStatementMissingSomeCases

namespace AutoCorrect.Database
{
    /// <summary>
    /// Functions dealing with executing SQL on the database.
    /// </summary>
    public interface ISqlAsyncExecution
    {
        #region Execute

        /// <summary>
        /// Execute without the result from the database. See 'ExecuteJob' for more information.
        /// </summary>
        Task ExecuteAsync(Action<SQLiteConnection, CancellationToken> toExecute, CancellationToken ct);
        /// <summary>
        /// Execute without the result from the database. See 'ExecuteJob' for more information.
        /// </summary>
        Task ExecuteAsync(Action<SQLiteConnection> toExecute);

        #endregion

        #region Execute With Result

        /// <summary>
        /// Executes a task with access to the the database and extracts the return value from it.
        /// </summary>
        Task<T> ExecuteAsync<T>(Func<SQLiteConnection, CancellationToken, T> toExecute, CancellationToken ct);
        /// <summary>
        /// Executes a task with access to the the database and extracts the return value from it.
        /// </summary>
        Task<T> ExecuteAsync<T>(Func<SQLiteConnection, T> toExecute);

        #endregion

    }
}
