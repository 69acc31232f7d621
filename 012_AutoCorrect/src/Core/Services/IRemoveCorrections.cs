using System.Collections.Generic;
using System.Threading.Tasks;

namespace AutoCorrect.Core.Services
{
    public interface IRemoveCorrections
    {
        Task RemoveCorrection(string correctWord, List<string> incorrectWords);
    }
}
