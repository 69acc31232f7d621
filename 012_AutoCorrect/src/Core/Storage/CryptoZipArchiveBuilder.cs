/*
 * Encrypts each stream on its way into another IZipBuilder, so the archive stores ciphertext that
 * CryptoZip can read back with the same keys; Complete is forwarded unchanged.
 */
using AutoCorrect.Core.StorageInMemory;
using System;
using System.IO;
using System.Security.Cryptography;

namespace AutoCorrect.Core.Storage
{
    public class CryptoZipArchiveBuilder : IZipBuilder
    {
        private readonly IEncryptionServices encryptionServices;
        private readonly IZipBuilder zipBuilder;
        public CryptoZipArchiveBuilder(IEncryptionServices encryptionServices, IZipBuilder zipBuilder)
        {
            if (encryptionServices == null) throw new ArgumentNullException(nameof(encryptionServices));
            if (zipBuilder == null) throw new ArgumentNullException(nameof(zipBuilder));
            this.encryptionServices = encryptionServices;
            this.zipBuilder = zipBuilder;
        }

        public void Complete()
        {
            zipBuilder.Complete();
        }

        public IZipBuilder AddStream(Stream source, string targetName)
        {
            // In Read mode the CryptoStream encrypts as the inner builder pulls data from it, so
            // the plaintext is never held whole; it is disposed once the entry has been copied.
            using (var encryptedStream = new CryptoStream(source , encryptionServices.Encrypt , CryptoStreamMode.Read))
            {
                zipBuilder.AddStream(encryptedStream, targetName);
            }

            // Returning this lets calls chain and keeps later entries going through the encrypting
            // wrapper.
            return this;
        }
    }
}
