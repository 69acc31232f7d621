/*
 * Builds the full paths of the version-three data files (word list, banned-user list and settings)
 * under the current user's roaming application data folder, and checks whether the list file
 * exists. Each location method asks CustomAppDataRoamingLocation which root to use. That method
 * always returns false, so every path is built from GetAppDataRoamingRoot.
 */
using System;
using System.IO;

namespace AutoCorrect.Core.Migration
{
    public class ApplicationDataFilesFiles : IApplicationDataFiles
    {
        /// <summary>
        /// True only when a file sits at the path from VersionThreeListLocation; File.Exists also
        /// returns false for a path that cannot be read or checked.
        /// </summary>
        public bool VersionThreeListFileExist()
        {
            if (File.Exists(this.VersionThreeListLocation()))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Always false here, so each location method takes its first branch and
        /// CustomAppDataRoamingPath is never reached.
        /// </summary>
        public bool CustomAppDataRoamingLocation()
        {
            return false;
        }

        public string CustomAppDataRoamingPath()
        {
            return String.Empty;
        }

        private string GetAppDataRoamingRoot()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        }

        public string VersionThreeListLocation()
        {
            if (!CustomAppDataRoamingLocation())
            {
                // The path ends up as, for example, %APPDATA%\SolnoLio\Global
                // AutoCorrect\GAC.list.
                return Path.Combine(GetAppDataRoamingRoot(), "SolnoLio\\Global AutoCorrect\\GAC.list");
            }
            else
            {
                // Path.Combine with an empty first part returns only the second part, here
                // "GAC.list".
                return Path.Combine(CustomAppDataRoamingPath(), "GAC.list");
            }
        }

        public string VersionThreeBannedListLocation()
        {
            if (!CustomAppDataRoamingLocation())
            {
                return Path.Combine(GetAppDataRoamingRoot(), "SolnoLio\\Global AutoCorrect\\IAC_banned_user_to.ini");
            }
            else
            {
                return Path.Combine(CustomAppDataRoamingPath(), "IAC_banned_user_to.ini");
            }
        }

        public string VersionThreeSettingsLocation()
        {
            if (!CustomAppDataRoamingLocation())
            {
                return Path.Combine(GetAppDataRoamingRoot(), "SolnoLio\\Global AutoCorrect\\GAC.ini");
            }
            else
            {
                return Path.Combine(CustomAppDataRoamingPath(), "GAC.ini");
            }
        }
    }
}
