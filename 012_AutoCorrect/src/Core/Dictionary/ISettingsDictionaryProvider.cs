using System.Collections.Generic;
using System.Threading.Tasks;

namespace AutoCorrect.Core.Dictionary
{
    public interface ISettingsDictionaryProvider
    {
        /// <summary>
        /// Maps each category the user can choose to the topic it is built from.
        /// </summary>
        Task<Dictionary<string, string>> GetWordCategoryMappings();
    }
}
