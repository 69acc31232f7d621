using System;
using System.ComponentModel;

namespace Jalnetro.ReadAndWrite.Licensing
{
    /// <summary>The products licensed with this install.</summary>
    public class ReadAndWriteLicenses
    {
        private static ReadAndWriteLicenses _instance;

        public static ReadAndWriteLicenses GetInstance()
        {
            return _instance ?? (_instance = new ReadAndWriteLicenses());
        }

        public ComplyProductsConfiguration ComplyProductsConfiguration { get; } = new ComplyProductsConfiguration();
    }

    /// <summary>What a licensed "comply" product allows, from the activation ([ACTIVATION] AllowSpeechSpeakWord).</summary>
    public class ComplyProductsConfiguration
    {
        public bool AllowSpeechSpeakWord => Ini.Read(Licence.ActivationFilePath, "ACTIVATION", "AllowSpeechSpeakWord").Equals("true", StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>Adds a Workplace user to the Workplace correspondence list at the licence server.</summary>
    public class WorkPlaceUserDetailsSender
    {
        public void PostWorkplaceUserDetailsToSugar(string username, string email, string productCode, Locale locale)
        {
            string details = string.Join("\t", username, email, productCode, locale);
            Online.Call(s => { s.Post("workplace users", details); return true; });
        }
    }

    /// <summary>The signed-in account shown in the toolbar's account popup.</summary>
    public interface IAccountDetails : INotifyPropertyChanged
    {
        string EmailAddress { get; }
        bool SignedInIndicator { get; }
        string Provider { get; }
    }
}
