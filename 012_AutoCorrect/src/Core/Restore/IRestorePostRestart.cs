using System;
using System.Windows;

namespace AutoCorrect.Core.Restore
{
    public interface IRestorePostRestart
    {
        /// <summary>
        /// Copies the saved database over the live one and returns the window that confirms it,
        /// or null when the copy kept failing.
        /// </summary>
        Window TryRestoreDatabase(string sourcePath, string destinationPath);
        Version GetSchemaVersion(string sourcePath);
    }
}
