using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace AutoCorrect.Core.Dictionary
{
    /// <summary>
    /// Joins the word lists of the topics in the topics folder; a topic without a list adds no
    /// words. The .dic file is written in UTF-16, as Word reads custom dictionaries.
    /// </summary>
    public class SettingsDictionaryBuilder : ISettingsDictionaryBuilder
    {
        private readonly string topicsFolder;

        public SettingsDictionaryBuilder(string topicsFolder)
        {
            this.topicsFolder = topicsFolder ?? throw new ArgumentNullException(nameof(topicsFolder));
        }

        public Task BuildDictionaryTextFile(List<string> topics, string outputLocation)
        {
            return Task.Run(() => File.WriteAllLines(TextFile(outputLocation), WordsOf(topics), Encoding.UTF8));
        }

        public Task BuildDictionaryDicFile(List<string> topics, string outputLocation)
        {
            return Task.Run(() => File.WriteAllLines(DicFile(outputLocation), WordsOf(topics), Encoding.Unicode));
        }

        public void DeleteDictionaryTextFile(string outputLocation)
        {
            File.Delete(TextFile(outputLocation));
        }

        public void DeleteDictionaryDicFile(string outputLocation)
        {
            File.Delete(DicFile(outputLocation));
        }

        private IEnumerable<string> WordsOf(IEnumerable<string> topics)
        {
            return topics
                .Select(topic => Path.Combine(topicsFolder, topic + ".txt"))
                .Where(File.Exists)
                .SelectMany(File.ReadAllLines)
                .Select(word => word.Trim())
                .Where(word => word.Length > 0)
                .Distinct()
                .ToList();
        }

        private static string TextFile(string outputLocation) => Path.ChangeExtension(outputLocation, ".txt");

        private static string DicFile(string outputLocation) => Path.ChangeExtension(outputLocation, ".dic");
    }
}
