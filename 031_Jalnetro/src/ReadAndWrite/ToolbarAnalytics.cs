/*
 * Reports usage events to Google Analytics 4 and sets the application version that the analytics
 * code sends. The application-opened event first loads the current licence and registers its
 * details as licencing properties, then sends the event. The version comes from an Update.ini file
 * beside the executable and falls back to a built-in default.
 */
using System;
using Jalnetro.ReadAndWrite.Licensing;
using Analytics;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;

namespace Jalnetro.ReadAndWrite
{
    class ToolbarAnalytics
    {
        /// <summary>
        /// This Win32 call reads one value from an INI-format file into the buffer, and copies the
        /// supplied default when the section or key is absent.
        /// </summary>
        [DllImport("kernel32", CharSet = CharSet.Ansi)]
        private static extern int GetPrivateProfileString(
        string section,
        string key,
        string def,
        StringBuilder retVal,
        int size,
        string filePath);

        internal static void SendApplicationOpenedEvent()
        {
            try
            {
                // Get licence information
                IRWLicenceInfo licenceInfo = RWLicence.GetCurrentLicence();

                // The licence type and subscription status are mapped to GA4 values and converted
                // to strings for the licencing property.
                string licenceTypeName = Analytics.GoogleAnalytics4.GetGA4LicenceType((int)licenceInfo.LicenceType, licenceInfo.Unlimited).ToString();
                string subScriptionStatus = Analytics.GoogleAnalytics4.GetGA4LicenceSubscription(licenceInfo.Trial, licenceInfo.IsExpired).ToString();
                string licenceStartDate = "Unknown";
                // A creation date equal to the default DateTime (MinValue) counts as unset and
                // leaves "Unknown". CompareTo returns 0 only for equal values.
                if (licenceInfo.SugarLicenseCreationDate.Date.CompareTo(new DateTime()) != 0)
                {
                    licenceStartDate = licenceInfo.SugarLicenseCreationDate.ToShortDateString();
                }

                Analytics.GoogleAnalytics4.SetupLicencingProperty(licenceTypeName, licenceInfo.ProductCode, licenceInfo.GUID, licenceStartDate, "", subScriptionStatus, licenceInfo.Market.ToString(), licenceInfo.Domain, licenceInfo.Email);
                
                Analytics.GoogleAnalytics4.SetUSBVersion(Licensing.Licence.GetInstance().Mobile);
                Analytics.GoogleAnalytics4.SetMarketVersion(ApplicationSettings.Instance.AppBar.Market.ToString());

                Analytics.GoogleAnalytics4.SendGA4Analytics(Analytics.GoogleAnalytics4.analyticEventNames.ApplicationOpened, Analytics.GoogleAnalytics4.analyticCategoryNames.Application, Analytics.GoogleAnalytics4.analyticFeatureNames.NA, null);

            }
            catch (System.Exception exception)
            {
                // Any failure, including a null licence, is only traced, so the event is skipped
                // and the caller continues.
                System.Diagnostics.Trace.WriteLine("Error in method: " + exception.ToString());

            }
        }

        internal static void SendToolbarDockTypeChanged(string docType)
        {

            Dictionary<string, string> dockTypeDict = new Dictionary<string, string>();
            // A null docType throws here, outside any try block, so the exception reaches the
            // caller.
            dockTypeDict.Add("docktype", docType.ToString());
            GoogleAnalytics4.SendGA4Analytics(GoogleAnalytics4.analyticEventNames.ToolbarDockTypeChanged, Analytics.GoogleAnalytics4.analyticCategoryNames.Feature, Analytics.GoogleAnalytics4.analyticFeatureNames.Toolbar, dockTypeDict);
        }

        internal static void SetAppVersion()
        {
            // Both analytics classes receive the same string, so their events report one version.
            string appversion = GetAppVersion() ;
            Analytics.Analytics.AppVersion = appversion;
            Analytics.GoogleAnalytics4.AppVersion = appversion;
        }

        private static string GetAppVersion()
        {
            string appversion = "12.0.0"; // Compile Time App Version           
            try
            {
                StringBuilder temp = new StringBuilder(255);

                // It looks in the directory of the started executable; a missing file yields the
                // default rather than an error.
                string fileLocation = Application.StartupPath + "\\Update.ini";

                GetPrivateProfileString("PRODUCTINFO", "Version", appversion, temp, 255, fileLocation);

                // Values longer than the 255-character buffer are truncated by
                // GetPrivateProfileString.
                appversion = temp.ToString(); // Update.ini file app version                 

            }
            catch (System.Exception exception)
            {
                System.Diagnostics.Trace.WriteLine("Error in method: " + exception.ToString());
            }
            return appversion;
        }
    }
}
