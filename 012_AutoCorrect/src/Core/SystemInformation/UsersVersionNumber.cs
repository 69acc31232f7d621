/*
 * Compares the running build's version with the one last stored in user settings, and can
 * overwrite the stored value with the running one.
 */
using GlobalAutoCorrect.Core.UserSettings;
using System;

namespace AutoCorrect.Core.SystemInformation
{
    public class UsersVersionNumber : IUserVersionNumber
    {
        private readonly IObservableUserSettingsRepository userSettings;
        private readonly IAssemblyInformation assemblyInformation;
        public UsersVersionNumber(IObservableUserSettingsRepository userSettings, IAssemblyInformation assemblyInformation)
        {
            if (userSettings == null) throw new ArgumentNullException(nameof(userSettings));
            this.userSettings = userSettings;
            this.assemblyInformation = assemblyInformation;
        }
        public UsersVersionNumber(IObservableUserSettingsRepository userSettings)
        {
            if (userSettings == null) throw new ArgumentNullException(nameof(userSettings));
            this.userSettings = userSettings;
            this.assemblyInformation = new AssemblyInformation();
        }

        /// <summary>
        /// After this call IsPostUpdate returns false until a newer build runs.
        /// </summary>
        public void UpdateVersionInUsersDatabase()
        {
            userSettings.Set(UserSettingKeys.CurrentVersion, assemblyInformation.VersionNumber());
        }

        public bool IsPostUpdate()
        {
            var currentVersion = assemblyInformation.VersionNumber();
            if (userSettings.TryGet(UserSettingKeys.CurrentVersion, out string olderVersion))
            {
                var userVersion = new Version(olderVersion);
                var updateAvailable = new Version(currentVersion);
                return updateAvailable.CompareTo(userVersion) > 0;
            }

            return false;
        }
    }
}
