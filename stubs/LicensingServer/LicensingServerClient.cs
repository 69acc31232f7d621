// Stand-in for the client of the licence, sign-in and "Sugar" (MUST) server, which cannot be had
// here. Every call is refused as the server refuses it: a WebException for a 403 reply.
using System.Net;

namespace Jalnetro.ReadAndWrite.Licensing.Server
{
    public class LicensingServerClient
    {
        public bool SignIn(string email, string productCode) { throw Refused(); }

        public bool CheckLicence(string email, string productCode) { throw Refused(); }

        public void LaunchEmailAuthentication() { throw Refused(); }

        public void SignOut(string email) { throw Refused(); }

        public string ValidateProductCode(string email, string provider, string productCode, string username) { throw Refused(); }

        public bool Handshake() { throw Refused(); }

        public void EndUserSession(string serialNumber, bool remoteUser) { throw Refused(); }

        public bool IsRemoteAccessCodeValid(string serialNumber, string accessCode) { throw Refused(); }

        /// <summary>Posts activity, spelling or user-details data to the named list.</summary>
        public void Post(string list, string data) { throw Refused(); }

        /// <summary>The licence details the server holds for an email and product code, as JSON.</summary>
        public string GetLicenceDetails(string email, string productCode) { throw Refused(); }

        static WebException Refused()
        {
            return new WebException("The remote server returned an error: (403) Forbidden.", WebExceptionStatus.ProtocolError);
        }
    }
}
