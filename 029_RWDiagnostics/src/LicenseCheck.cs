using System.Net;
using Jalnetro.ReadAndWrite.Licensing.Server;

namespace RWDiagnostics
{
    /// <summary>Asks the MUST ("Sugar") licensing server what it holds for an email and product code.</summary>
    class LicenseCheck
    {
        /// <summary>The server's JSON reply, or "Error : " and the reason when the request fails.</summary>
        public string MakeSugarRequest(string email, string productCode)
        {
            try
            {
                return new LicensingServerClient().GetLicenceDetails(email, productCode);
            }
            catch (WebException e)
            {
                return "Error : " + e.Message;
            }
        }
    }
}
