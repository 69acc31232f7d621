/*
 * Contract for a speech recogniser that is initialised, started and stopped, and reports whether
 * it is listening.
 */
using System.Threading.Tasks;

namespace TalkAndType
{
    public interface IContinuousSpeechRecognitionViewModel
    {
        bool Listening { get; }
        bool IsInitialised { get; }
        Task Stop();
        Task<bool> Start();
        Task<bool> InitialiseSTT();
    }
}
