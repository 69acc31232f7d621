using System;
using System.IO;
using System.Linq;

namespace Jalnetro.ReadAndWrite.Licensing
{
    /// <summary>
    /// The installed build and where its licence files are: the program folder with Update.ini and
    /// register.ini, and the user folder (the network user folder of a multi-user setup, else the
    /// user's application data) with the licence, activation and activation log files.
    /// </summary>
    public class Licence
    {
        public enum LicenceType { None, Home, VersionUnlimited, Stick, Family, Retail, GFELITE, MULTIUSEREVALUATION, SINGLEUSEREVALUATION, gold, dys, standard }

        public enum OSVersion { Other, Windows_XP, Windows_Vista, Windows_7 }

        private static Licence _instance;
        private string _localeFolder;

        public static Licence GetInstance()
        {
            return _instance ?? (_instance = new Licence());
        }

        private Licence()
        {
            try
            {
                _localeFolder = Path.GetFileName(Directory.GetDirectories(Path.Combine(ApplicationPath, "Locale")).FirstOrDefault());
            }
            catch (Exception)
            { }
        }

        public static string ApplicationPath => AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');

        public static string UpdateIniPath => Path.Combine(ApplicationPath, "Update.ini");

        public static string RegisterIniPath => Path.Combine(ApplicationPath, "register.ini");

        internal static string SetupIniPath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Jalnetro", "ReadAndWrite", "Setup.ini");

        /// <summary>The network user folder of a multi-user setup, else Jalnetro/ReadAndWrite/12 in the user's application data.</summary>
        public static string UserFolder
        {
            get
            {
                string networkUserPath = Ini.Read(SetupIniPath, "ADMIN", "USERFOLDERPATH");
                if (networkUserPath != "")
                    return Path.Combine(networkUserPath, Environment.UserName);
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Jalnetro", "ReadAndWrite", "12");
            }
        }

        internal static string LicenceFilePath => Path.Combine(UserFolder, "ReadAndWrite.licence");

        public static string ActivationFilePath => Path.Combine(UserFolder, "ReadAndWrite.activation");

        public static string ActivationLogIniPath => Path.Combine(UserFolder, "ActivationLog.ini");

        public static bool IsBECTABuild => BuildFlag("BECTABuild");

        public static bool IsRW10ManifestBuild => BuildFlag("RW10Manifest");

        public bool IsVirtualBuild => BuildFlag("VirtualBuild");

        public bool IsMSI_Build => BuildFlag("MSIBuild");

        public bool OxfordEditor => BuildFlag("OxfordEditor");

        /// <summary>A multi-user (enterprise) setup has its Setup.ini in the common application data.</summary>
        public bool Enterprise => File.Exists(SetupIniPath);

        /// <summary>Running from a removable (USB) drive.</summary>
        public bool Mobile
        {
            get
            {
                try
                {
                    return new DriveInfo(Path.GetPathRoot(ApplicationPath)).DriveType == DriveType.Removable;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>The licence type of the activation; None without one.</summary>
        public LicenceType Type
        {
            get
            {
                LicenceType type;
                return Enum.TryParse(Ini.Read(ActivationFilePath, "ACTIVATION", "Type"), true, out type) ? type : LicenceType.None;
            }
        }

        public Locale LocaleFromLocaleFolder
        {
            get
            {
                switch ((_localeFolder ?? "").ToUpper())
                {
                    case "US": return Locale.US;
                    case "AU": return Locale.Australia;
                    case "ES": return Locale.ESClassic;
                    case "FR": return Locale.FrenchClassic;
                    case "PAK": return Locale.PAK;
                    default: return Locale.UnitedKingdom;
                }
            }
        }

        /// <summary>Sets the locale folder in use, e.g. "UK" or "US", where several are installed.</summary>
        public void SetLocaleField(string locale)
        {
            _localeFolder = locale;
        }

        public OSVersion GetOSVersion()
        {
            Version v = Environment.OSVersion.Version;
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return OSVersion.Other;
            if (v.Major == 5)
                return OSVersion.Windows_XP;
            if (v.Major == 6 && v.Minor == 0)
                return OSVersion.Windows_Vista;
            if (v.Major == 6 && v.Minor == 1)
                return OSVersion.Windows_7;
            return OSVersion.Other;
        }

        private static bool BuildFlag(string key)
        {
            string value = Ini.Read(UpdateIniPath, "PRODUCTINFO", key);
            return value == "1" || value.Equals("true", StringComparison.OrdinalIgnoreCase);
        }
    }
}
