using System;
using System.Collections.Generic;
using System.Linq;
using DictationSetupChecker;
using Microsoft.Win32;
using Xunit;

namespace Tests.DictationSetupChecker
{
    public class DictationSetupTests : IDisposable
    {
        const string Speech = @"SOFTWARE\Microsoft\Speech_OneCore\";
        const string Microphone = @"Software\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\microphone";
        readonly List<Action> cleanup = new List<Action>();

        // Sets a value; afterwards, newest first, the keys it made are removed, or else the value.
        void Set(RegistryKey hive, string path, string name, object value)
        {
            string[] parts = path.Split('\\');
            string made = Enumerable.Range(1, parts.Length).Select(n => string.Join("\\", parts, 0, n))
                .FirstOrDefault(key => hive.OpenSubKey(key) == null);
            using (var key = hive.CreateSubKey(path))
                key.SetValue(name, value);
            cleanup.Insert(0, made != null ? () => hive.DeleteSubKeyTree(made) : (Action)(() => { using (var key = hive.OpenSubKey(path, true)) key.DeleteValue(name); }));
        }

        public void Dispose() => cleanup.ForEach(undo => undo());

        [Fact]
        public void ReadsTheRecognizerAndDisplayLanguages()
        {
            string token = Speech + @"Recognizers\Tokens\TEST-" + Guid.NewGuid().ToString("N");
            Set(Registry.LocalMachine, token, "", "Microsoft Speech Recognizer fr-FR");
            Set(Registry.CurrentUser, Speech + @"Settings\SpeechRecognizer", "RecognizedLanguage", "fr-FR");
            Set(Registry.CurrentUser, @"Control Panel\Desktop", "PreferredUILanguages", new[] { "en-GB", "fr-FR" });
            var setup = new DictationSetup();

            Assert.Contains("Microsoft Speech Recognizer fr-FR", setup.GetAllInstalledSpeechRecognisersLangs());
            Assert.Equal("fr-FR", setup.GetCurrentSpeechRecogLanguage());
            Assert.Equal("en-GB fr-FR ", setup.GetWindowsDisplayLanguage());
        }

        [Fact]
        public void ReadsTheOnlineSpeechPrivacyAndPolicy()
        {
            Set(Registry.CurrentUser, Speech + @"Settings\OnlineSpeechPrivacy", "HasAccepted", 1);
            Set(Registry.LocalMachine, @"SOFTWARE\Policies\Microsoft\InputPersonalization", "AllowInputPersonalization", 0);
            var setup = new DictationSetup();

            Assert.True(setup.IsWindowsOnlineSpeechRecognitionPrivacyAccepted());
            Assert.True(setup.IsOnlineSpeechRecognitionDisabledViaGroupPolicy());
        }

        [Fact]
        public void MicrophonePermissionFailsWithNoCaptureDevice()
        {
            Assert.Equal("No Audio Capture devices are present on this system.", MicrophonePermissions.RequestMicrophonePermission().Result);
        }

        [Fact]
        public void OnlyAllowInTheConsentStoreAllowsTheMicrophone()
        {
            Set(Registry.CurrentUser, Microphone, "Value", "Allow");
            Set(Registry.CurrentUser, Microphone + @"\NonPackaged", "Value", "Deny");

            Assert.True(MicrophonePermissions.IsMicrophoneAccessForAppsAllowed());
            Assert.False(MicrophonePermissions.IsMicrophoneAccessForDesktopAppsAllowed());
        }
    }
}
