using System;
using System.Collections.Generic;
using System.IO;

namespace AutoCorrect.Core.Storage
{
    public interface IReadZip : IDisposable
    {
        Stream OpenForRead(string locationInZip);
        void ExtractFileFromZip(string locationInZip, string outputLocation);
        /// <summary>
        /// The names of all entries.
        /// </summary>
        IEnumerable<string> All { get; }
    }
}
