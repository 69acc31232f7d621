using System;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using CommonControls;
using Xunit;

namespace Tests.CommonControlsLib
{
	public class CommonControlsTests
	{
		// Encrypts as the admin tools store a password: salt, IV, AES cipher text, Base64.
		internal static string Encrypt(string text, string pass)
		{
			byte[] salt = new byte[16], iv = new byte[16];
			using (var rng = RandomNumberGenerator.Create()) { rng.GetBytes(salt); rng.GetBytes(iv); }
			using (var key = new Rfc2898DeriveBytes(pass, salt, 1000))
			using (Aes aes = Aes.Create())
			using (var output = new MemoryStream())
			{
				output.Write(salt, 0, 16);
				output.Write(iv, 0, 16);
				using (var crypto = new CryptoStream(output, aes.CreateEncryptor(key.GetBytes(32), iv), CryptoStreamMode.Write))
				{
					byte[] plain = Encoding.UTF8.GetBytes(text);
					crypto.Write(plain, 0, plain.Length);
				}
				return Convert.ToBase64String(output.ToArray());
			}
		}

		[Fact]
		public void Decrypt_GivesBackThePasswordEncryptedWithTheSamePassPhrase()
		{
			// The settings window decrypts the admin password with an empty pass phrase.
			Assert.Equal("Sécret 12", Encryption.Decrypt(Encrypt("Sécret 12", ""), ""));
			Assert.Equal("pw", Encryption.Decrypt(Encrypt("pw", "phrase"), "phrase"));
			Assert.Equal("", Encryption.Decrypt("", ""));
		}

		[Fact]
		public void CultureChanged_IsRaisedOnlyWhenTheCultureChanges()
		{
			IResources resources = Resources.Instance;
			int raised = 0;
			EventHandler handler = (s, e) => raised++;
			resources.CultureChanged += handler;
			try
			{
				Resources.Instance.Culture = new CultureInfo("fr-FR");
				Resources.Instance.Culture = new CultureInfo("fr-FR");
				Assert.Equal(1, raised);
			}
			finally
			{
				resources.CultureChanged -= handler;
				Resources.Instance.Culture = null;
			}
		}

		[Fact]
		public void LanguageRestriction_KeepsEnglishOnlyFeaturesForEnglish()
		{
			LanguageRestriction restriction = LanguageRestriction.GetInstance();
			Assert.True(restriction.IsFeatureLanguageRestricted("Homophones", "fr"));
			Assert.False(restriction.IsFeatureLanguageRestricted("Homophones", "en-GB"));
			Assert.False(restriction.IsFeatureLanguageRestricted("Prediction", "es"));
			Assert.True(restriction.IsSettingLanguageRestricted("wordbanks", "ar"));
			Assert.True(restriction.IsServiceBridgeLanguage("es-ES"));
			Assert.False(restriction.IsServiceBridgeLanguage("ar"));
		}
	}
}
