using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace CommonControls
{
	/// <summary>
	/// Reads the passwords the settings keep encrypted: Base64 of a 16-byte salt, a 16-byte IV
	/// and the AES-256-CBC cipher text (PKCS7) of the UTF-8 password, the key made from the pass
	/// phrase with PBKDF2 (HMAC-SHA1, 1000 iterations).
	/// </summary>
	public static class Encryption
	{
		private const int SaltSize = 16;
		private const int Iterations = 1000;

		/// <summary>
		/// An empty text is a password never set and gives an empty password.
		/// </summary>
		public static string Decrypt(string text, string pass)
		{
			if (string.IsNullOrEmpty(text))
			{
				return string.Empty;
			}

			byte[] data = Convert.FromBase64String(text);
			byte[] salt = new byte[SaltSize];
			byte[] iv = new byte[SaltSize];
			Buffer.BlockCopy(data, 0, salt, 0, SaltSize);
			Buffer.BlockCopy(data, SaltSize, iv, 0, SaltSize);

			using (var keyBytes = new Rfc2898DeriveBytes(pass, salt, Iterations))
			using (Aes aes = Aes.Create())
			using (ICryptoTransform decryptor = aes.CreateDecryptor(keyBytes.GetBytes(32), iv))
			using (var cipher = new MemoryStream(data, 2 * SaltSize, data.Length - 2 * SaltSize))
			using (var plain = new CryptoStream(cipher, decryptor, CryptoStreamMode.Read))
			using (var reader = new StreamReader(plain, Encoding.UTF8))
			{
				return reader.ReadToEnd();
			}
		}
	}
}
