using System;
using Microsoft.Win32;

namespace RWDiagnostics
{
    static class RegistryWOW6432
    {
        /// <summary>Reads a string value from the 64-bit registry view, which a 32-bit process is otherwise redirected from.</summary>
        public static string GetRegKey64(UIntPtr inHive, string inKeyName, string inPropertyName)
        {
            using (RegistryKey hive = RegistryKey.OpenBaseKey((RegistryHive)unchecked((int)inHive.ToUInt32()), RegistryView.Registry64))
            using (RegistryKey key = hive.OpenSubKey(inKeyName))
                return key?.GetValue(inPropertyName) as string;
        }
    }
}
