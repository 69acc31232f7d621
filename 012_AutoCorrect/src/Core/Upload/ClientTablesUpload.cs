/*
 * Uploads the user's database tables as CSV once the user has agreed to share data, has not turned
 * uploads off, and the stored next-upload date has passed. Each table is exported with a header
 * row and streamed through the client. Only if every response has status 200 is the next-upload
 * date moved on by the retry interval. Any failure leaves the date in the past, so the next timer
 * tick tries again. Each Elapsed event of the supplied timer starts UploadTables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Timers;
using AutoCorrect.Core.Client;
using AutoCorrect.Core.Activation;
using AutoCorrect.Database;
using GlobalAutoCorrect.Core.UserSettings;

namespace AutoCorrect.Core.Upload;

internal class ClientTablesUpload : IClientTablesUpload
{
    private readonly IGactivationClient client;
    private readonly IClock clock;
    /// <summary>
    /// Replaced on each timer tick; exceptions from that upload are held in this task rather than
    /// thrown on the timer's thread.
    /// </summary>
    public Task TriggeredUploadTask;
    private readonly IUserSettingsRepository userSettingsRepository;
    private readonly TimeSpan retryUploadTimespan;
    private readonly List<UserTableName> tableNames;
    private readonly IExportAsCsv exportAsCsv;
    private readonly string baseUrl;
    private readonly string guid;

    public ClientTablesUpload(IGactivationClient client, IUserSettingsRepository userSettingsRepository,
        IGacTimer uploadTimer,
        TimeSpan uploadTimeSpan, IExportAsCsv exportAsCsv, IClock clock, List<UserTableName> tableNames,
        string baseUrl, string guid)
    {
        this.client =
            client ?? throw new ArgumentNullException(nameof(client));
        this.userSettingsRepository = userSettingsRepository ??
                                      throw new ArgumentNullException(nameof(userSettingsRepository));
        // The timer is only subscribed to, never stored.
        if (uploadTimer == null)
        {
            throw new ArgumentNullException(nameof(uploadTimer));
        }

        this.retryUploadTimespan = uploadTimeSpan;
        this.exportAsCsv = exportAsCsv ?? throw new ArgumentNullException(nameof(exportAsCsv));
        this.clock = clock ?? throw new ArgumentNullException(nameof(clock));
        this.tableNames = tableNames ?? throw new ArgumentNullException(nameof(tableNames));
        this.baseUrl = baseUrl ?? throw new ArgumentNullException(nameof(baseUrl));
        this.guid = guid ?? throw new ArgumentNullException(nameof(guid));
        uploadTimer.Elapsed += TryReupload;
    }


    public ClientTablesUpload(IExportAsCsv exportAsCsv, IUserSettingsRepository userSettingsRepository,
        IGacTimer uploadTimer, TimeSpan retryUploadTimespan, List<UserTableName> tableNames, string baseUrl,
        string guid)
        : this(new GactivationClient(), userSettingsRepository, uploadTimer, retryUploadTimespan, exportAsCsv,
            new SystemClock(), tableNames, baseUrl, guid)
    {
    }

    public async Task UploadTables()
    {
        if (!CanShareData())
        {
            return;
        }

        // A missing setting counts as allowed; only an explicit false stops the upload.
        if (userSettingsRepository.TryGet(UserSettingKeys.UploadCorrections, out bool uploadCorrections) &&
            !uploadCorrections)
        {
            return;
        }

        // Without a stored upload date nothing is uploaded, and a blank stored date throws.
        if (userSettingsRepository.TryGet(UserSettingKeys.UploadDate, out string value))
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                throw new ArgumentNullException(nameof(value));
            }
            // Uploads only when the stored time is strictly earlier than now; DateTime.Parse reads
            // it with the current culture.
            if (DateTime.Parse(value) < clock.Now)
            {
                await ProcessUploadResponce();
            }
        }
    }

    private void TryReupload(object sender, EventArgs e)
    {
        TriggeredUploadTask = UploadTables();
    }

    private async Task ProcessUploadResponce()
    {
        var responses = await StreamTables();
        // All is true for an empty list, so with no tables configured the date still moves on.
        var allSuccessful = responses.All(x => x.StatusCode == 200);
        if (allSuccessful)
        {
            // With now at 10:00 and a one-hour interval, 11:00 is stored.
            var nextUploadTime = clock.Now.Add(retryUploadTimespan);
            userSettingsRepository.Set(UserSettingKeys.UploadDate, nextUploadTime);
        }
    }

    private async Task<List<GacActivationResponse>> StreamTables()
    {
        var response = new List<GacActivationResponse>();
        foreach (var tableName in tableNames)
        {
            var columnNames = exportAsCsv.ColumnNames(tableName);
            // ToList runs the export here. If the export returns null, no header is added and null
            // is passed to the client.
            var correctionsAsCsv = exportAsCsv.ForTable(tableName)?.ToList();
            // The header goes first, giving column names and then one line per row.
            correctionsAsCsv?.Insert(0, columnNames);

            try
            {
                response.Add(await client.StreamTable(baseUrl, guid, tableName, correctionsAsCsv)
                    .ConfigureAwait(false));
            }
            catch (HttpRequestException)
            {
                // An HTTP failure becomes a placeholder response so the remaining tables are still
                // sent; other exceptions propagate out of the upload.
                response.Add(new GacActivationResponse());
            }
        }

        return response;
    }

    /// <inheritdoc />
    public bool CanShareData()
    {
        // The local guid shadows the field, and TryGet's result is ignored; only a current-culture
        // match with the agree value enables sharing.
        userSettingsRepository.TryGet(UserSettingKeys.ShareDataPrompt, out string guid);
        return string.Compare(guid, ShareMyDataPrompt.ShareMyData.Agree, StringComparison.CurrentCulture) == 0;
    }
}
