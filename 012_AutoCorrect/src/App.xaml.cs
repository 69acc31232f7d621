using System;
using System.Data.SQLite;
using System.Windows;
using AutoCorrect.Core;
using AutoCorrect.Core.Filters;
using AutoCorrect.Core.Formatting;
using AutoCorrect.Core.Language;
using AutoCorrect.Core.Providers;
using AutoCorrect.Database;
using GlobalAutoCorrect.Core.UserSettings;

namespace AutoCorrect
{
    /// <summary>
    /// The program's start: it opens the user database, creating it on the first run, and sets
    /// the correction engine going over it.
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Version of the schema V1SchemaBuilder creates; a backup restores only onto the same one.
        /// </summary>
        public const string SchemaVersion = "1.0";

        private SqlExecution sqlExecution;

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            var language = new UserLanguage().LanguageToDatabaseMapping[Language.EnglishUK].DisplayName;
            var userDatabase = UserDatabase.CreateDatabase(Guid.NewGuid, TimeSpan.FromDays(7), language, SchemaVersion);
            sqlExecution = new SqlExecution(3, () => new SQLiteConnection(userDatabase.ConnectionString, true).OpenAndReturn());

            var settings = new ObservableUserSettingsRepository(new SqlUserSettingsRepository(sqlExecution));
            var history = new DatabaseHistoricCorrectionsProvider(sqlExecution, settings);
            var totalCorrections = new TotalCorrectionsCounter(history, settings);
            var userCorrections = new UpdatableDatabaseCorrectionProvider(sqlExecution, CorrectionProviders.Users);

            var autoCorrect = new Core.GlobalAutoCorrect(
                new CorrectableWordFilter(),
                new[] { new CorrectionSource(userCorrections) },
                new WhiteSpaceFormatter(new FullStopFormatter(new CapitalisationFormatter())));
            // Every correction made is recorded under the provider that made it.
            autoCorrect.AttemptedCorrection += (sender, attempt) =>
            {
                if (attempt.CorrectionMade)
                {
                    history.Add(attempt.IncorrectWord, attempt.CorrectedWord, attempt.CorrectionSource.Name);
                }
            };
        }

        protected override void OnExit(ExitEventArgs e)
        {
            sqlExecution?.Dispose();
            base.OnExit(e);
        }
    }
}
