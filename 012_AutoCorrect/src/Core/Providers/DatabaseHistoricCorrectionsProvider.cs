/*
 * Records corrections in two SQLite tables. correctionhistory has one row per correct word,
 * holding its first and last correction times and an iscounting flag. correctioncount has one row
 * per incorrect/correct pair, holding a count and a source. Add lower-cases the incorrect word and
 * then takes one of three paths: it raises an existing pair's count, adds a new pair under a known
 * correct word, or inserts both rows. In every case it then raises NewEntry. GetAll joins the
 * tables and groups the rows by correct word. Delete removes a word from both tables and writes
 * the remaining sum of counts to the user settings.
 */
using AutoCorrect.Database;
using AutoCorrect.UI.ViewModels.CorrectionModule;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Threading.Tasks;

namespace AutoCorrect.Core.Providers
{
    using AutoCorrect.Core.CorrectionHistory;
    using AutoCorrect.Core.Dto;
    using AutoCorrect.Core.RecordCorrections;
    using global::GlobalAutoCorrect.Core.UserSettings;
    using System.Data.Common;
    using System.Data.SqlTypes;
    using System.Linq;

    /// <summary>
    /// Serves both as the writer of corrections and as the reader of history, and tells listeners
    /// about changes through four events.
    /// </summary>
    internal class DatabaseHistoricCorrectionsProvider : IRecordCorrections, IHistoricProvider

    {
        private readonly ISqlExecution sqlExecutor;
        private readonly IObservableUserSettingsRepository userSettingsRepository;

        /// <summary>
        /// Each event starts with an empty handler, so Invoke can be called without a null check
        /// even when nobody has subscribed.
        /// </summary>
        public event EventHandler<RecorededCorrectionEventArgs> NewEntry = new EventHandler<RecorededCorrectionEventArgs>((a, b) => { });

        public event EventHandler<RecorededCorrectionEventArgs> RemoveEntry = new EventHandler<RecorededCorrectionEventArgs>((a, b) => { });
        public event EventHandler<RecorededCorrectionEventArgs> ResetCount = new EventHandler<RecorededCorrectionEventArgs>((a, b) => { });
        public event EventHandler<RecorededCorrectionEventArgs> AddCount = new EventHandler<RecorededCorrectionEventArgs>((a, b) => { });

        /// <summary>
        /// Both dependencies are required; a null argument throws ArgumentNullException.
        /// </summary>
        public DatabaseHistoricCorrectionsProvider(ISqlExecution sqlExecutor, IObservableUserSettingsRepository userSettingsRepository)
        {
            if (sqlExecutor == null)
            {
                throw new ArgumentNullException("sqlExecutor");
            }
            if (userSettingsRepository == null)
            {
                throw new ArgumentNullException("userSettingsRepository");
            }
            this.sqlExecutor = sqlExecutor;
            this.userSettingsRepository = userSettingsRepository;
        }

        /// <summary>
        /// All three arguments must have non-whitespace content. A blank value throws
        /// ArgumentNullException, even when it is not actually null. Example: Add("Teh", "the",
        /// src) lowers "Teh" to "teh". If a row for teh/the already exists with count 3, that count
        /// becomes 4. If there is no such row but "the" is already in history, a new pair row is
        /// added. Otherwise both tables get new rows.
        /// </summary>
        public void Add(string incorrectWord, string correctWord, string source)
        {
            if (string.IsNullOrWhiteSpace(correctWord))
            {
                throw new ArgumentNullException("correctWord");
            }
            if (string.IsNullOrWhiteSpace(source))
            {
                throw new ArgumentNullException("source");
            }
            if (string.IsNullOrWhiteSpace(incorrectWord))
            {
                throw new ArgumentNullException("incorrectWord");
            }
            string loweredIncorrectWord = "";
            // Pairs are stored under the lower-cased incorrect word, so "Teh" and "teh" share one
            // counting row.
            LowerCaseIncorrectWord(incorrectWord, out loweredIncorrectWord);
            bool caseInsensetiveMatch = IsCaseInsensitiveMatch(incorrectWord, correctWord);
            // Read before the existence check and passed on as the base for the increment. It is 0
            // when the pair is absent.
            int countIfExist = GetCorrectionCountIfExist(loweredIncorrectWord, correctWord);
            if (IsCorrectionCountInTheDb(loweredIncorrectWord, correctWord))
            {
                IncrimentCorrectionCountsAndLastUpdateTime(loweredIncorrectWord, correctWord, countIfExist);
                // The event carries the incorrect word as the caller typed it, not the lower-cased
                // form stored in the table.
                NewEntry.Invoke(this, new RecorededCorrectionEventArgs(incorrectWord, correctWord, source));
                return;
            }
            // The correct word is already in history but this incorrect form is new, so a new pair
            // row is added under the existing word.
            if (GetCorrectionHistoryCountIfExist(correctWord))
            {
                UpdateCorrectionHistoryAndAddCorrectionCount(loweredIncorrectWord, correctWord, source);
            }
            else
            {
                // Neither the pair nor the correct word is known yet, so both tables get a new
                // row.
                InsertCorrectWordAndCorrectionCount(loweredIncorrectWord, correctWord, source);
            }
            NewEntry.Invoke(this, new RecorededCorrectionEventArgs(incorrectWord, correctWord, source));
        }

        private bool IsCaseInsensitiveMatch(string incorrectWord, string correctWord)
        {
            // Compares using the current culture's case rules. A true result marks a correction
            // that changed only letter case.
            return string.Equals(incorrectWord, correctWord, StringComparison.CurrentCultureIgnoreCase);
        }

        private void LowerCaseIncorrectWord(string incorrectWord, out string incorrectWordLowered)
        {
            // ToLower also uses the current culture, so the stored key can differ between machines
            // with different culture settings.
            incorrectWordLowered = incorrectWord.ToLower();
        }

        /// <summary>
        /// Returns the incorrect forms stored for a correct word. Because Add lower-cases them,
        /// they come back in lower case, and the list is empty when the word is unknown.
        /// </summary>
        public async Task<IEnumerable<string>> GetAnyIncorrectWordsCorrectedTo(string correctWord)
        {
            return await sqlExecutor.ExecuteAsync((connection) => {
                var results = new List<string>();
                var command = new SQLiteCommand($"SELECT IncorrectWord FROM {TableNames.CorrectionCountTable} WHERE CorrectWord = @correctWord", connection);
                command.Parameters.AddWithValue("@correctWord", correctWord);
                using (command)
                {
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            results.Add((string)reader["IncorrectWord"]);
                        }
                    }
                    return results;
                }
            });
        }

        public async Task<IEnumerable<IncorrectWordData>> GetAnyIncorrectWordsDataCorrectedTo(string correctWord)
        {
            return await sqlExecutor.ExecuteAsync((connection) => {
                var results = new List<IncorrectWordData>();
                var command = new SQLiteCommand($"SELECT * FROM {TableNames.CorrectionCountTable} WHERE CorrectWord = @correctWord", connection);
                command.Parameters.AddWithValue("@correctWord", correctWord);
                using (command)
                {
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Count is read through ToString and int.Parse. A NULL count becomes
                            // an empty string, and int.Parse then throws FormatException.
                            results.Add(new IncorrectWordData((string)reader["IncorrectWord"], int.Parse(reader["Count"].ToString())));
                        }
                    }
                    return results;
                }
            });
        }


        /// <summary>
        /// Uses an inner join, so a history row with no matching pair row is left out. Rows are
        /// grouped by correct word. For example, rows (the, teh, 2) and (the, hte, 1) become one
        /// entry for "the" with two attempts, and CalculateCounts then gives it a total of 3.
        /// </summary>
        public IEnumerable<IHistoricWordCorrection> GetAll()
        {
            var historicalCorrections = new List<HistoricWordCorrection>();
            sqlExecutor.Execute((connection) => {
                using (var command = new SQLiteCommand("SELECT correctionhistory.correctword, correctionhistory.firstcorrected, correctionhistory.lastcorrected, correctionhistory.iscounting, correctioncount.incorrectWord, correctioncount.Count AS IncorrectCorrectionData, correctioncount.Source As Source from correctionhistory inner join correctioncount on correctionhistory.correctword = correctioncount.correctword", connection))
                {
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var correctWord = reader["CorrectWord"].ToString();
                            var incorrectWord = reader["IncorrectWord"].ToString();
                            var count = int.Parse(reader["IncorrectCorrectionData"].ToString());
                            var source = reader["Source"].ToString();
                            // Grouping compares the correct word with ordinal ==, and it is a
                            // linear search over the entries built so far.
                            var correction = historicalCorrections.FirstOrDefault((c) => { return c.CorrectWord == correctWord; });
                            // Flags each attempt whose incorrect form differs from the correct
                            // word only by case.
                            var isCaseInsensitive = IsCaseInsensitiveMatch(incorrectWord, correctWord);
                            if (correction != null)
                            {
                                var correctionCountViewModel = new CorrectionCountViewModel(incorrectWord, count, source, isCaseInsensitive);
                                correction.CorrectionAttempts.Add(correctionCountViewModel);
                            }
                            else
                            {
                                // IsCounting and both dates are taken only from the first row seen
                                // for each correct word. IsCounting counts as on only when its
                                // text is exactly "1".
                                var isCounting = reader["IsCounting"].ToString();
                                var correctionCountList = new List<ICorrectionCount>();
                                correctionCountList.Add(new CorrectionCountViewModel(incorrectWord, count, source, isCaseInsensitive));
                                // The count starts at 0 and is replaced by CalculateCounts once
                                // all rows are grouped.
                                var wordCorrection = new HistoricWordCorrection(correctWord, new int?(0), isCounting.Equals("1"), correctionCountList, (DateTime)reader["LastCorrected"], (DateTime)reader["FirstCorrected"]);
                                historicalCorrections.Add(wordCorrection);
                            }
                        }
                    }
                }
            });
            CalculateCounts(historicalCorrections);
            return historicalCorrections;
        }

        /// <summary>
        /// Sums the counts of each entry's attempts, skipping null ones, and stores the result with
        /// SetCount. An entry with no non-null counts gets 0.
        /// </summary>
        private void CalculateCounts(List<HistoricWordCorrection> historicalCorrections)
        {
            foreach (var correction in historicalCorrections)
            {
                int? val = 0;
                foreach (var incorrectItem in correction.CorrectionAttempts)
                {
                    if (incorrectItem.Count != null)
                    {
                        val += incorrectItem.Count;
                    }
                }
                correction.SetCount(val);
            }
        }

        /// <summary>
        /// Throws ArgumentException if the word is not in history. Otherwise it sets iscounting to
        /// 0 and leaves the stored counts as they are.
        /// </summary>
        public void StopCounting(string correctWord)
        {
            var correctionExists = DoesCorrectWordExistInCorrectionHistory(correctWord);
            if (!correctionExists)
            {
                throw new ArgumentException("correctWord");
            }
            sqlExecutor.Execute(delegate (SQLiteConnection connection)
            {
                using (var sQLiteCommand = new SQLiteCommand("Update correctionhistory Set iscounting = 0 Where correctword = @correctword")
                {
                    Connection = connection
                })
                {
                    sQLiteCommand.Parameters.AddWithValue("correctword", correctWord);
                    sQLiteCommand.ExecuteNonQuery();
                }
            });
        }

        /// <summary>
        /// Throws ArgumentException if the word is not in history. Otherwise it sets count to 0 on
        /// every pair for that correct word. It does not change iscounting or the stored total, and
        /// it raises no event.
        /// </summary>
        public void ResetCounting(string correctWord)
        {
            var correctionExists = DoesCorrectWordExistInCorrectionHistory(correctWord);
            if (!correctionExists)
            {
                throw new ArgumentException("correctWord");
            }
            sqlExecutor.Execute(delegate (SQLiteConnection connection)
            {
                using (var sQLiteCommand = new SQLiteCommand("Update correctioncount Set count = 0 Where correctword = @correctword")
                {
                    Connection = connection
                })
                {
                    sQLiteCommand.Parameters.AddWithValue("correctword", correctWord);
                    sQLiteCommand.ExecuteNonQuery();
                }
            });
        }

        /// <summary>
        /// Throws ArgumentException if the word is not in history. Otherwise it sets iscounting
        /// back to 1.
        /// </summary>
        public void StartCounting(string correctWord)
        {
            var correctionExists = DoesCorrectWordExistInCorrectionHistory(correctWord);
            if (!correctionExists)
            {
                throw new ArgumentException("correctWord");
            }
            sqlExecutor.Execute(delegate (SQLiteConnection connection)
            {
                using (var sQLiteCommand = new SQLiteCommand("Update correctionhistory Set iscounting = 1 Where correctword = @correctword")
                {
                    Connection = connection
                })
                {
                    sQLiteCommand.Parameters.AddWithValue("correctword", correctWord);
                    sQLiteCommand.ExecuteNonQuery();
                }
            });
        }

        /// <summary>
        /// Returns quietly for an unknown word, whereas Stop, Start and Reset throw. The
        /// transaction commits both deletes together. Pair rows are deleted first, then the history
        /// row.
        /// </summary>
        public void Delete(string correctWord)
        {
            if (!DoesCorrectWordExistInCorrectionHistory(correctWord))
            {
                return;
            }
            sqlExecutor.Execute(delegate (SQLiteConnection connection)
            {
                using (var sQLiteTransaction = connection.BeginTransaction())
                {
                    using (var sQLiteCommand = connection.CreateCommand())
                    {
                        sQLiteCommand.CommandText = "Delete From correctioncount Where correctword = @correctword";
                        sQLiteCommand.Parameters.AddWithValue("correctword", correctWord);
                        sQLiteCommand.ExecuteNonQuery();
                        sQLiteCommand.CommandText = "Delete From correctionhistory Where correctword = @correctword";
                        sQLiteCommand.Parameters.AddWithValue("@correctword", correctWord);
                        sQLiteCommand.ExecuteNonQuery();
                    }
                    sQLiteTransaction.Commit();
                }
            });
            RemoveEntry.Invoke(this, new RecorededCorrectionEventArgs(correctWord));
            // Recomputes the sum over the remaining pairs. When the table is empty, SUM gives NULL
            // and this returns null, so the stored total is left unchanged.
            var totalCount = GetCorrectionCountInTheDb();
            if (totalCount != null) {
                userSettingsRepository.Set(UserSettingKeys.TotalWordCount, totalCount);
            }
        }

        /// <summary>
        /// Stores the amount as the total, replacing the previous value rather than adding to it,
        /// and then raises AddCount with that amount.
        /// </summary>
        public void AddToTotalCount(int ammount)
        {
            userSettingsRepository.Set(UserSettingKeys.TotalWordCount, ammount);
            AddCount.Invoke(this, new RecorededCorrectionEventArgs(ammount));
        }


        /// <summary>
        /// ResetCounting throws for an unknown word, so ResetCount is raised only when the reset
        /// has run.
        /// </summary>
        public void ResetAllCountsFor(string word)
        {
            ResetCounting(word);
            ResetCount.Invoke(this, new RecorededCorrectionEventArgs(word));
        }



        private bool DoesCorrectWordExistInCorrectionHistory(string correctWord)
        {
            return sqlExecutor.Execute((connection) => {
                var command = new SQLiteCommand("Select count(*) from CorrectionHistory where correctword = @correctword");
                command.Connection = connection;
                using (command)
                {
                    command.Parameters.AddWithValue("correctword", correctWord);
                    // SQLite returns count(*) as a 64-bit integer, so it is cast to Int64 before
                    // the comparison.
                    var counting = (Int64)command.ExecuteScalar();
                    return counting > 0;
                }
            });
        }


        /// <summary>
        /// New pairs start with count 1. A case-only correction starts at 0, for example "THE"
        /// lowered to "the" against "the".
        /// </summary>
        private void InsertCorrectWordAndCorrectionCount(string incorrectWord, string correctWord, string source)
        {
            var count = 1;
            if (IsCaseInsensitiveMatch(incorrectWord, correctWord))
            {
                count = 0;
            }
            sqlExecutor.Execute((connection) => {
                using (var insertTransaction = connection.BeginTransaction())
                {
                    using (var insertCommand = connection.CreateCommand())
                    {
                        insertCommand.CommandText = "Insert Into correctionhistory (correctword, firstcorrected, lastcorrected, iscounting)" +
                                            "Select @correctword, datetime('now'), datetime('now'), @count";
                        insertCommand.Parameters.AddWithValue("correctword", correctWord);
                        // The same value is written to iscounting, so a new correct word whose
                        // first correction changed only case starts with counting off.
                        insertCommand.Parameters.AddWithValue("count", count);
                        insertCommand.ExecuteNonQuery();
                        // "Insert or replace" overwrites a row that clashes with a table
                        // constraint instead of failing the whole transaction.
                        insertCommand.CommandText = "Insert or replace Into correctioncount (incorrectword, correctword, count, source)" +
                            " Select @incorrectword, @correctword, @count, @source";
                        insertCommand.Parameters.AddWithValue("@correctword", correctWord);
                        insertCommand.Parameters.AddWithValue("@incorrectword", incorrectWord);
                        insertCommand.Parameters.AddWithValue("@count", count);
                        insertCommand.Parameters.AddWithValue("@source", source);
                        insertCommand.ExecuteNonQuery();
                    }
                    insertTransaction.Commit();
                }
            });
        }

        /// <summary>
        /// Uses a plain Insert for the pair, which depends on Add having already checked that the
        /// pair is absent. It also moves lastcorrected to now.
        /// </summary>
        private void UpdateCorrectionHistoryAndAddCorrectionCount(string incorrectWord, string correctWord, string source)
        {
            var count = 1;
            if (IsCaseInsensitiveMatch(incorrectWord, correctWord))
            {
                count = 0;
            }
            sqlExecutor.Execute((connection) => {
                using (var insertTransaction = connection.BeginTransaction())
                {
                    using (var updateCommand = connection.CreateCommand())
                    {
                        updateCommand.CommandText = "Update correctionhistory Set lastcorrected = DateTime('now') Where correctword = @correctword";
                        updateCommand.Parameters.AddWithValue("correctword", correctWord);
                        updateCommand.ExecuteNonQuery();

                        updateCommand.CommandText = "Insert Into correctioncount (incorrectword, correctword, count, source)" +
                                                    " Select @incorrectword, @correctword, @count, @source";
                        updateCommand.Parameters.AddWithValue("@correctword", correctWord);
                        updateCommand.Parameters.AddWithValue("@incorrectword", incorrectWord);
                        updateCommand.Parameters.AddWithValue("@count", count);
                        updateCommand.Parameters.AddWithValue("@source", source);
                        updateCommand.ExecuteNonQuery();
                    }
                    insertTransaction.Commit();
                }
            });
        }

        /// <summary>
        /// Despite its name, it returns a bool: true when some history row for the word has a
        /// non-empty correctword value.
        /// </summary>
        private bool GetCorrectionHistoryCountIfExist(string correctWord)
        {
            return sqlExecutor.Execute((connection) => {
                var command = new SQLiteCommand("Select * from correctionhistory where correctword = @correctWord");
                command.Connection = connection;
                using (command)
                {
                    command.Parameters.AddWithValue("correctWord", correctWord);
                    using (IDataReader dataReader = command.ExecuteReader())
                    {
                        while (dataReader.Read())
                        {
                            if (!string.IsNullOrEmpty(dataReader["correctword"].ToString()))
                            {
                                return true;
                            }
                        }
                    }
                    return false;
                }
            });
        }

        /// <summary>
        /// The pair row exists, so a missing history row is treated as inconsistent data and raises
        /// SqlNullValueException. Example: an existing count of 3 is stored as 4. A case-only pair
        /// is reset to 0 first, so it is stored as 1.
        /// </summary>
        private void IncrimentCorrectionCountsAndLastUpdateTime(string incorrectWord, string correctWord, int count)
        {
            if (!GetCorrectionHistoryCountIfExist(correctWord))
            {
                throw new SqlNullValueException("Correction history null although CorrectWord found in IncorrectCorrectionData");
            }
            if (IsCaseInsensitiveMatch(incorrectWord, correctWord))
            {
                count = 0;
            }
            sqlExecutor.Execute((connection) => {
                using (var insertTransaction = connection.BeginTransaction())
                {
                    using (var insertCommand = connection.CreateCommand())
                    {

                        // Ties the command to the open transaction, so both updates commit
                        // together.
                        insertCommand.Transaction = insertTransaction;
                        insertCommand.CommandText = "Update correctioncount Set count = @count Where correctword = @correctword and incorrectword = @incorrectword";
                        insertCommand.Parameters.AddWithValue("count", ++count);
                        insertCommand.Parameters.AddWithValue("correctword", correctWord);
                        insertCommand.Parameters.AddWithValue("incorrectword", incorrectWord);
                        insertCommand.ExecuteNonQuery();

                        insertCommand.CommandText = "Update correctionhistory Set lastcorrected = DateTime('now') Where correctword = @correctword";
                        insertCommand.Parameters.AddWithValue("correctword", correctWord);
                        insertCommand.ExecuteNonQuery();
                    }
                    insertTransaction.Commit();
                }
            });
        }

        /// <summary>
        /// Returns the Count of the first matching row, or 0 when no row matches or its Count is
        /// empty.
        /// </summary>
        private int GetCorrectionCountIfExist(string incorrectWord, string correctWord)
        {
            return sqlExecutor.Execute((connection) => {
                var command = new SQLiteCommand("Select * from correctioncount where IncorrectWord = @incorrectWord And correctword = @correctWord");
                command.Connection = connection;
                using (command)
                {
                    command.Parameters.AddWithValue("correctWord", correctWord);
                    command.Parameters.AddWithValue("incorrectWord", incorrectWord);
                    using (IDataReader dataReader = command.ExecuteReader())
                    {
                        while (dataReader.Read())
                        {
                            var count = dataReader["Count"].ToString();
                            if (!string.IsNullOrEmpty(count))
                            {
                                return int.Parse(count);
                            }
                        }
                    }
                    return 0;
                }
            });
        }


        /// <summary>
        /// Runs the same query as GetCorrectionCountIfExist but only reports whether a row with a
        /// non-empty Count exists.
        /// </summary>
        private bool IsCorrectionCountInTheDb(string incorrectWord, string correctWord)
        {
            return sqlExecutor.Execute((connection) => {
                var command = new SQLiteCommand("Select * from correctioncount where IncorrectWord = @incorrectWord And correctword = @correctWord");
                command.Connection = connection;
                using (command)
                {
                    command.Parameters.AddWithValue("correctWord", correctWord);
                    command.Parameters.AddWithValue("incorrectWord", incorrectWord);
                    using (IDataReader dataReader = command.ExecuteReader())
                    {
                        while (dataReader.Read())
                        {
                            var count = dataReader["Count"].ToString();
                            if (!string.IsNullOrEmpty(count))
                            {
                                return true;
                            }
                        }
                    }
                    return false;
                }
            });
        }

        /// <summary>
        /// Returns the sum of all pair counts as text. It returns null when the table is empty,
        /// because SUM then yields NULL, which reads as an empty string.
        /// </summary>
        private string GetCorrectionCountInTheDb()
        {
            return sqlExecutor.Execute((connection) => {
                var command = new SQLiteCommand("Select sum(count) as totalCount from correctioncount ");
                command.Connection = connection;
                using (command)
                {
                    using (IDataReader dataReader = command.ExecuteReader())
                    {
                        while (dataReader.Read())
                        {
                            var count = dataReader["totalCount"].ToString();
                            if (!string.IsNullOrEmpty(count))
                            {
                                return count;
                            }
                        }
                    }
                    return null;
                }
            });
        }
    }
}
