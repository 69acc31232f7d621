/*
 * Holds licence details, including type, creation and expiry dates, days left and a perpetual
 * flag, all as unparsed strings with no logic.
 */
namespace AutoCorrect.Core.Activation
{ 
    public class TalsatecReadLicence
    {
        public string LicenceType { get; set; }
        public string SingleLicenceType { get; set; }
        public string DateCreated { get; set; }
        public string LicenceExpiry { get; set; }
        public string DaysLeft { get; set; }
        public string Perpetual { get; set; }
        public string VersionNumber { get; set; }
        public string ProductCode { get; set; }
    }

}
