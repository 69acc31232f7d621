// Stand-in for the Windows Script Host COM interop (Interop.IWshRuntimeLibrary): the shortcut
// members StartUp calls. There is no COM here, so Save writes the shortcut as a desktop entry
// (the launcher file the Linux desktops read) at the shortcut's path instead of a .lnk.
using System.IO;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string TargetPath { get; set; }
        string Description { get; set; }
        string WorkingDirectory { get; set; }
        void Save();
    }

    public class WshShellClass
    {
        public object CreateShortcut(string pathLink)
        {
            return new DesktopEntryShortcut(pathLink);
        }

        private class DesktopEntryShortcut : IWshShortcut
        {
            private readonly string path;

            public DesktopEntryShortcut(string path)
            {
                this.path = path;
            }

            public string TargetPath { get; set; }
            public string Description { get; set; }
            public string WorkingDirectory { get; set; }

            public void Save()
            {
                File.WriteAllLines(path, new[]
                {
                    "[Desktop Entry]",
                    "Type=Application",
                    "Name=" + Description,
                    "Exec=\"" + TargetPath + "\"",
                    "Path=" + WorkingDirectory,
                });
            }
        }
    }
}
