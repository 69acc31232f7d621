using System.Threading.Tasks;

namespace AutoCorrect.Core.Definitions
{
    public interface IProvideWordDefinitions
    {
        Task<string> GetBestDefinition(string word);
    }
}
