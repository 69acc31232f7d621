using System;
using System.IO;

namespace Jalnetro.ReadAndWrite.Licensing
{
    /// <summary>Reads one value of an ini file, as GetPrivateProfileString does: "" when the file, section or key is missing.</summary>
    internal static class Ini
    {
        internal static string Read(string path, string section, string key)
        {
            if (!File.Exists(path))
                return "";
            bool inSection = false;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.StartsWith("["))
                    inSection = string.Equals(line.Trim('[', ']'), section, StringComparison.OrdinalIgnoreCase);
                else if (inSection && line.IndexOf('=') > 0 && string.Equals(line.Substring(0, line.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return line.Substring(line.IndexOf('=') + 1).Trim();
            }
            return "";
        }
    }
}
