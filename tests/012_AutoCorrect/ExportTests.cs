using System.Linq;
using AutoCorrect.Core.Providers;
using AutoCorrect.Core.Upload;
using AutoCorrect.Database;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests.AutoCorrect
{
    public class ExportTests
    {
        [Fact]
        public void UserTablesExportAsCsvAndRecentCorrectionsAsJson()
        {
            using (var db = new UserDatabaseFixture())
            {
                var history = new DatabaseHistoricCorrectionsProvider(db.Sql, db.Settings);
                history.Add("teh", "the", CorrectionProviders.Users);
                history.Add("teh", "the", CorrectionProviders.Users);

                var csv = new ExportAsCsv(db.Connection);
                Assert.Equal("IncorrectWord,CorrectWord,Count,Source", csv.ColumnNames(UserTableName.CorrectionCount));
                Assert.Equal(new[] { "teh,the,2,Users" }, csv.ForTable(UserTableName.CorrectionCount).ToArray());
                Assert.Contains("ShowOnStartup,True", csv.ForTable(UserTableName.UserData));

                var json = JArray.Parse(new UserUploadProcess(db.Sql, db.Settings).GetAllNewCorrections());
                var row = (JObject)Assert.Single(json);
                Assert.Equal("teh", (string)row["IncorrectWord"]);
                Assert.Equal(2, (int)row["Count"]);
                Assert.Equal(db.Settings.GetOrDefault(GlobalAutoCorrect.Core.UserSettings.UserSettingKeys.Guid, ""), (string)row["Guid"]);
            }
        }
    }
}
