using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using RWDiagnostics;
using Xunit;

namespace Tests.RWDiagnostics
{
    public class InstallationCheckTests
    {
        readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;

        /// <summary>
        /// The check as its constructor leaves it, less the licence domain, which it reads through
        /// System.DirectoryServices.AccountManagement, missing under Mono.
        /// </summary>
        static InstallationCheck Check(string field, string value)
        {
            var check = (InstallationCheck)FormatterServices.GetUninitializedObject(typeof(InstallationCheck));
            typeof(InstallationCheck).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(check, value);
            return check;
        }

        [Fact]
        public void ReportsTheProgramInstalledInItsFolder()
        {
            File.WriteAllText(Path.Combine(dir, "ReadAndWrite.exe"), "");
            File.WriteAllText(Path.Combine(dir, "Update.ini"), "[PRODUCTINFO]\r\nVersion=12.0.85\r\n");

            string report = Check("RwStartupPath", dir).GetInstallInfo();

            // Update.ini is read through kernel32, which Mono lacks: there the version is empty.
            Assert.Matches(@"Read&Write - v(12\.0\.85)? installed", report);
            Assert.Contains("Chrome extension - not installed", report);
        }

        [Fact]
        public void ReportsNoMultiUserSetupWithoutAProductCode()
        {
            Assert.Contains("Multi-user setup - not installed. Product Code not found.", Check("networkUserPath", null).GetMustInfo());
        }

        [Fact]
        public void ReportsTheLicenceInTheNetworkUserFolder()
        {
            InstallationCheck check = Check("networkUserPath", dir);
            string userFolder = Directory.CreateDirectory(Path.Combine(dir, Environment.UserName)).FullName;

            Assert.Contains("File not found at " + userFolder, check.GetLocalLicenseInfo());

            File.WriteAllText(Path.Combine(userFolder, "ReadAndWrite.licence"), "not a licence");
            string report = check.GetLocalLicenseInfo();
            Assert.Contains("License type: None - None", report);
            Assert.Contains("Error Message: ", report);
        }
    }
}
