using System;
using System.Data.SQLite;
using System.Threading;

// ReSharper disable SwitchStatementMissingSomeCases

namespace AutoCorrect.Database
{
    /// <summary>
    /// Functions dealing with executing SQL on the database.
    /// </summary>
    public interface ISqlSynchronousExecution
    {
        #region Execute

        /// <summary>
        /// Execute without the result from the database. See 'ExecuteJob' for more information.
        /// </summary>
        void Execute(Action<SQLiteConnection, CancellationToken> toExecute, CancellationToken ct);
        /// <summary>
        /// Execute without the result from the database. See 'ExecuteJob' for more information.
        /// </summary>
        void Execute(Action<SQLiteConnection> toExecute);

        #endregion

        #region Execute With Result

        /// <summary>
        /// Executes a task with access to the the database and extracts the return value from it.
        /// </summary>
        T Execute<T>(Func<SQLiteConnection, CancellationToken, T> toExecute, CancellationToken ct);
        /// <summary>
        /// Executes a task with access to the the database and extracts the return value from it.
        /// </summary>
        T Execute<T>(Func<SQLiteConnection, T> toExecute);

        #endregion

    }
}
