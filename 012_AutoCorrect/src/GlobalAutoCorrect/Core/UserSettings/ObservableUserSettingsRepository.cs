using System;
using System.Collections.Generic;

namespace GlobalAutoCorrect.Core.UserSettings
{
    /// <summary>
    /// Passes reads and writes to the repository it wraps, and after each Set calls the observers
    /// of that key with the value read back as their type.
    /// </summary>
    public class ObservableUserSettingsRepository : IObservableUserSettingsRepository
    {
        private readonly IUserSettingsRepository repository;
        private readonly Dictionary<UserSettingKeys, List<Action>> observers = new Dictionary<UserSettingKeys, List<Action>>();

        public ObservableUserSettingsRepository(IUserSettingsRepository repository)
        {
            this.repository = repository ?? throw new ArgumentNullException(nameof(repository));
        }

        public bool TryGet<T>(UserSettingKeys key, out T value)
        {
            return repository.TryGet(key, out value);
        }

        public bool HasValue(UserSettingKeys key)
        {
            return repository.HasValue(key);
        }

        public bool CanSet(UserSettingKeys key)
        {
            return repository.CanSet(key);
        }

        public T GetOrDefault<T>(UserSettingKeys key, T defaultValue)
        {
            return repository.GetOrDefault(key, defaultValue);
        }

        public void Set<T>(UserSettingKeys key, T value)
        {
            repository.Set(key, value);

            Action[] toNotify;
            lock (observers)
            {
                if (!observers.TryGetValue(key, out var keyObservers))
                {
                    return;
                }

                toNotify = keyObservers.ToArray();
            }

            foreach (var notify in toNotify)
            {
                notify();
            }
        }

        public IDisposable Observe<T>(UserSettingKeys key, Action<T> onNewValue)
        {
            Action notify = () =>
            {
                if (repository.TryGet(key, out T newValue))
                {
                    onNewValue(newValue);
                }
            };

            lock (observers)
            {
                if (!observers.TryGetValue(key, out var keyObservers))
                {
                    observers[key] = keyObservers = new List<Action>();
                }

                keyObservers.Add(notify);
            }

            return new Observation(() =>
            {
                lock (observers)
                {
                    observers[key].Remove(notify);
                }
            });
        }

        private class Observation : IDisposable
        {
            private Action stop;

            public Observation(Action stop)
            {
                this.stop = stop;
            }

            public void Dispose()
            {
                stop?.Invoke();
                stop = null;
            }
        }
    }
}
