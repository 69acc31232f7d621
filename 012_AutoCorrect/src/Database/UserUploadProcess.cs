using AutoCorrect.Core.Logging;
using AutoCorrect.Core.Upload;
using GlobalAutoCorrect.Core.UserSettings;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;

namespace AutoCorrect.Database
{
    /// <summary>
    /// Class to gather the corrections that were made in the last seven days for upload.
    /// </summary>
    public class UserUploadProcess
    {
        /// <summary>
        /// Runs the query on a pooled connection; the executor owns the connection, this class
        /// never opens or closes one.
        /// </summary>
        private readonly ISqlExecution sqlExecutor;
        private readonly IObservableUserSettingsRepository userSettingsRepository;

        /// <summary>
        /// Both dependencies are required; a null argument fails here rather than at the first
        /// query.
        /// </summary>
        public UserUploadProcess(ISqlExecution sqlExecutor, IObservableUserSettingsRepository userSettingsRepository)
        {
            if (sqlExecutor == null)
                throw new ArgumentNullException("sqlExecutor");

            if (userSettingsRepository == null)
                throw new ArgumentNullException("userSettingsRepository");

            this.sqlExecutor = sqlExecutor;
            this.userSettingsRepository = userSettingsRepository;
        }

        /// <summary>
        /// Method to get all new corrections from the sqlite databse.
        /// This only gets the rows that have a lastCorrection date within the last seven days.
        /// </summary>
        /// <returns>json string containing the rows containing the corrections.</returns>
        public string GetAllNewCorrections()
        {            
            // An empty result still serializes, giving the JSON text "[]" rather than null.
            var corrections = GetCorrectionsFromSqlite();
            return JsonConvert.SerializeObject(corrections);  
        }

        /// <summary>
        /// Selects all the correction from sqlite that have a last correction within the last seven days.
        /// Inner joins countcorrection and correctionhistory
        /// Where IsCounting = 1 and LastCorrected is later than seven days ago
        /// </summary>
        /// <returns>List of correctionmodels</returns>
        private List<ClientUploadModel> GetCorrectionsFromSqlite()
        {
            var corrections = new List<ClientUploadModel>();

            // The query reads the user's id under UserID, while the database is made with it under Guid.
            if (!userSettingsRepository.HasValue(UserSettingKeys.UserID) && userSettingsRepository.TryGet(UserSettingKeys.Guid, out string guid))
            {
                userSettingsRepository.Set(UserSettingKeys.UserID, guid);
            }

            // The scalar subquery repeats the same UserID value on every row.
            const string sqlQuery = @"SELECT (SELECT Value FROM UserData WHERE Key = 'UserID') AS UserId
                                                    ,CorrectionCount.IncorrectWord
                                                    ,CorrectionCount.CorrectWord
                                                    ,CorrectionCount.Count
                                                    ,CorrectionCount.Source
                                                    ,LastCorrected
                                                    FROM CorrectionCount
                                                    JOIN CorrectionHistory ON CorrectionCount.CorrectWord = CorrectionHistory.CorrectWord
                                                    Where IsCounting = 1
                                                    AND LastCorrected > datetime('now', '-7 days')";

            // Execute blocks the calling thread until a pooled connection is free or the pool
            // timeout passes, then rethrows the first inner exception.
            sqlExecutor.Execute((connection) =>
            {
                using (var command = new SQLiteCommand(sqlQuery, connection))
                {
                    using (var reader = command.ExecuteReader())
                    {
                        // Rows are read in database order; no ORDER BY is applied, so callers
                        // cannot rely on sequence.
                        while (reader.Read())
                        {
                            // Ordinals must match the SELECT column order: UserId, IncorrectWord,
                            // CorrectWord, Count, Source, LastCorrected.
                            var correctionModel = new ClientUploadModel
                            {
                                Guid = reader.GetString(0),
                                IncorrectWord = reader.GetString(1),
                                CorrectWord = reader.GetString(2),
                                Count = reader.GetInt32(3),
                                Source = reader.GetString(4),
                                LastCorrected = reader.GetDateTime(5)
                            };

                            corrections.Add(correctionModel);
                        }
                    }
                }
            });

            return corrections;
        }
    }


}
