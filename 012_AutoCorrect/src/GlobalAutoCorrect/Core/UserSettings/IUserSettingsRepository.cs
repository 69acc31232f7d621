/*
 * Writable settings store built on the read-only one: check whether a key can be set, set a typed
 * value, or read a value with a fallback default.
 */
using GlobalAutoCorrect.Core;

namespace GlobalAutoCorrect.Core.UserSettings
{
    public interface IUserSettingsRepository : IReadOnlyUserSettingsRepository
    {
        bool CanSet(UserSettingKeys key);
        void Set<T>(UserSettingKeys key, T value);
        T GetOrDefault<T>(UserSettingKeys key, T defaultValue);
    }
}
