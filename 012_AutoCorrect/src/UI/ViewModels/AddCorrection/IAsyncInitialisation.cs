/*
 * Exposes a task that callers can await until asynchronous initialisation finishes.
 */
using System.Threading.Tasks;

namespace AutoCorrect.UI.ViewModels.AddCorrection
{
    public interface IAsyncInitialisation
    {
        Task Initialisation { get; }
    }
}
