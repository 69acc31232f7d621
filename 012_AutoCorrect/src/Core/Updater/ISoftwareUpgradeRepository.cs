/*
 * Source of upgrades: reads the latest version as a string and streams its download into a
 * caller-supplied stream, reporting progress as a double.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace AutoCorrect.Core.Updater
{
    public interface ISoftwareUpgradeRepository
    {
        Task<string> GetLatestVersion();
        Task DownloadLatestVersion(Stream destination, IProgress<double> progress, CancellationToken ct);
    }
}
