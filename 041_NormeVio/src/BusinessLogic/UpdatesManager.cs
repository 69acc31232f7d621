using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Xml.Serialization;
using NormeVio.Models;

namespace NormeVio.BusinessLogic
{
    /// <summary>
    /// Finds, downloads and runs the patch for the installed version. The ini file names the update
    /// server and the installed version:
    /// <code>
    /// [Updates]
    /// ServerUrl=http://server/updates/
    /// InstalledVersion=12.0.0
    /// </code>
    /// The server answers GET ServerUrl/InstalledVersion.xml with a <see cref="PatchInfo"/>, or 404
    /// when there is no patch for that version. A patch that runs and exits with code 0 is installed,
    /// and its version is written back to the ini as the installed one.
    /// </summary>
    public class UpdatesManager
    {
        private const string IniSection = "Updates";
        private static readonly HttpClient s_Client = new HttpClient();

        private readonly string _iniPath;
        private Uri _patchInfoUri;
        private string _patchFile;

        public UpdatesManager(string iniPath)
        {
            _iniPath = iniPath;
        }

        public PatchInfo PatchInfoForInstalledVersion { get; private set; }

        public async Task<bool> IsUpdateAvailable()
        {
            string server = ReadIniValue("ServerUrl").TrimEnd('/') + "/";
            _patchInfoUri = new Uri(new Uri(server), Uri.EscapeDataString(ReadIniValue("InstalledVersion")) + ".xml");
            using (HttpResponseMessage response = await s_Client.GetAsync(_patchInfoUri))
            {
                if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    return false;
                }
                response.EnsureSuccessStatusCode();
                using (Stream stream = await response.Content.ReadAsStreamAsync())
                {
                    PatchInfoForInstalledVersion = (PatchInfo)new XmlSerializer(typeof(PatchInfo)).Deserialize(stream);
                }
            }
            return true;
        }

        public async Task DownloadPatch()
        {
            Uri patchUri = new Uri(_patchInfoUri, PatchInfoForInstalledVersion.Url);
            _patchFile = Path.Combine(Path.GetTempPath(), Path.GetFileName(patchUri.LocalPath));
            using (HttpResponseMessage response = await s_Client.GetAsync(patchUri))
            {
                response.EnsureSuccessStatusCode();
                using (FileStream file = File.Create(_patchFile))
                {
                    await response.Content.CopyToAsync(file);
                }
            }
        }

        public bool InstallPatch()
        {
            try
            {
                using (Process patch = Process.Start(new ProcessStartInfo(_patchFile) { UseShellExecute = false }))
                {
                    patch.WaitForExit();
                    if (patch.ExitCode != 0)
                    {
                        return false;
                    }
                }
            }
            catch (Win32Exception)
            {
                return false;
            }
            string[] lines = File.ReadAllLines(_iniPath);
            lines[IndexOfIniKey(lines, "InstalledVersion")] = "InstalledVersion=" + PatchInfoForInstalledVersion.Version;
            File.WriteAllLines(_iniPath, lines);
            return true;
        }

        private string ReadIniValue(string key)
        {
            string[] lines = File.ReadAllLines(_iniPath);
            int index = IndexOfIniKey(lines, key);
            return index < 0 ? null : lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
        }

        // The line of "key=value" in the [Updates] section; keys and section names ignore case.
        private static int IndexOfIniKey(string[] lines, string key)
        {
            bool inSection = false;
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    inSection = string.Equals(line.Substring(1, line.Length - 2).Trim(), IniSection, StringComparison.OrdinalIgnoreCase);
                }
                else if (inSection && line.Contains("=") && string.Equals(line.Substring(0, line.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
