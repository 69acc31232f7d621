/*
 * Turns a password into an AES key and exposes matching encrypt and decrypt transforms, both built
 * once in the constructor.
 */
using System.Security.Cryptography;

namespace AutoCorrect.Core.Storage
{
    public class PasswordBasedAESEncryption : IEncryptionServices
    {
        public PasswordBasedAESEncryption(string password)
        {
            var algorithm = new AesManaged();
            const string Algo_Name_hash = "RC2";
            const string Hash_Method = "SHA1";
            const int Block_Size = 128;

            int block_size_valid = Block_Size;
            var salt = new byte[8];
            var deriveBytes = new PasswordDeriveBytes(password, new byte[32]);
            // CryptDeriveKey derives a 128-bit key from the password with SHA1 as the hash; 128
            // bits is a key size AES accepts.
            var key = deriveBytes.CryptDeriveKey(Algo_Name_hash, Hash_Method, block_size_valid, salt);

            this.Decrypt = algorithm.CreateDecryptor(key, new byte[16]);
            // Both transforms use the same key and IV, so data produced by Encrypt can be read
            // with Decrypt from any instance given the same password.
            this.Encrypt = algorithm.CreateEncryptor(key, new byte[16]);
        }

        

        public ICryptoTransform Decrypt { get; }
        public ICryptoTransform Encrypt { get; }
    }
}
