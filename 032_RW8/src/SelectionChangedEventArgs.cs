/*
 * Wraps a FolderBrowser.SafePidl for selection-change handlers and exposes its pointer and path
 * through read-only properties that read from the stored instance on each access.
 */
using System;

namespace RW8
{
    public class SelectionChangedEventArgs
    {
        private FolderBrowser.SafePidl pidl;

        public System.IntPtr Pidl
        {
            get { return pidl.Pidl; }
        }

        public string Path
        {
            get 
            {
                return pidl.Path;
            }
        }

        /// <summary>
        /// Creates a new selection change event args instance
        /// </summary>
        internal SelectionChangedEventArgs(FolderBrowser.SafePidl pidl)
        {
            this.pidl = pidl;
        }
    }
}
