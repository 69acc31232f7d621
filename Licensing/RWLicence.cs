using System;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;

namespace Jalnetro.ReadAndWrite.Licensing
{
    public interface IRWLicenceInfo
    {
        string Domain { get; }
        string Email { get; }
        string GUID { get; }
        bool IsExpired { get; }
        LicenceType LicenceType { get; }
        MarketPlace Market { get; }
        string ProductCode { get; }
        DateTime SugarLicenseCreationDate { get; }
        bool Trial { get; }
        int Unlimited { get; }
    }

    /// <summary>
    /// The user's licence, as the licence server wrote it to ReadAndWrite.licence (an RWLicence XML
    /// document) in the user folder. Without a readable file every field keeps its default, which
    /// is no licence.
    /// </summary>
    public class RWLicence : IRWLicenceInfo
    {
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(RWLicence));

        public string Email { get; set; }
        public string UnEncryptedEmail { get; set; }
        public string Username { get; set; }
        public string Domain { get; set; }
        public string GUID { get; set; }
        public string ProductCode { get; set; }
        public string UnEncryptedProductCode { get; set; }
        public LicenceType LicenceType { get; set; }
        public SingleLicenceType Single_Licence_Type { get; set; }
        public MarketPlace Market { get; set; }
        public Culture CultureIndicator { get; set; }
        public ProviderType ProviderType { get; set; }
        public DateTime ExpiryDate { get; set; }
        public DateTime LastLogin { get; set; }
        public DateTime SugarLicenseCreationDate { get; set; }
        public int Unlimited { get; set; }
        public int AutoUpdates { get; set; }
        public int Perpetual { get; set; }
        public int RW_Medical { get; set; }
        public bool Trial { get; set; }
        public bool Reseller { get; set; }
        public bool TakeHomeUser { get; set; }
        public bool Override { get; set; }
        public string ErrorMessage { get; set; }

        public bool IsExpired => DateTime.Now >= ExpiryDate;

        public string ActivationFilePath => Licence.ActivationFilePath;

        /// <summary>The licence of the user folder, or null when there is none.</summary>
        public static IRWLicenceInfo GetCurrentLicence()
        {
            if (!File.Exists(Licence.LicenceFilePath))
                return null;
            RWLicence licence = new RWLicence();
            licence.Load();
            return licence;
        }

        public void Load()
        {
            Load(Licence.LicenceFilePath);
        }

        /// <summary>Reads the licence file; a file that cannot be read leaves the fields as they were and sets ErrorMessage.</summary>
        public void Load(string path)
        {
            if (!File.Exists(path))
                return;
            try
            {
                RWLicence read;
                using (Stream stream = File.OpenRead(path))
                    read = (RWLicence)Serializer.Deserialize(stream);
                foreach (PropertyInfo property in typeof(RWLicence).GetProperties())
                    if (property.CanWrite)
                        property.SetValue(this, property.GetValue(read));
            }
            catch (Exception e)
            {
                ErrorMessage = e.Message;
            }
        }
    }
}
