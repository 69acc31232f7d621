using System;
using System.Threading;
using System.Threading.Tasks;

namespace AutoCorrect.Utils
{
    /// <summary>
    /// Keeps only the latest of overlapping requests: each Update cancels the one before it, and a
    /// request overtaken by a newer one ends in OperationCanceledException.
    /// </summary>
    public class Latest<T>
    {
        private readonly object gate = new object();
        private CancellationTokenSource current;

        public async Task<T> Update(Func<CancellationToken, Task<T>> request)
        {
            CancellationTokenSource mine;
            lock (gate)
            {
                current?.Cancel();
                mine = current = new CancellationTokenSource();
            }

            var result = await request(mine.Token);
            mine.Token.ThrowIfCancellationRequested();
            return result;
        }
    }
}
