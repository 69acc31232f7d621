using System.Collections.Generic;
using System.Threading.Tasks;

namespace AutoCorrect.Core.Providers
{
    /// <summary>
    /// A correction provider whose corrections the user can add and remove.
    /// </summary>
    public interface IUpdatableCorrectionProvider : ICorrectionProvider
    {
        Task AddCorrection(string incorrectWord, string correctWord);
        Task RemoveCorrection(string correctWord, List<string> incorrectWords);
    }
}
