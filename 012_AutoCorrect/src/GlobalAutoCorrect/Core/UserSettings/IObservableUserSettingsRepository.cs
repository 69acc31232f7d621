/*
 * Adds change observation to the settings repository: Observe registers a typed callback for one
 * key and returns an IDisposable.
 */
using System;
using GlobalAutoCorrect.Core;

namespace GlobalAutoCorrect.Core.UserSettings
{
    public interface IObservableUserSettingsRepository : IUserSettingsRepository, IReadOnlyUserSettingsRepository
    {
        IDisposable Observe<T>(UserSettingKeys key, Action<T> onNewValue);
    }
}
