/*
 * Reads word senses, definitions, examples and similar words from a SQLite word database through
 * the injected ISqlExecution, one query per method inside an ExecuteAsync callback. Every lookup
 * uppercases the word before binding it to @word. GetWordTypeSenseNumberAndIdForWord builds the
 * WordSense list, and the other GetXForWordSenses methods fill that same list in place, matching
 * rows to senses by word type and sense number. Definitions are selected as HEX() text and turned
 * back into a string by decoding the hex digits with enc.
 */
using AutoCorrect.Core.WordSenses;
using AutoCorrect.Database;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace AutoCorrect.Core.Providers
{
    internal class WordWebSqLiteDictionaryProvider : IDictionaryProvider
    {
        /// <summary>
        /// Supplies the open connection to each query callback, and every method awaits it with
        /// ConfigureAwait(false).
        /// </summary>
        private readonly ISqlExecution sqlExecutor;

        /// <summary>
        /// Table and column names shared by the interpolated SQL and by the reader lookups, so a
        /// renamed column must change here and in any literal query text that spells it out.
        /// </summary>
        public static readonly string WordSenseTable = "word_senses";
        public static readonly string DefinitionsTable = "definitions";

        public static readonly string EquivalentWordColumn = "equiv_word";
        public static readonly string WordTypeColumn = "word_type";
        public static readonly string SenseColumn = "sense_no";

        public static readonly string IdColumn = "ID";

        public static readonly string DefinitionColumn = "Definition";

        private SQLiteCommand getWordSensesCommand = null;
        /// <summary>
        /// Turns the bytes decoded from HEX() output back into definition text, so it must match
        /// how the definitions were stored.
        /// </summary>
        private Encoding enc = Encoding.UTF7;

        public WordWebSqLiteDictionaryProvider(ISqlExecution sqlExecutor)
        {
            this.sqlExecutor = sqlExecutor;
        }

        /// <summary>
        /// Returns one definition for the word, or an empty string when nothing matches.
        /// </summary>
        public async Task<string> GetBestDefinition(string word)
        {
            string definition = null;
            
            await sqlExecutor.ExecuteAsync(connection =>
            {
                // MIN with no GROUP BY makes this an aggregate, so SQLite returns exactly one row
                // and fills the bare definition column from the row holding the lowest sense_no.
                // The subquery restricts that to the word_type whose group ranks first by sense_no
                // and usage descending. With no match the definition is NULL, the reader yields
                // DBNull, its ToString is "", and the decoded result is "".
                var cmd = new SQLiteCommand($" SELECT MIN(w2.sense_no), Hex(def.definition) as definition FROM {WordSenseTable} " +
                        $" AS w2  INNER JOIN {DefinitionsTable} def ON w2.id = def.id  WHERE w2.equiv_word = @word " +
                        $" AND w2.word_type =  (SELECT word_type  FROM {WordSenseTable}  " +
                        $" WHERE equiv_word = @word  GROUP BY word_type  " +
                        $" ORDER BY sense_no DESC, usage DESC LIMIT 1) ", connection);
                cmd.Parameters.AddWithValue("@word", word?.ToUpper());
                using (SQLiteDataReader dataReader = cmd.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        definition = dataReader[DefinitionColumn].ToString();
                    }
                }
            }).ConfigureAwait(false);
            return enc.GetString(StringToByteArray(definition));
        }

        /// <summary>
        /// Builds one WordSense per word_senses row for the word, in the order SQLite returns them;
        /// an empty list means the word is absent.
        /// </summary>
        public async Task<List<WordSense>> GetWordTypeSenseNumberAndIdForWord(string word)
        {
            if(string.IsNullOrWhiteSpace(word))
            {
                throw new ArgumentNullException(nameof(word));
            }

            word = word.ToUpper();
            var wordTypeToSenseNumber = new List<WordSense>();

            await sqlExecutor.ExecuteAsync(connection =>
            {
                var cmd = new SQLiteCommand($"SELECT id, {WordTypeColumn}, {SenseColumn}, usage FROM {WordSenseTable} where {EquivalentWordColumn} = @word ", connection);
                cmd.Parameters.AddWithValue("@word", word);
                using (SQLiteDataReader dataReader = cmd.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        // A NULL in any of these four columns makes ToString return "" and
                        // int.Parse throw FormatException.
                        wordTypeToSenseNumber.Add(new WordSense(int.Parse(dataReader[WordTypeColumn].ToString()), int.Parse(dataReader[SenseColumn].ToString()), int.Parse(dataReader["id"].ToString()), int.Parse(dataReader["usage"].ToString())));
                    }
                }
            }).ConfigureAwait(false);

            return wordTypeToSenseNumber;
        }

        /// <summary>
        /// Decodes pairs of hex digits into bytes, for example "4142" gives {0x41, 0x42}. Only even
        /// start indexes are taken, so an odd-length string makes the last Substring run past the
        /// end and throw. SQLite HEX() always produces an even length.
        /// </summary>
        private static byte[] StringToByteArray(string hex)
        {
            return Enumerable.Range(0, hex.Length)
                             .Where(x => x % 2 == 0)
                             .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                             .ToArray();
        }
        /// <summary>
        /// Fills Definition on the caller's senses and returns the same list. An empty word is
        /// still queried, but null throws.
        /// </summary>
        public async Task<List<WordSense>> GetDefinitionsForWordSenses(List<WordSense> wordSenses, string word)
        {
            if (word == null)
            {
                throw new ArgumentNullException(nameof(word));
            }

            word = word.ToUpper();

            await sqlExecutor.ExecuteAsync(connection =>
            {
                // Rows come ordered by usage descending. When several rows map to one sense, each
                // later row overwrites Definition.
                var cmd = new SQLiteCommand("select w.word_type, w.sense_no, w.usage, HEX(d.definition) from word_senses AS w " +
                    "left outer join definitions AS d ON d.id = w.id where w.equiv_word = @word order by w.usage DESC",connection);
                cmd.Parameters.AddWithValue("@word", word);
                using (SQLiteDataReader dataReader = cmd.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        int wordType = int.Parse(dataReader[WordTypeColumn].ToString());
                        int senseNo = int.Parse(dataReader[SenseColumn].ToString());
                        int usage = int.Parse(dataReader["usage"].ToString());

                        // Matching needs word type, sense number and usage to all be equal. Rows
                        // with no matching sense are skipped.
                        var result = wordSenses.FirstOrDefault(x => x.WordType == wordType && x.SenseNo == senseNo && x.Usage == usage);
                        if( result != null)
                        {
                            // The column is read by the name SQLite gives the unaliased
                            // expression, so adding an alias to the query would break this lookup.
                            result.Definition = enc.GetString(StringToByteArray(dataReader["HEX(d.definition)"].ToString()));
                        }
                    }
                }
            }).ConfigureAwait(false);

            return wordSenses;
        }

        /// <summary>
        /// Sets ExampleUsage on the caller's senses by word type and sense number and returns the
        /// same list.
        /// </summary>
        public async Task<List<WordSense>> GetExamplesForWordSenses(List<WordSense> wordSenses, string word)
        {
            if (string.IsNullOrWhiteSpace(word))
            {
                throw new ArgumentNullException();
            }

            word = word.ToUpper();

            await sqlExecutor.ExecuteAsync(connection =>
            {
                // The left join keeps senses without examples. Their example is NULL and reads
                // back as "", so ExampleUsage becomes empty rather than staying unset. With
                // several examples per sense, the last row read wins.
                var cmd = new SQLiteCommand("select w.word_type, w.sense_no, e.example from word_senses AS w " +
                    "left outer join examples AS e ON e.word_sense = w.word_sense where w.equiv_word = @word", connection);
                cmd.Parameters.AddWithValue("@word", word);
                using (SQLiteDataReader dataReader = cmd.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        int wordType = int.Parse(dataReader[WordTypeColumn].ToString());
                        int senseNo = int.Parse(dataReader[SenseColumn].ToString());

                        var result = wordSenses.FirstOrDefault(x => x.WordType == wordType && x.SenseNo == senseNo);
                        if (result != null)
                        {
                            result.ExampleUsage = dataReader["example"].ToString();
                        }
                    }
                }
            }).ConfigureAwait(false);

            return wordSenses;
        }

        /// <summary>
        /// Adds, for each sense, the other words that share its id in word_senses, and returns the
        /// caller's list.
        /// </summary>
        public async Task<List<WordSense>> GetSimilarWordsForWordSensesFromWordSenseTable(List<WordSense> wordSenses, string word)
        {
            if (string.IsNullOrWhiteSpace(word))
            {
                throw new ArgumentNullException();
            }

            word = word.ToUpper();

            await sqlExecutor.ExecuteAsync(connection =>
            {
                // The self-join on id pairs the word with every row sharing that id, and the
                // inequality drops rows for the word itself. A sense can therefore collect several
                // similar words, one AddSimilarWord call per row.
                var cmd = new SQLiteCommand("SELECT w1.word_type, w1.sense_no, w2.word FROM word_senses as w1 INNER join word_senses as w2 " +
                    "on w1.id = w2.id where w1.equiv_word = @word and w1.equiv_word <> w2.equiv_word", connection);
                cmd.Parameters.AddWithValue("@word", word);
                using (SQLiteDataReader dataReader = cmd.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        int wordType = int.Parse(dataReader[WordTypeColumn].ToString());
                        int senseNo = int.Parse(dataReader[SenseColumn].ToString());

                        var result = wordSenses.FirstOrDefault(x => x.WordType == wordType && x.SenseNo == senseNo);
                        result?.AddSimilarWord(dataReader["word"].ToString());
                    }
                }
            }).ConfigureAwait(false);

            return wordSenses;
        }

        /// <summary>
        /// Adds similar words taken from the similar table, where id1 is the sense of this word and
        /// id2 points to the related word_senses row.
        /// </summary>
        public async Task<List<WordSense>> GetSimilarWordsForWordSensesFromSimilarTable(List<WordSense> wordSenses, string word)
        {
            if(word == null)
            {
                throw new ArgumentNullException(nameof(word));
            }

            word = word.ToUpper();

            await sqlExecutor.ExecuteAsync(connection =>
            {
                // The subquery maps each similar pair to the word of its id2 row, and the outer
                // WHERE keeps only pairs whose id1 is one of this word's senses.
                var cmd = new SQLiteCommand("SELECT result.word, ws.word_type, ws.sense_no FROM word_senses as ws LEFT OUTER " +
                    "JOIN( SELECT w.word, s.id1 FROM similar as s join word_senses as w WHERE s.id2 = w.id) as result where ws.equiv_word = @word " +
                    "and ws.id = result.id1", connection);
                cmd.Parameters.AddWithValue("@word", word);
                using (SQLiteDataReader dataReader = cmd.ExecuteReader())
                {
                    while (dataReader.Read())
                    {
                        int wordType = int.Parse(dataReader[WordTypeColumn].ToString());
                        int senseNo = int.Parse(dataReader[SenseColumn].ToString());

                        var result = wordSenses.FirstOrDefault(x => x.WordType == wordType && x.SenseNo == senseNo);
                        // Senses with no matching entry in the list are skipped, and the list is
                        // returned with the added words.
                        result?.AddSimilarWord(dataReader["word"].ToString());
                    }
                }
            }).ConfigureAwait(false);

            return wordSenses;
        }
    }
}
