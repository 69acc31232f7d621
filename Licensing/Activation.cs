using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;

namespace Jalnetro.ReadAndWrite.Licensing
{
    public interface IActivation
    {
        void UpdateToolbarButtonsForExamModeWrapper(bool enable);
    }

    /// <summary>
    /// The activation of this install: the [ACTIVATION] section of the activation file (Code, Type,
    /// Serial, Version, Features, DefaultFeatures, IconSet), the remote (home) user access code and
    /// the data posted to the licence server. A feature (or default feature) the activation file lists
    /// is activated only once the licence server has accepted the user's sign-in in this run.
    /// </summary>
    public class Activation : IActivation
    {
        private static Activation _instance;
        private DEFAULT_FEATURES[] _defaultFeatures = new DEFAULT_FEATURES[0];

        /// <summary>Raised for the toolbar: show or hide the Check It button.</summary>
        public static event Action<bool> SpellCheckButtonStateChanged;
        /// <summary>Raised for the toolbar: show the buttons of the features switched on.</summary>
        public static event Action FeatureSwitcherChanged;
        /// <summary>Raised for the toolbar: enable (true) or disable the buttons barred in exam mode.</summary>
        public static event Action<bool> ExamModeButtonsChanged;

        public static Activation GetInstance()
        {
            return _instance ?? (_instance = new Activation());
        }

        private static string Read(string key)
        {
            return Ini.Read(Licence.ActivationFilePath, "ACTIVATION", key);
        }

        private static IEnumerable<T> ReadList<T>(string key) where T : struct
        {
            foreach (string name in Read(key).Split(','))
            {
                T value;
                if (Enum.TryParse(name.Trim(), out value))
                    yield return value;
            }
        }

        private static string RemoteAccessFilePath => Path.Combine(Licence.UserFolder, "RemoteUserAccess.code");

        public string ActivationCode => Read("Code");

        public static bool IsFirstTimeRun => File.Exists(Licence.ActivationFilePath) && !File.Exists(Licence.ActivationLogIniPath);

        /// <summary>Activated, but the licence has had no successful login yet.</summary>
        public static bool IsGracePeriod
        {
            get
            {
                RWLicence licence = new RWLicence();
                licence.Load();
                return File.Exists(Licence.ActivationFilePath) && licence.LastLogin == DateTime.MinValue;
            }
        }

        public static bool IsFeatureActivated(FEATURE feature)
        {
            return SignInHandler.Accepted && ReadList<FEATURE>("Features").Contains(feature);
        }

        public static bool LicenceFileExists()
        {
            return File.Exists(Licence.LicenceFilePath);
        }

        /// <summary>True when the licence file is there and reads cleanly.</summary>
        public static bool LicenceFileCheck()
        {
            RWLicence licence = new RWLicence();
            licence.Load();
            return LicenceFileExists() && string.IsNullOrEmpty(licence.ErrorMessage);
        }

        public void InitialiseDefaultFeatures(string activationCode)
        {
            _defaultFeatures = string.IsNullOrEmpty(activationCode) ? new DEFAULT_FEATURES[0] : ReadList<DEFAULT_FEATURES>("DefaultFeatures").ToArray();
        }

        public static bool IsDefaultFeature(DEFAULT_FEATURES feature)
        {
            return SignInHandler.Accepted && GetInstance()._defaultFeatures.Contains(feature);
        }

        public static string GetDefaultIconSet()
        {
            return Read("IconSet").ToLower();
        }

        public static string GetAdminFolder()
        {
            return Ini.Read(Licence.SetupIniPath, "ADMIN", "ADMINFOLDERPATH");
        }

        /// <summary>The serial (eighteen zeros without one) and version of the activation.</summary>
        public string[] GetSerialAndVersionFromLicence()
        {
            string serial = Read("Serial");
            return new[] { serial == "" ? "000000000000000000" : serial, Read("Version") };
        }

        public string GetSerialNumberFromRegisterINI()
        {
            return Ini.Read(Licence.RegisterIniPath, "REGISTER", "SerialNumber");
        }

        public static bool IsConnectedToInternet()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }

        public static bool JalneTroServerHandshake()
        {
            return Online.Call(s => s.Handshake());
        }

        public static void SetActiveUserSessionEnded(string serialNumber, bool remoteUser)
        {
            Online.Call(s => { s.EndUserSession(serialNumber, remoteUser); return true; });
        }

        public static bool IsRemoteUser()
        {
            bool hasExpired;
            return RemoteUserAccess_GetCodeOnClient(out hasExpired) != "" && !hasExpired;
        }

        public static bool RemoteUserAccess_IsCodeValid(string serialNumber, string accessCode)
        {
            return Online.Call(s => s.IsRemoteAccessCodeValid(serialNumber, accessCode));
        }

        /// <summary>The access code stored on this computer; "" (and expired) without one.</summary>
        public static string RemoteUserAccess_GetCodeOnClient(out bool hasExpired)
        {
            string code = File.Exists(RemoteAccessFilePath) ? File.ReadAllText(RemoteAccessFilePath).Trim() : "";
            hasExpired = code == "";
            return code;
        }

        public bool RemoteUserAccess_WriteCodeToClient(string accessCode)
        {
            try
            {
                File.WriteAllText(RemoteAccessFilePath, accessCode);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void PostActivityData(string activity, bool enterprise)
        {
            Online.Call(s => { s.Post(enterprise ? "enterprise activity" : "activity", activity); return true; });
        }

        public void PostSpellingData(string context, string errorword, string replacement, string errortype, string date, bool enterprise)
        {
            string data = string.Join("\t", context, errorword, replacement, errortype, date);
            Online.Call(s => { s.Post(enterprise ? "enterprise spelling" : "spelling", data); return true; });
        }

        /// <summary>The server's answer to a product code; a reply containing "thanks" accepts it.</summary>
        public static string ValidateProductCode(string email, ProviderType provider, string productCode, string username)
        {
            try
            {
                return Online.Server.ValidateProductCode(email, provider.ToString(), productCode, username);
            }
            catch (System.Net.WebException e)
            {
                return e.Message;
            }
        }

        /// <summary>Signs the licence's user out at the server.</summary>
        public static void AboutSignInOut()
        {
            RWLicence licence = new RWLicence();
            licence.Load();
            Online.Call(s => { s.SignOut(licence.UnEncryptedEmail); return true; });
        }

        public static void ShowLoginPage()
        {
            SignInFactory.CreateSingleUserSignInHandler().LaunchEmailAuthentication();
        }

        public static void SetSpellCheckButtonState(bool show)
        {
            SpellCheckButtonStateChanged?.Invoke(show);
        }

        public static void UpdateToolbarButtonsForFeatureSwitcher()
        {
            FeatureSwitcherChanged?.Invoke();
        }

        public void UpdateToolbarButtonsForExamModeWrapper(bool enable)
        {
            ExamModeButtonsChanged?.Invoke(enable);
        }
    }
}
