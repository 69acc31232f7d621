/*
 * Restores a database by copying a source file over a destination, retrying when a copy fails. On
 * success it returns a window whose content is a RestoreSuccessViewModel built with the restore
 * message. It also reads the schema version stored in an SQLite file's user settings. The injected
 * IVersionManipulation turns that stored value into a Version. The parameterless constructor
 * supplies the concrete VersionManipulation.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows;
using AutoCorrect.Core.VersionManipulation;
using AutoCorrect.Database;
using AutoCorrect.Database.Queries;
using AutoCorrect.Resources;
using AutoCorrect.UI.ViewModels;
using GlobalAutoCorrect.Core.UserSettings;
using System.Data.SQLite;
using AutoCorrect.Core.Migration;
using System.Data.SqlClient;
using MVVM;

namespace AutoCorrect.Core.Restore
{
    public class RestorePostRestart : IRestorePostRestart
    {
        private readonly IVersionManipulation versionManipulation;
        /// <summary>
        /// Retry limit and pause used by TryRestoreDatabase.
        /// </summary>
        private const int MaxCount = 3;
        private const int SleepTimeInMs = 1000;
        /// <summary>
        /// Failed copy attempts; TryRestoreDatabase does not reset it, so the count carries across
        /// calls on one instance.
        /// </summary>
        public int Count { get; set; }

        public RestorePostRestart()
        {
            versionManipulation = new VersionManipulation.VersionManipulation();
        }

        public RestorePostRestart(IVersionManipulation versionManipulation)
        {
            this.versionManipulation = versionManipulation;
        }

        public Window TryRestoreDatabase(string sourcePath, string destinationPath)
        {
            // A missing source file raises the same ArgumentNullException as a blank path.
            if (string.IsNullOrWhiteSpace(sourcePath) || !File.Exists(sourcePath))
            {
                throw new ArgumentNullException("sourcePath");
            }

            if (string.IsNullOrWhiteSpace(destinationPath))
            {
                throw new ArgumentNullException("destinationPath");
            }

            Window window = new Window();
            var isTrying = true;
            do
            {
                try
                {
                    // Copying with the overwrite flag keeps the existing database in place when the
                    // source cannot be read. A first restore still works when no destination exists.
                    File.Copy(sourcePath, destinationPath, true);
                    var result = CreateWindow(ResourceFormatStringCommands.Restore());
                    isTrying = false;
                    return result;
                }
                catch (Exception)
                {
                }

                // With Count starting at 0, failures raise it to 1, 2 and 3 and the loop
                // continues; the fourth failure makes it 4, which is above 3, so at most four
                // copies are tried.
                Count++;
                if (Count > MaxCount) // Unlikely to need more than two succcessful restarts after migration
                {
                    isTrying = false;
                }

                // The pause also follows the last failed attempt, so four failures take about four
                // seconds before null comes back.
                Thread.Sleep(SleepTimeInMs);
            }
            while (isTrying);

            // Null tells the caller that every attempt failed and no window was created.
            return null;
        }

        /// <summary>
        /// Essentially follow migration principles to identify the schema changes.
        /// </summary>
        public Version GetSchemaVersion(string sourcePath)
        {
            // Pooling is off, so the Close in finally releases the connection instead of returning
            // it to a pool.
            SQLiteConnection cnn = new SQLiteConnection($@"Data Source={sourcePath};Pooling=false;SetDefaults=false;", true);
            try
            {
                cnn.Open();
                using (var sqlHandler = new SqlExecution(1, () => cnn))
                {
                    var repo = new ObservableUserSettingsRepository(new SqlUserSettingsRepository(sqlHandler));
                    // The version is stored as a string setting and parsed by versionManipulation;
                    // a missing key gives 0.0 instead.
                    if (repo.TryGet(UserSettingKeys.DbSchemaVersion, out string value))
                    {
                        return versionManipulation.ToVersion(value);
                    }
                    else
                    {
                        // In this scenario, we cannot determine which version the schema is in... database has been corrupted or no other app is running.
                        return new Version(0, 0);
                    }
                }
            }
            finally
            {
                // Runs even when Open or the settings query throws, so the file is not left open.
                cnn.Close();
            }
        }

        private Window CreateWindow(FormatStringCommand stringText)
        {
            Window newWindow = new Window();
            // The view model is handed its own window.
            newWindow.Content = new RestoreSuccessViewModel(newWindow, stringText);
            newWindow.Height = 300;
            newWindow.Width = 500;
            return newWindow;
        }
    }
}
