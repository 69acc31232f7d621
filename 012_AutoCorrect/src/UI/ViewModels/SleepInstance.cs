using System.Threading;

namespace AutoCorrect.UI.ViewModels
{
    /// <summary>
    /// A named pause whose length can be changed while the program runs, from the debug window.
    /// </summary>
    public class SleepInstance : ISleepProvider
    {
        public string Name { get; set; }

        public int Milliseconds { get; set; }

        public void Sleep()
        {
            Thread.Sleep(Milliseconds);
        }
    }
}
