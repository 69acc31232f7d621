/*
 * Reports Word as installed when the registry class root has a Word.Application key. The opened
 * key is disposed at once.
 */
using Microsoft.Win32;

namespace AutoCorrect.Core
{
    class SystemSoftwareCheck : ISystemSoftwareCheck
    {
        public bool IsWordInstalled()
        {
            using (var Word = Registry.ClassesRoot.OpenSubKey("Word.Application"))
            {
                if (Word == null)
                    return false;
            }
            return true;
        }
    }
}
