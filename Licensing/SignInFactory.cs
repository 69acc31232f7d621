using System;
using System.Diagnostics;
using System.Net;
using Jalnetro.ReadAndWrite.Licensing.Server;

namespace Jalnetro.ReadAndWrite.Licensing
{
    /// <summary>Calls to the licence server; a refused or failed call is traced and counts as "no".</summary>
    internal static class Online
    {
        internal static readonly LicensingServerClient Server = new LicensingServerClient();

        internal static bool Call(Func<LicensingServerClient, bool> call)
        {
            try
            {
                return call(Server);
            }
            catch (WebException e)
            {
                Trace.WriteLine("Licence server: " + e.Message);
                return false;
            }
        }
    }

    public static class SignInFactory
    {
        /// <param name="toolBar">the toolbar the user signs in from</param>
        public static SignInHandler CreateSignInHandler(object toolBar)
        {
            return new SignInHandler();
        }

        public static SignInHandler CreateSingleUserSignInHandler()
        {
            return new SignInHandler();
        }
    }

    /// <summary>Signs the licence's user in at the licence server.</summary>
    public class SignInHandler
    {
        /// <summary>Whether the server accepted the last sign-in of this run; false until one is accepted.</summary>
        internal static bool Accepted { get; private set; }

        /// <summary>True when the server signs the user in within the licence's limits.</summary>
        public bool SignIn()
        {
            RWLicence licence = new RWLicence();
            licence.Load();
            return Accepted = Online.Call(s => s.SignIn(licence.UnEncryptedEmail, licence.UnEncryptedProductCode));
        }

        /// <summary>Asks the server whether the licence is still valid.</summary>
        public void DoLicenceCheck()
        {
            RWLicence licence = new RWLicence();
            licence.Load();
            Online.Call(s => s.CheckLicence(licence.UnEncryptedEmail, licence.UnEncryptedProductCode));
        }

        public void LaunchEmailAuthentication()
        {
            Online.Call(s => { s.LaunchEmailAuthentication(); return true; });
        }
    }
}
