using System.Collections.Generic;
using Microsoft.Win32;

namespace HelperFunctions
{
    public static class RegistryHelper
    {
        /// <summary>
        /// Reads a value from a full key path (hive first) as text; the default where the value is
        /// absent, null where the key is.
        /// </summary>
        public static string GetKeyValue(string keyName, string valueName, object defaultValue)
        {
            return Registry.GetValue(keyName, valueName, defaultValue)?.ToString();
        }

        /// <summary>
        /// Reads a multi-string value from a full key path (hive first).
        /// </summary>
        public static string[] GetKeyValueArray(string keyName, string valueName, object defaultValue)
        {
            return Registry.GetValue(keyName, valueName, defaultValue) as string[];
        }

        /// <summary>
        /// Gets the default value of each subkey of a key under HKEY_LOCAL_MACHINE.
        /// </summary>
        public static List<string> GetSubKeysValues(string subPath)
        {
            var values = new List<string>();
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(subPath))
            {
                if (key == null)
                    return values;
                foreach (string name in key.GetSubKeyNames())
                {
                    using (RegistryKey subKey = key.OpenSubKey(name))
                        values.Add(subKey.GetValue("")?.ToString());
                }
            }
            return values;
        }
    }
}
