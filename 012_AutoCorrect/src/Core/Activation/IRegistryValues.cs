using Microsoft.Win32;

namespace AutoCorrect.Core.Activation
{
    public interface IRegistryValues
    {
        string GetValue(RegistryValue key);
        string GetValue(RegistryValue key, RegistryKey baseRegistryKey);
        bool TryGet<T>(RegistryValue key, out T value);
        bool TryGet<T>(RegistryValue key, RegistryKey baseRegistryKey, out T value);
        void SetValue(RegistryValue key, object value);
        void SetValue(RegistryValue key, RegistryKey baseRegistryKey, object value);
    }
}
