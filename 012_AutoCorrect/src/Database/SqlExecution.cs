using AutoCorrect.Core.Logging;
using System;
using System.Collections.Concurrent;
using System.Data.SQLite;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using Timer = System.Timers.Timer;

namespace AutoCorrect.Database
{
    /// <summary>
    ///     The Sql connection pool will hand out connections upon request but not when we plan to exceed
    ///     the maximum connections specified in the constructor parameter maxConnections.
    /// </summary>
    public class SqlExecution : ISqlExecution, ISqlAsyncExecution, ISqlSynchronousExecution, IDisposable
    {
        /// <summary>
        /// Called lazily, once per pooled slot, the first time that slot's connection is used.
        /// </summary>
        private readonly Func<SQLiteConnection> createConnection;
        /// <summary>
        /// The semaphore count is the number of idle slots; it must stay equal to the number of
        /// entries in the stack so TryPop after a successful wait never finds it empty.
        /// </summary>
        private readonly SemaphoreSlim connectionPool;
        private readonly ConcurrentStack<Lazy<SQLiteConnection>> connections;

        private bool disposed;

        /// <summary />
        /// <param name="maxConnections">Maximum concurrent connections to database</param>
        /// <param name="createConnection">Must be same connection path as that used for initialization</param>
        public SqlExecution(int maxConnections, Func<SQLiteConnection> createConnection)
            : this(maxConnections, TimeSpan.FromSeconds(15), createConnection)
        {
        }

        public TimeSpan ConnectionPoolTimeout { get; set; }

        /// <summary />
        /// <param name="maxConnections"></param>
        /// <param name="connectionPoolTimeout"></param>
        /// <param name="createConnection">Must be same connection path as that used for initialization</param>
        public SqlExecution(int maxConnections, TimeSpan connectionPoolTimeout, Func<SQLiteConnection> createConnection)
        {
            this.createConnection = createConnection;

            if (maxConnections == 0)
                throw new ArgumentOutOfRangeException(nameof(maxConnections),
                    "Must have at least one database connection");

            ConnectionPoolTimeout = connectionPoolTimeout;
            // Initial and maximum count both equal maxConnections, so every slot starts available;
            // releasing more times than acquired throws SemaphoreFullException.
            connectionPool = new SemaphoreSlim(maxConnections, maxConnections);
            connections = new ConcurrentStack<Lazy<SQLiteConnection>>();

            // Slots are Lazy so no database file is opened until a connection is actually needed;
            // with maxConnections 3, at most three connections ever exist.
            for (var i = 0; i < maxConnections; i++)
                connections.Push(new Lazy<SQLiteConnection>(createConnection));
        }

        public Task ExecuteAsync(Action<SQLiteConnection> toExecute)
        {
            return ExecuteAsync((connection, _) =>
            {
                toExecute(connection);
            }, CancellationToken.None);
        }

        public Task ExecuteAsync(Action<SQLiteConnection, CancellationToken> toExecute, CancellationToken ct)
        {
            return ExecuteAsync((connection, cancellationToken) =>
            {
                toExecute(connection, cancellationToken);
                return 0;
            }, ct);
        }

        public Task<T> ExecuteAsync<T>(Func<SQLiteConnection, T> toExecute)
        {
            return ExecuteAsync((connection, _) => toExecute(connection), CancellationToken.None);
        }

        /// <summary>
        /// Gets a connection from the pool and runs the query
        ///     Any exceptions are thrown
        ///     Connections from the pool are never closed
        /// </summary>
        public async Task<T> ExecuteAsync<T>(Func<SQLiteConnection, CancellationToken, T> toExecute, CancellationToken ct)
        {
            if (disposed)
                throw new ObjectDisposedException("SqlExecution has already been disposed");

            // Waiting for a slot happens before Task.Run, so a timeout or cancellation never
            // occupies a thread-pool thread.
            var connection = await GetConnection(ct).ConfigureAwait(continueOnCapturedContext: false);

            // Cancellation is checked inside the delegate so the finally that releases the slot
            // always runs, even if ct is cancelled before the task starts.
            return await Task
                    .Run(() =>
                    {
                        try
                        {
                            ct.ThrowIfCancellationRequested();
                            return toExecute(connection.Value, ct);
                        }
                        finally
                        {
                            ReleaseConnection(connection);
                        }
                    })
                    .ConfigureAwait(continueOnCapturedContext: false);
        }

        private void ReleaseConnection(Lazy<SQLiteConnection> connection)
        {
            // Push must come before Release so a waiter woken by Release always finds a connection
            // to pop.
            connections.Push(connection);
            connectionPool.Release();
        }

        private async Task<Lazy<SQLiteConnection>> GetConnection(CancellationToken ct)
        {
            // Returns false on timeout; cancellation throws OperationCanceledException instead of
            // reaching the TimeoutException.
            if (!await connectionPool.WaitAsync(ConnectionPoolTimeout, ct).ConfigureAwait(continueOnCapturedContext: false))
                throw new TimeoutException($"Failed to get Sql Connection in {ConnectionPoolTimeout}");

            connections.TryPop(out var connection);

            return connection;
        }
        public void Execute(Action<SQLiteConnection, CancellationToken> toExecute, CancellationToken ct)
        {
            Execute((connection, cancellationToken) =>
            {
                toExecute(connection, cancellationToken);
                return 0;
            }, ct);
        }

        public void Execute(Action<SQLiteConnection> toExecute)
        {
            Execute((connection, _) =>
            {
                toExecute(connection);
            }, CancellationToken.None);
        }

        /// <summary>
        ///     Gets a connection from the pool and runs the query
        ///     Any exceptions are thrown
        ///     Connections from the pool are never closed
        /// </summary>
        public T Execute<T>(Func<SQLiteConnection, CancellationToken, T> toExecute, CancellationToken ct)
        {
            if (disposed)
                throw new ObjectDisposedException("SqlExecution has already been disposed");

            try
            {
                // Blocking on Result wraps failures in AggregateException, which the catch below
                // unwraps.
                var connection = GetConnection(ct).Result;

                try
                {
                    return toExecute(connection.Value, ct);
                }
                finally
                {
                    ReleaseConnection(connection);
                }
            }
            catch (AggregateException ex)
            {
                LogProvider.Log(LogLevel.Error, $"SQL AggregateException -  {ex.Message}", nameof(Database));
                // Only the first inner exception is rethrown; throwing it this way resets its
                // stack trace.
                throw ex.InnerExceptions.First();
            }
        }

        public T Execute<T>(Func<SQLiteConnection, T> toExecute)
        {
            return Execute((connection, _) => toExecute(connection), CancellationToken.None);
        }

        public void Dispose()
        {
            if (disposed)
                return;

            //prevent exceptions being thrown after waiting for connectionPool semaphor
            disposed = true;

            // Each iteration takes a slot first, so Dispose waits for in-use connections to be
            // returned before closing them.
            while (!connections.IsEmpty)
            {
                connectionPool.Wait();

                Lazy<SQLiteConnection> connection = null;
                
                // Connections that were never created are just dropped, so no file is opened only
                // to be closed.
                if (connections.TryPop(out connection) && connection.IsValueCreated) 
                    connection.Value.Close();                
            }

            // SQLite may keep file handles in its own pool; clearing it and running finalizers
            // lets the database file be released for deletion or copying.
            SQLiteConnection.ClearAllPools();

            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
