/*
 * Restarts the application by starting its own assembly again with a marker argument and then
 * ending the current process. On the next launch, GetStartMode reads that first argument back as a
 * StartMode. The constants are the contract shared by both sides.
 */
using System;
using System.Diagnostics;
using System.Windows;

namespace AutoCorrect.UI.CrashRecovery
{
    public class RestartBehaviour : IRestartBehaviours
    {
        public const string RestartArgumentAfterCrash = "-restartAfterCrash";
        public const string RestartArgument = "-restart";
        public const string RestoreArgument = "-restore";

        private readonly string restartProcessName;
        public RestartBehaviour()
        {
            // Assembly.Location is the file path of the loaded assembly that declares this type.
            // It is used as the program to relaunch.
            this.restartProcessName = this.GetType().Assembly.Location;
        }

        public void Exit()
        {
            // Ends the process at once with exit code 0, without the normal WPF shutdown sequence.
            Environment.Exit(0);
        }

        public void Restart()
        {
            // The new process must start before Exit, because Environment.Exit does not return.
            Process.Start(restartProcessName, RestartArgument);
            Exit();
        }

        public void RestartAfterCrash()
        {
            Process.Start(restartProcessName, RestartArgumentAfterCrash);
            Exit();
        }

        public void RestartAfterRestore(string newDbLocation)
        {
            // The quotes keep a path that contains spaces as a single argument after the flag.
            var args = $@"-restore ""{newDbLocation}""";
            Process.Start(restartProcessName, args);
            // Unlike the other restarts, this ends through WPF's Application.Shutdown instead of
            // Environment.Exit.
            Application.Current.Shutdown();
        }

        public static StartMode GetStartMode(string[] args)
        {
            // Only args[0] is examined, by exact, case-sensitive match. Any later argument, such
            // as the restore path, is left for other code.
            if(args.Length == 0)
            {
                return StartMode.Normal;
            }

            switch (args[0])
            {
                case RestartArgument:
                    return StartMode.Restart;
                case RestartArgumentAfterCrash:
                    return StartMode.RestartAfterCrash;
                case RestoreArgument:
                    return StartMode.Restore;
                default:
                    return StartMode.Normal;
            }
        }
    }
}
