/*
 * Declares the updater contract: report whether an update is needed, and run an update that first
 * awaits a confirmation callback.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace AutoCorrect.Core.Updater
{
    public interface IGlobalAutoCorrectUpdater
    {
        Task<UpdateResult> Update(Func<Task<bool>> confirmInstallation, CancellationToken ct);
        Task<bool> IsUpdateRequired();
    }
}
