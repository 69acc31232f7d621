/*
 * Fetches the latest version string and downloads the installer over HTTP from URLs chosen at
 * construction. The URL pair depends on which constructor is used and on the "Environment" app
 * setting, where "DEV" in any case picks a beta pair. GetLatestVersion turns every failure into
 * null, while DownloadLatestVersion throws on failure and streams the body into the caller's
 * stream, reporting progress as a fraction.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace AutoCorrect.Core.Updater
{
    public class SoftwareUpgradeRepository : ISoftwareUpgradeRepository
    {

        // GAC v4.5-related variables (needed to separate GAC version 4 and below)
        const string VersionUrl = "http://updates.example/download/gac/updates/win/CurrentVersion.txt";

        private const string MsiUrl = "http://updates.example/download/gac/updates/win/GlobalAutoCorrect.exe";

        const string VersionUrl_beta = "http://updates.example/betadownload/CurrentVersion.txt";
        const string MsiUrl_beta = "http://updates.example/betadownload/GlobalAutoCorrect.exe";

        // AutoCorrect 3.3 updater url
        const string AC_VersionUrl = "https://downloads.example/autocorrect/win/updates/CurrentVersion.txt";
        const string AC_MsiUrl = "https://downloads.example/autocorrect/win/updates/AutoCorrect Installer.exe";
        const string AC_VersionUrl_beta = "https://downloads.example/autocorrect/win/beta/CurrentVersion.txt";
        const string AC_MsiUrl_beta = "https://downloads.example/autocorrect/win/beta/AutoCorrect Installer.exe";


        private const int BufferSize = 65536;
        private readonly string versionUrl;
        private readonly string msiUrl;
        private readonly HttpClient client;

        /// <summary>
        /// The chained constructors run first, and the explicit-URL one may already switch to the
        /// beta constants. This body then overwrites both fields with an AC_ pair: the beta pair
        /// when Environment is DEV, and the release pair otherwise or after any exception. So the
        /// parameterless constructor always ends with an AC_ pair.
        /// </summary>
        public SoftwareUpgradeRepository()
            : this(VersionUrl, MsiUrl)
        {
            try
            {
                if (ConfigurationManager.AppSettings["Environment"] != null)
                {
                    var environment = ConfigurationManager.AppSettings["Environment"].ToUpper();
                    if (environment == "DEV")
                    {
                        versionUrl = AC_VersionUrl_beta;
                        msiUrl = AC_MsiUrl_beta;
                    }
                    else
                    {
                        versionUrl = AC_VersionUrl;
                        msiUrl = AC_MsiUrl;
                    }

                }
                else
                {
                    versionUrl = AC_VersionUrl;
                    msiUrl = AC_MsiUrl;
                }
            }
            catch (Exception)
            {
                versionUrl = AC_VersionUrl;
                msiUrl = AC_MsiUrl;
            }
        }

        /// <summary>
        /// Uses a new HttpClient with a 5-second timeout.
        /// </summary>
        public SoftwareUpgradeRepository(string versionUrl, string msiUrl)
            : this(new HttpClient { Timeout = TimeSpan.FromSeconds(5) }, versionUrl, msiUrl)
        {
        }

        public SoftwareUpgradeRepository(HttpClient client, string versionUrl, string msiUrl)
        {
            if (client == null)
                throw new ArgumentNullException(nameof(client));
            if (versionUrl == null)
                throw new ArgumentNullException(nameof(versionUrl));
            if (msiUrl == null)
                throw new ArgumentNullException(nameof(msiUrl));
            this.client = client;
            this.versionUrl = versionUrl;
            this.msiUrl = msiUrl;

            // Even with explicit URLs, an "Environment" setting of DEV replaces them with the beta
            // pair; any other value keeps the arguments.
            if (ConfigurationManager.AppSettings.AllKeys.Contains("Environment"))
            {
                var environment = ConfigurationManager.AppSettings["Environment"].ToUpper();
                if (environment == "DEV")
                {
                    this.versionUrl = VersionUrl_beta;
                    this.msiUrl = MsiUrl_beta;
                }
            }
        }

        public async Task<string> GetLatestVersion()
        {
            try
            {
                // Returns the response body as it is, without trimming; any error, including a
                // timeout, becomes null, which the updater treats as an unavailable server
                // version.
                return await client.GetStringAsync(versionUrl).ConfigureAwait(false);
            }
            catch 
            {
                return null;
            }
        }

        /// <summary>
        /// Streams the installer into downloadTarget in 64 KiB chunks. Only the headers are awaited
        /// first, so the body is not buffered whole in memory; a non-success status or a missing
        /// Content-Length throws WebException before anything is written.
        /// </summary>
        public async Task DownloadLatestVersion(Stream downloadTarget, IProgress<double> progress, CancellationToken ct)
        {
            using (var response = await client.GetAsync(msiUrl, HttpCompletionOption.ResponseHeadersRead, ct))
            {
                if (!response.IsSuccessStatusCode)
                    throw new WebException(string.Format("Download failed {0}", response.StatusCode));

                if (!response.Content.Headers.ContentLength.HasValue)
                    throw new WebException("Download failed no content length");

                var totalLength = response.Content.Headers.ContentLength.Value;
                long totalBytesDownloaded = 0;
                var buffer = new byte[BufferSize];

                using (var downloadStream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false))
                {
                    int bytesRead;
                    while ((bytesRead = await downloadStream.ReadAsync(buffer, 0, buffer.Length, ct).ConfigureAwait(false)) > 0)
                    {
                        // Cancellation is checked again after each read, so a cancel stops the
                        // loop before the next write.
                        ct.ThrowIfCancellationRequested();
                        await downloadTarget.WriteAsync(buffer, 0, bytesRead, ct);
                        totalBytesDownloaded += bytesRead;
                        // Progress is bytes so far divided by Content-Length: after two 65536-byte
                        // chunks of a 262144-byte file it reports 0.5, reaching 1.0 at the end.
                        var progressValue = (double)totalBytesDownloaded / totalLength;
                        progress.Report(progressValue);
                    }
                }
            }
        }
    }
}
