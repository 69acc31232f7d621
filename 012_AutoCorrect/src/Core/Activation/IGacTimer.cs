using System.Timers;

namespace AutoCorrect.Core.Activation
{
    public interface IGacTimer
    {
        void Stop();
        void Start();
        void SetTimer(int intervalInMilliseconds);
        event ElapsedEventHandler Elapsed;
    }
}
