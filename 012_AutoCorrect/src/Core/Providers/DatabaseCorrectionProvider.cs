/*
 * Looks up corrections in an in-memory dictionary that maps an incorrect word to its correct word.
 * The dictionary is filled from the corrections table, skipping rows marked as removed. The
 * constructor starts that load without waiting and exposes the task as LoadCorrections. Until the
 * task finishes, the dictionary is empty and TryCorrect finds nothing. When the load completes it
 * replaces the whole dictionary, so any mapping a derived class added earlier through
 * AddIncorrectToCorrectMapping is dropped. Derived classes change the live dictionary through the
 * two protected methods.
 */
namespace AutoCorrect.Core.Providers
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Threading.Tasks;
    using AutoCorrect.Database;
    using System.Linq;
    using System.Data.SQLite;

    class DatabaseCorrectionProvider : ICorrectionProvider
    {
        public static readonly string CorrectionsTable = "AutoCorrections";
        public static readonly string IncorrectColumn = "Incorrect";
        public static readonly string CorrectColumn = "Correct";
        public static readonly string RemovedColumn = "Removed";

        public static readonly string BannedTable = "IAC_banned";
        public static readonly string BannedColumn = "Word";

        public static readonly string CorrectionCount = "CorrectionCount";
        public static readonly string CorrectionCountCorrectWord = "CorrectWord";
        public static readonly string CorrectionCountIncorrectWordColumn = "IncorrectWord";

        protected readonly ISqlExecution SqlExecutor;
        private Dictionary<string, string> Corrections = new Dictionary<string, string>();

        public DatabaseCorrectionProvider(ISqlExecution sqlExecutor, string name)
        {
            this.SqlExecutor = sqlExecutor;
            // The load begins here and is not awaited, so callers that need the data must await
            // LoadCorrections first.
            this.LoadCorrections = LoadAllCorrections();
            this.Name = name;
        }

        public Task LoadCorrections { get; set; }

        public bool TryCorrect(string possibleIncorrectWord, out string correctedWord)
        {
            if (String.IsNullOrEmpty(possibleIncorrectWord))
            {
                correctedWord = null;
                return false;
            }

            correctedWord = this.FindCorrectionForWord(possibleIncorrectWord);
            // A stored correction that is an empty string is treated the same as no correction at
            // all.
            return !String.IsNullOrEmpty(correctedWord);
        }

        public string Name { get; }

        private async Task LoadAllCorrections()
        {
            await this.SqlExecutor.ExecuteAsync(connection =>
            {
                // Only rows whose Removed value is 0 are read.
                var command = new SQLiteCommand($"select * from {CorrectionsTable}" + $" Where  {RemovedColumn} = 0");
                command.Connection = connection;
                Dictionary<string, string> corrections = new Dictionary<string, string>();
                using (IDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        string incorrect = (string)reader[IncorrectColumn];
                        string correct = (string)reader[CorrectColumn];

                        // The indexer is used rather than Add, so a duplicate Incorrect value does
                        // not throw; the last row read wins.
                        corrections[incorrect] = correct;
                    }
                }

                // The dictionary is built locally and swapped in at the end, so lookups never see
                // a half-filled map.
                this.Corrections = corrections;
            });
        }

        protected void AddIncorrectToCorrectMapping(string incorrect, string correct)
        {
            this.Corrections[incorrect] = correct;
        }

        /// <summary>
        /// Matches on the correct word, not the key, so it removes every mapping that points to it.
        /// For example, with {teh→the, hte→the}, RemoveIncorrectToCorrectMapping("the") removes
        /// both.
        /// </summary>
        protected void RemoveIncorrectToCorrectMapping(string correct)
        {
            if (this.Corrections.Any((c) => { return c.Value == correct; }))
            {
                // ToList copies the matches first, because removing entries from a Dictionary
                // while enumerating it throws.
                this.Corrections.Where((c) => { return c.Value == correct; }).ToList().ForEach((x) => { Corrections.Remove(x.Key); });
            }
        }

        private string FindCorrectionForWord(string possibleIncorrectWord)
        {
            string correctedWord = null;
            // The default string comparer is ordinal and case-sensitive, so "Teh" does not find an
            // entry stored as "teh".
            if (Corrections.TryGetValue(possibleIncorrectWord, out correctedWord))
            {
                return correctedWord;
            }
            return null;
        }
    }
}
