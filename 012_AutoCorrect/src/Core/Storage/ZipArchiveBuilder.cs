/*
 * Writes a new zip file one entry at a time with System.IO.Compression; Complete must be the last
 * call.
 */
using System;
using System.IO;
using System.IO.Compression;

namespace AutoCorrect.Core.Storage
{
    public class ZipArchiveBuilder : IZipBuilder
    {
        private ZipArchive archive;
        public ZipArchiveBuilder(string filename)
        {
            // ZipFile.Open in Create mode makes a new file and fails if one already exists at that
            // path.
            archive = ZipFile.Open(filename, ZipArchiveMode.Create);
        }

        public IZipBuilder AddStream(Stream source, string targetName)
        {
            // Disposing the entry stream finishes that entry; source is copied from its current
            // position.
            using (Stream readyForCompression = archive.CreateEntry(targetName).Open())
            {
                source.CopyTo(readyForCompression);
            }
            return this;
        }

        public void Complete()
        {
            // Disposing the archive writes its central directory; the file is not a readable zip
            // until this runs.
            archive.Dispose();
        }
    }
}
