using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace AutoCorrect.Core.Dictionary
{
    /// <summary>
    /// Each topic is a word list, one word a line, in the topics folder; its file name is both the
    /// category and the topic. "general" is always built in and is not offered.
    /// </summary>
    public class SettingsDictionaryProvider : ISettingsDictionaryProvider
    {
        public const string GeneralTopic = "general";
        private readonly string topicsFolder;

        public SettingsDictionaryProvider(string topicsFolder)
        {
            this.topicsFolder = topicsFolder ?? throw new ArgumentNullException(nameof(topicsFolder));
        }

        public Task<Dictionary<string, string>> GetWordCategoryMappings()
        {
            return Task.Run(() =>
            {
                if (!Directory.Exists(topicsFolder))
                {
                    return new Dictionary<string, string>();
                }

                return Directory.GetFiles(topicsFolder, "*.txt")
                    .Select(Path.GetFileNameWithoutExtension)
                    .Where(topic => !string.Equals(topic, GeneralTopic, StringComparison.OrdinalIgnoreCase))
                    .ToDictionary(topic => topic, topic => topic);
            });
        }
    }
}
