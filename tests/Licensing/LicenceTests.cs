using System;
using System.IO;
using Jalnetro.ReadAndWrite.Licensing;
using Xunit;

namespace Tests.Licensing
{
    public class LicenceTests
    {
        [Fact]
        public void WithoutALicenceFileTheUserIsUnlicensedAndTheServerRefuses()
        {
            Assert.False(Activation.LicenceFileExists());
            Assert.Null(RWLicence.GetCurrentLicence());
            Assert.False(Activation.LicenceFileCheck());
            Assert.False(Activation.IsFeatureActivated(FEATURE.SPEECH));
            Assert.Equal(Licence.LicenceType.None, Licence.GetInstance().Type);
            Assert.False(SignInFactory.CreateSignInHandler(null).SignIn());
            Assert.DoesNotContain("thanks", Activation.ValidateProductCode("a@b.example", ProviderType.None, "ABCD1234", "a").ToLower());
        }

        [Fact]
        public void AnActivationFileActivatesNoFeatureWithoutASignIn()
        {
            string config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName);
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Licence.ActivationFilePath));
                File.WriteAllText(Licence.ActivationFilePath, "[ACTIVATION]\r\nCode=1\r\nFeatures=SPEECH\r\nDefaultFeatures=Feattures_Speech_Play\r\n");
                Activation.GetInstance().InitialiseDefaultFeatures(Activation.GetInstance().ActivationCode);

                Assert.False(Activation.IsFeatureActivated(FEATURE.SPEECH));
                Assert.False(Activation.IsDefaultFeature(DEFAULT_FEATURES.Feattures_Speech_Play));
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
            }
        }

        [Fact]
        public void AMalformedLicenceFileLeavesTheUserUnlicensed()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".licence");
            File.WriteAllText(path, "<RWLicence><Email>a@b.example</Email>");
            RWLicence licence = new RWLicence();

            licence.Load(path);

            Assert.NotEmpty(licence.ErrorMessage);
            Assert.Null(licence.Email);
            Assert.Equal(LicenceType.None, licence.LicenceType);
        }
    }
}
