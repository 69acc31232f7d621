/*
 * Read-only settings access: check that a key has a value, or try to read it as a typed value.
 */
using GlobalAutoCorrect.Core;

namespace GlobalAutoCorrect.Core.UserSettings
{
    public interface IReadOnlyUserSettingsRepository
    {
        bool TryGet<T>(UserSettingKeys key, out T value);
        bool HasValue(UserSettingKeys key);
    }
}
