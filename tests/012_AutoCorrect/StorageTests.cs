using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using AutoCorrect.Core.Storage;
using Xunit;

namespace Tests.AutoCorrect
{
    public class StorageTests
    {
        private static Stream Text(string text) => new MemoryStream(Encoding.UTF8.GetBytes(text));

        private static string Read(Stream stream)
        {
            using (var reader = new StreamReader(stream)) return reader.ReadToEnd();
        }

        [Fact]
        public void ArchiveBuiltFromStreamsIsReadAndExtractedBack()
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ac-zip-" + Guid.NewGuid().ToString("N"))).FullName;
            try
            {
                var zipFile = Path.Combine(folder, "backup.zip");
                new ZipArchiveBuilder(zipFile).AddStream(Text("first"), "a.txt").AddStream(Text("second"), "b.txt").Complete();

                using (IReadZip zip = new ExtractOnlyArchive(zipFile))
                {
                    Assert.Equal(new[] { "a.txt", "b.txt" }, zip.All.OrderBy(n => n));
                    Assert.Equal("second", Read(zip.OpenForRead("b.txt")));
                    zip.ExtractFileFromZip("a.txt", folder);
                }

                Assert.Equal("first", File.ReadAllText(Path.Combine(folder, "a.txt")));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void EncryptedArchiveHoldsCipherTextAndReadsBackPlain()
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ac-zip-" + Guid.NewGuid().ToString("N"))).FullName;
            try
            {
                var zipFile = Path.Combine(folder, "backup.zip");
                new CryptoZipArchiveBuilder(new Aes128(), new ZipArchiveBuilder(zipFile)).AddStream(Text("private words"), "list.txt").Complete();

                using (var plain = new ExtractOnlyArchive(zipFile))
                {
                    Assert.NotEqual("private words", Encoding.UTF8.GetString(ReadAll(plain.OpenForRead("list.txt"))));
                }

                using (IReadZip zip = new CryptoZip(new ExtractOnlyArchive(zipFile), new Aes128()))
                {
                    Assert.Equal("private words", Read(zip.OpenForRead("list.txt")));
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        private static byte[] ReadAll(Stream stream)
        {
            using (var copy = new MemoryStream())
            {
                stream.CopyTo(copy);
                return copy.ToArray();
            }
        }

        /// <summary>
        /// AES with a fixed key. PasswordBasedAESEncryption derives its key through
        /// PasswordDeriveBytes.CryptDeriveKey, which Mono does not implement.
        /// </summary>
        private class Aes128 : IEncryptionServices
        {
            private static readonly byte[] Key = Enumerable.Range(1, 16).Select(i => (byte)i).ToArray();
            private readonly Aes aes = Aes.Create();

            public ICryptoTransform Encrypt => aes.CreateEncryptor(Key, new byte[16]);
            public ICryptoTransform Decrypt => aes.CreateDecryptor(Key, new byte[16]);
        }
    }
}
