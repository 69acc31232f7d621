using System.IO;

namespace AutoCorrect.Core.Storage
{
    public interface IZipBuilder
    {
        /// <summary>
        /// Writes the stream into the archive as an entry with the given name.
        /// </summary>
        IZipBuilder AddStream(Stream source, string targetName);
        /// <summary>
        /// Finishes and closes the archive.
        /// </summary>
        void Complete();
    }
}
