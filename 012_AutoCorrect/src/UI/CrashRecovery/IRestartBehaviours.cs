namespace AutoCorrect.UI.CrashRecovery
{
    /// <summary>
    /// Each method ends or restarts the process in a different way. RestartAfterRestore starts the
    /// app again on the database at newDbLocation.
    /// </summary>
    public interface IRestartBehaviours
    {
        void Exit();
        void Restart();
        void RestartAfterCrash();
        void RestartAfterRestore(string newDbLocation);
    }

    /// <summary>
    /// Start mode passed to the process on restart.
    /// </summary>
    public enum StartMode
    {
        /// <summary>
        /// Normal start
        /// </summary>
        Normal,
        /// <summary>
        /// A restart without recovery after an exception. Database is re-read
        /// and the software starts again.
        /// </summary>
        Restart,
        /// <summary>
        /// A restart after recovery of database from a crash. This will restart 
        /// the software with the restored database. When this is passed through
        /// the arguments, the recovered database will be used instead of the 
        /// default one.
        /// </summary>
        RestartAfterCrash,
        /// <summary>
        /// Restores one database with another and then restarts the software.
        /// </summary>
        Restore,
    }
}
