using System.Collections.Generic;
using System.Threading.Tasks;

namespace AutoCorrect.Core.Dictionary
{
    /// <summary>
    /// Builds the words of the chosen topics into a word list for the spelling engine (.txt) and
    /// a custom dictionary for Microsoft Word (.dic), both at the output location.
    /// </summary>
    public interface ISettingsDictionaryBuilder
    {
        Task BuildDictionaryTextFile(List<string> topics, string outputLocation);
        Task BuildDictionaryDicFile(List<string> topics, string outputLocation);
        void DeleteDictionaryTextFile(string outputLocation);
        void DeleteDictionaryDicFile(string outputLocation);
    }
}
