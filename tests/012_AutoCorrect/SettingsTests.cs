using System;
using System.Collections.Generic;
using GlobalAutoCorrect.Core.UserSettings;
using Xunit;

namespace Tests.AutoCorrect
{
    public class SettingsTests
    {
        [Fact]
        public void SettingsReadBackAsTheirTypeAndObserversHearEachSetUntilDisposed()
        {
            using (var db = new UserDatabaseFixture())
            {
                var settings = db.Settings;
                Assert.True(settings.TryGet(UserSettingKeys.ShowOnStartup, out bool showOnStartup));
                Assert.True(showOnStartup);
                Assert.Equal(50, settings.GetOrDefault(UserSettingKeys.TtsVolume, 0));
                Assert.False(settings.HasValue(UserSettingKeys.StartOnStartup));
                Assert.True(settings.GetOrDefault(UserSettingKeys.StartOnStartup, true));

                var heard = new List<ExcludedApplications>();
                var observation = settings.Observe<ExcludedApplications>(UserSettingKeys.UserApplicationExcludeList, heard.Add);
                settings.Set(UserSettingKeys.UserApplicationExcludeList, new ExcludedApplications { ProcessNames = new List<string> { "notepad" } });
                observation.Dispose();
                settings.Set(UserSettingKeys.UserApplicationExcludeList, new ExcludedApplications());

                Assert.Equal("notepad", Assert.Single(Assert.Single(heard).ProcessNames));
                Assert.True(settings.TryGet(UserSettingKeys.UserApplicationExcludeList, out ExcludedApplications stored));
                Assert.Empty(stored.ProcessNames);

                settings.Set(UserSettingKeys.TtsRate, "fast");
                Assert.Equal(0, settings.GetOrDefault(UserSettingKeys.TtsRate, 0));
            }
        }
    }
}
