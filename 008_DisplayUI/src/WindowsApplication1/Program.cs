using System;

namespace WindowsApplication1
{
    static class Program
    {
        /// <summary>
        /// The first argument picks the dialog: UserTrain, MicTrain or SpeechDict.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            new frmDisplayUI(args.Length > 0 ? args[0] : "");
        }
    }
}
