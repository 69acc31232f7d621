using System;
using System.Collections.Generic;
using System.Linq;
using Castle.Core.Internal;
using Microsoft.Win32;
using AutoCorrect.Core.Logging;


namespace AutoCorrect.Core.Activation
{
    [AttributeUsage(AttributeTargets.Field)]
    public class RegistryValueAttribute : Attribute
    {
        public RegistryValueAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
    }

    public class RegistryValues : IRegistryValues
    {
        /// <summary>
        /// All values are read from and written to HKEY_LOCAL_MACHINE by default, so writing needs
        /// rights to that hive.
        /// </summary>
        public static string RegistrySubKey = @"SOFTWARE\Jalnetro\AutoCorrect";

        private readonly string registrySubKey;

        private readonly Dictionary<RegistryValue, string> registryValueToKeyMap;

        /// <summary>
        ///     Initialises a new instance of the <see cref="RegistryValues" /> class using AutoCorrect sub key.
        /// </summary>
        public RegistryValues() : this(RegistrySubKey)
        {
        }

        /// <summary>
        ///     Initialises a new instance of the <see cref="RegistryValues" /> class given a subkey.
        /// </summary>
        /// <param name="registrySubKey">Registry sub key where values are stored.</param>
        public RegistryValues(string registrySubKey)
        {
            if (registrySubKey == null)
            {
                throw new ArgumentNullException("registrySubKey");
            }

            this.registrySubKey = registrySubKey;

            this.registryValueToKeyMap = new Dictionary<RegistryValue, string>();

            var enumType = typeof(RegistryValue);

            foreach (RegistryValue value in Enum.GetValues(enumType))
            {
                var attributes = AttributesUtil.GetAttributes<RegistryValueAttribute>(enumType.GetMember(value.ToString()).First());
                // A RegistryValue attribute name overrides the enum name as the registry value
                // name; without it the enum member name is used.
                var mappedName = attributes.Select(a => a.Name).DefaultIfEmpty(value.ToString()).First();

                this.registryValueToKeyMap.Add(value, mappedName);
            }
        }

        /// <summary>
        ///     Returns the value associated with the specified name from the registry.
        /// </summary>
        /// <param name="key">Registry key enum to be read</param>
        /// <returns>The value associated with name. The default is null if name does not exist.</returns>
        public string GetValue(RegistryValue key)
        {
            return this.GetValue(key, Microsoft.Win32.Registry.LocalMachine);
        }

        /// <summary>
        ///     Returns the value associated with the specified name from the registry.
        /// </summary>
        /// <param name="key">Registry key enum to be read</param>
        /// <param name="baseRegistryKey">Base key i.e. local machine or current user</param>
        /// <returns>The value associated with name. The default is null if name does not exist.</returns>
        public string GetValue(RegistryValue key, RegistryKey baseRegistryKey)
        {
            var mappedKey = MapKey(key);

            using (RegistryKey regKey = baseRegistryKey.OpenSubKey(this.registrySubKey, false))
            {
                if (regKey == null)
                {
                    return null;
                }

                // Null when the value is absent, so callers can tell absent from empty.
                return regKey.GetValue(mappedKey, null)?.ToString();
            }
        }

        public bool TryGet<T>(RegistryValue key, out T value)
        {
            return this.TryGet<T>(key, Microsoft.Win32.Registry.LocalMachine, out value);
        }

        public bool TryGet<T>(RegistryValue key, RegistryKey baseRegistryKey, out T value)
        {
            MapKey(key);
            var stringValue = string.Empty;

            var v = this.GetValue(key, baseRegistryKey);
            if (v == null)
            {
                LogProvider.Log(LogLevel.Warning, "Registry - Failed to TryGet value for Key " + key, "Registry", "TryGet", "TryGet");
                value = default(T);
                return false;
            }

            // These flags are stored as "Yes"/"No" and become "True"/"False" here so
            // Convert.ChangeType can produce a bool; other text passes through unchanged.
            if (key == RegistryValue.AllowSharing || key == RegistryValue.AllowUpdate || key == RegistryValue.ShowAcWindowOnStartup || key == RegistryValue.StartAcOnStartup || key == RegistryValue.DisableHotkeys)
            {
                if (BooleanConversion(v.ToString(), out stringValue))
                {
                    v = stringValue;
                }
            }

            // Throws if the stored text cannot convert to T, for example a flag holding something
            // other than yes, no, true or false.
            value = (T)Convert.ChangeType(v, typeof(T));
            return true;
        }

        private bool BooleanConversion(string retrievedValue, out string convertedValue)
        {
            convertedValue = string.Empty;
            if (retrievedValue.ToLowerInvariant().Equals("yes"))
            {
                convertedValue = bool.TrueString;
                return true;
            }
            if (retrievedValue.ToLowerInvariant().Equals("no"))
            {
                convertedValue = bool.FalseString;
                return true;
            }

            return false;
        }

        public static string ConvertFromBool(bool value)
        {
            return value ? "Yes" : "No";
        }

        /// <summary>
        ///     Writes the specified name/value pair to the current registry key.
        /// </summary>
        /// <param name="key">Registry key enum that is to be written</param>
        /// <param name="value">Writes the specified value/0.</param>
        public void SetValue(RegistryValue key, object value)
        {
            SetValue(key, Microsoft.Win32.Registry.LocalMachine, value);
        }

        /// <summary>
        ///     Writes the specified name/value pair to the current registry key.
        /// </summary>
        /// <param name="key">Registry key enum that is to be written</param>
        /// <param name="value">Writes the specified value/0.</param>
        /// <param name="baseRegistryKey">Base key i.e. local machine or current user</param>
        public void SetValue(RegistryValue key, RegistryKey baseRegistryKey, object value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            var mappedKey = MapKey(key);

            // CreateSubKey makes the key if it is missing, so a first write works on a fresh
            // machine.
            using (RegistryKey regKey = baseRegistryKey.CreateSubKey(this.registrySubKey, true))
            if (regKey != null)
            {

                if (key == RegistryValue.AllowSharing || key == RegistryValue.AllowUpdate || key == RegistryValue.ShowAcWindowOnStartup || key == RegistryValue.StartAcOnStartup || key == RegistryValue.DisableHotkeys)
                {
                    // A bool is stored as "Yes"/"No"; callers may also pass that text themselves.
                    regKey.SetValue(mappedKey, value is bool flag ? ConvertFromBool(flag) : value);
                    return;
                }

                regKey.SetValue(mappedKey, value);
            }
        }

        public string MapKey(RegistryValue key)
        {
            return this.registryValueToKeyMap[key];
        }
    }
}
