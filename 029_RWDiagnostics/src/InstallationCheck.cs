/*
 * Gathers a plain-text diagnostic report about the local install, the licence file and the
 * multi-user setup. Each of the three public methods builds its own string with StringBuilder.
 * GetInstallInfo probes fixed file, folder and INI locations. GetLocalLicenseInfo reads the
 * licence file through RWLicence. GetMustInfo reads the product code from the registry, then the
 * Setup.ini paths, and queries the licensing server through LicenseCheck. Almost every step
 * swallows its own exceptions, so a failed check shows as a missing or blank line rather than an
 * error.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Text;
using System.Web.Script.Serialization;
using Microsoft.Win32;
using System.Windows;
using System.DirectoryServices.AccountManagement;
using Jalnetro.ReadAndWrite.Licensing;

namespace RWDiagnostics
{
    /// <summary>
    /// Holds two pieces of per-instance state: the domain resolved once at construction and the
    /// network user folder read from Setup.ini. A new instance starts with no network folder.
    /// </summary>
    class InstallationCheck
    {
        /// <summary>
        /// Set only by GetMustPaths from the USERFOLDERPATH entry in Setup.ini. While it is null or
        /// empty, the licence and exam-settings lookups fall back to the per-user roaming
        /// application data folder, so they use the network folder only if GetMustInfo ran first on
        /// this instance.
        /// </summary>
        private string networkUserPath;
        /// <summary>
        /// Win32 INI reader: it copies the value of key in section into retVal, up to size
        /// characters, or copies def when the key or file is missing, and returns the number of
        /// characters copied.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// Fixed install folder. Both the executable existence check and the Update.ini version
        /// read are built from it, so an install in any other folder reports as not installed.
        /// </summary>
        string RwStartupPath = @"C:\Program Files (x86)\Jalnetro\Read And Write 12";
        /// <summary>
        /// Domain resolved once at construction and compared against the server's domain list in
        /// MakeSugarCall.
        /// </summary>
        string _localDomain = string.Empty;

        public InstallationCheck()
        {
            // Resolving here means every MakeSugarCall on this instance compares against the same
            // value, even if the directory lookups would answer differently later.
            _localDomain = GetDomainForLicense();
        }

        #region Public methods

        ///<summary>Get details of what is installed on this PC</summary>
        public string GetInstallInfo()
        {
            return WhatIsInstalled();
        }

        /// <summary>
        /// Reports the licence file content and then its folder. The network location
        /// networkUserPath\&lt;user name&gt;\ takes priority whenever networkUserPath is set, even
        /// if no file exists there. The licensing server is probed only when neither path applies
        /// and the local file is missing.
        /// </summary>
        public string GetLocalLicenseInfo()
        {
            StringBuilder output = new StringBuilder();

            //check if user or administrator version
            var filepath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Jalnetro\ReadAndWrite\12\ReadAndWrite.licence");
            if (!string.IsNullOrEmpty(networkUserPath))
            {
                // Path.Combine joins, for example, X:\Users, the current user name and the file
                // name into X:\Users\<user>\ReadAndWrite.licence.
                var networkFilePath = Path.Combine(networkUserPath, Environment.UserName, "ReadAndWrite.licence");
                if (File.Exists(networkFilePath))
                {
                    output.AppendLine(GetLicenseInfo(networkFilePath));
                    // Replace strips the file name, so this line shows only the containing folder
                    // with its trailing backslash.
                    output.AppendLine(networkFilePath.Replace("ReadAndWrite.licence", ""));
                }
                else
                {
                    output.AppendLine("File not found at " + networkFilePath.Replace("ReadAndWrite.licence", ""));
                }
            }
            else if (File.Exists(filepath))
            {
                if (File.Exists(filepath))
                {
                    output.AppendLine(GetLicenseInfo(filepath));
                    output.AppendLine(filepath.Replace("ReadAndWrite.licence", ""));
                }
                else
                {
                    output.AppendLine("File not found at " + filepath.Replace("ReadAndWrite.licence", ""));
                }
            }
            else
            {
                //technically this shouldn't happen.  Installer should always put the license file in place
                output.AppendLine("File not found at " + filepath.Replace("ReadAndWrite.licence", ""));
                // Probe request with a fixed address and the text "null" as product code. Only the
                // shape of the reply is examined, to tell whether the server answered at all.
                var result = MakeSugarCall("randomusername@randomdomain.com", "null");
                // The 422 text is checked before the "problem" prefix. MakeSugarCall turns any
                // "error :" reply into a line starting "Problem contacting licensing server", so a
                // 422 error inside that line still counts as a connection, while any other error
                // line is shown as it is.
                if (result.Contains(@"The remote server returned an error: (422) Unprocessable Entity."))
                {
                    output.AppendLine(@"Made connection to Read&Write Licensing Server");
                }
                else if (result.ToLower().StartsWith("problem"))
                {
                    output.AppendLine(result);
                }
                else
                {
                    //this is a list
                    output.AppendLine(@"Made connection to Read&Write Licensing Server");
                }
            }

            return output.ToString();
        }

        /// <summary>
        /// Reports the multi-user setup. When a product code is found, it adds the Setup.ini paths
        /// with their access checks and the server's licence details. Calling this also sets
        /// networkUserPath, which changes where GetLocalLicenseInfo and the exam-settings check
        /// look afterwards.
        /// </summary>
        public string GetMustInfo()
        {
            StringBuilder output = new StringBuilder();
            //check if MUST version installed
            var productCode = GetProductCode();
            if (!string.IsNullOrEmpty(productCode))
            {
                //must is installed so get details
                output.AppendLine(@"Multi-user setup - " + productCode);
                output.AppendLine(GetMustDetails(productCode));
            }
            else //not found so display not installed
            {
                output.AppendLine(@"Multi-user setup - not installed. Product Code not found.");
            }

            return output.ToString();
        }

        #endregion

        #region What is installed

        /// <summary>
        /// Builds the install summary one line per check. All calls sit in a single try, so an
        /// exception stops the report at that point and returns the lines gathered so far.
        /// </summary>
        string WhatIsInstalled()
        {
            StringBuilder output = new StringBuilder();

            try
            {
                //is the RW program is installed
                if (File.Exists(RwStartupPath + @"\ReadAndWrite.exe"))
                {
                    // The version comes from Update.ini in the same folder; when that key is
                    // missing, the line reads "v installed" with an empty version.
                    output.AppendLine(@"Read&Write - v" + GetReadAndWriteInstallInfo() + " installed");
                }
                else
                {
                    output.AppendLine(@"Read&Write - not installed");
                }

                //is chrome extension installed
                output.AppendLine(IsChromeExtensionInstalled());
                //is edge extension installed
                output.AppendLine(IsEdgeExtensionInstalled());
                //is pdf extension installed
                output.AppendLine(IsPDFExtensionInstalled());
                //is desktop eqnedit installed
                if (File.Exists(@"C:\Program Files (x86)\Jalnetro\EquatIO\EquatIO.exe"))
                {
                    // Only the installed case adds a line here; a missing executable leaves no
                    // line at all, unlike the other checks.
                    output.AppendLine(@"EquatIO Desktop - installed");
                }

                //is rw4gc installed
                output.AppendLine(IsRW4GCExtensionInstalled());
                // When a file is found, the exam-settings text already ends in a newline, so
                // AppendLine adds a blank line after it. When none is found, it adds just a blank
                // line.
                output.AppendLine(GetExamSettingsFileInfo());
            }
            catch (Exception)
            { }

            return output.ToString();
        }

        /// <summary>
        /// Reports up to two exam settings files. The first is the machine-wide one under common
        /// application data. The second is the per-user one, looked up in the network user folder
        /// when networkUserPath is set and in the roaming profile folder otherwise. Each lookup has
        /// its own try, so a failure in one does not hide the other, and missing files add no line.
        /// </summary>
        private string GetExamSettingsFileInfo()
        {
            StringBuilder output = new StringBuilder();

            try
            {
                string filepath = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"Jalnetro\ReadAndWrite"), "ExamSettings.xml");
                if (File.Exists(filepath))
                {
                    output.AppendLine(@"Exam Settings File : " + filepath);
                }
            }
            catch (Exception)
            { }

            try
            {
                if (!string.IsNullOrEmpty(networkUserPath))
                {
                    string filepath = Path.Combine(networkUserPath, Environment.UserName, "ExamSettings.xml");
                    if (File.Exists(filepath))
                    {
                        output.AppendLine(@"Exam Settings File : " + filepath);
                    }
                }
                else
                {
                    string filepath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Jalnetro\ReadAndWrite\12", "ExamSettings.xml");
                    if (File.Exists(filepath))
                    {
                        output.AppendLine(@"Exam Settings File : " + filepath);
                    }
                }
            }
            catch (Exception)
            { }

            return output.ToString();
        }

        /// <summary>
        /// Reads the Version value of the PRODUCTINFO section of Update.ini. It returns an empty
        /// string when the file or key is missing, because the default passed is empty.
        /// </summary>
        string GetReadAndWriteInstallInfo()
        {
            string info = string.Empty;

            try
            {
                // Capacity 255 matches the size argument, which caps how many characters the
                // native call copies; longer values come back truncated.
                StringBuilder rt = new StringBuilder(255);
                GetPrivateProfileString("PRODUCTINFO", "Version", "", rt, 255, RwStartupPath + @"\Update.ini");
                info = rt.ToString();
            }
            catch (Exception)
            { }

            return info;
        }

        #region What license have they got

        /// <summary>Reads the details held in a licence file</summary>
        string GetLicenseInfo(string licencefilepath)
        {
            // Formats the licence fields one per line and trims the final newline. Each field read
            // sits in its own try, so a property that throws drops only its own line. A failure in
            // Load or in the email lines ends the block with what was built so far, possibly an
            // empty string.
            StringBuilder output = new StringBuilder();
            try
            {
                //We load from file because we want all the information in it
                RWLicence licence = new RWLicence();
                //load non Encrypted information
                licence.Load(licencefilepath);

                // Prefers the unencrypted email stored in the file and falls back to the Email
                // property when that is empty.
                string email = licence.UnEncryptedEmail;
                if (string.IsNullOrEmpty(email))
                {
                    email = licence.Email;
                }

                output.AppendLine(@"Email Address: " + email);

                try
                {
                    output.AppendLine(@"License type: " + licence.LicenceType.ToString() + " - " + licence.Single_Licence_Type.ToString());
                }
                catch (Exception)
                { }

                string pc = licence.UnEncryptedProductCode;
                if (string.IsNullOrEmpty(pc))
                {
                    pc = licence.UnEncryptedProductCode;
                }
                output.AppendLine(@"Product Code: " + pc);

                try
                {
                    output.AppendLine(@"Market: " + licence.Market.ToString());
                }
                catch (Exception)
                { }

                try
                {
                    // Any non-zero Unlimited value reads as True: 0 gives False, while 1 or 2 give
                    // True.
                    string answer = (licence.Unlimited == 0 ? "False" : "True");
                    output.AppendLine(@"Unlimited: " + answer);
                }
                catch (Exception)
                { }

                try
                {
                    string autoUpdates = "On";
                    // Only the value 1 turns the report to Off; every other value, including 0,
                    // shows On.
                    if (licence.AutoUpdates == 1)
                        autoUpdates = "Off";
                    output.AppendLine(@"Auto Updates: " + autoUpdates);
                }
                catch (Exception)
                { }

                try
                {
                    var date = licence.ExpiryDate;
                    // Year 1 is the year of DateTime.MinValue, the default for an unset date, so
                    // the line is left blank instead of printing that date.
                    if (date.Year == 1)
                    {
                        output.AppendLine(@"Expiry Date: ");
                    }
                    else
                    {
                        output.AppendLine(@"Expiry Date: " + date.ToShortDateString());
                    }
                }
                catch (Exception)
                { }

                try
                {
                    output.AppendLine(@"Override: " + licence.Override.ToString());
                }
                catch (Exception)
                { }

                try
                {
                    // The error line appears only when the licence holds a non-empty message.
                    if (!string.IsNullOrEmpty(licence.ErrorMessage))
                    {
                        output.AppendLine(@"Error Message: " + licence.ErrorMessage.ToString());
                    }
                }
                catch (Exception)
                { }
            }
            catch (Exception)
            { }

            return output.ToString().Trim();
        }

        #endregion

        #region MUST functions

        /// <summary>gets paths and checks access</summary>
        string GetMustDetails(string ProductCode)
        {
            StringBuilder output = new StringBuilder();

            try
            {
                //check setup.ini exists
                if (File.Exists(Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + @"\Jalnetro\ReadAndWrite\Setup.ini"))
                {
                    // GetMustPaths also sets networkUserPath, so this branch must run before the
                    // licence or exam-settings lookups if they are to use the network folder.
                    output.AppendLine(GetMustPaths());
                }

                // GetDomainForLicense is called again here rather than reusing _localDomain, so
                // the email suffix and the compared domain come from separate lookups.
                string domain = GetDomainForLicense();
                //call sugar and find out all info for this machine
                string email = GetUserId();
                if (!email.Contains("@"))
                {
                    email = string.Format("{0}@{1}", email, domain);
                }

                output.AppendLine(MakeSugarCall(email, ProductCode));
            }
            catch (Exception)
            { }

            return output.ToString();
        }

        public static string GetDomainForLicense()
        {
            string domain = "Domain not found";
            try
            {
                try
                {
                    // A null EmailAddress throws on Split and falls through to the next source. An
                    // address without '@' splits into one part and is skipped.
                    var split = UserPrincipal.Current.EmailAddress.Split('@');
                    if (split.Length > 1)
                    {
                        return split[1].ToString();
                    }
                }
                catch (Exception)
                { }

                try
                {
                    var split = UserPrincipal.Current.UserPrincipalName.Split('@');
                    if (split.Length > 1)
                    {
                        return split[1].ToString();
                    }
                }
                catch (Exception)
                { }

                try
                {
                    // Here the domain comes before the separator, unlike in the '@' forms above.
                    var split = WindowsIdentity.GetCurrent().Name.Split('\\');
                    if (split.Length > 1)
                    {
                        return split[0].ToString();
                    }
                }
                catch (Exception)
                { }

                try
                {
                    return Environment.UserDomainName;
                }
                catch (Exception)
                { }
            }
            catch (Exception)
            { }

            return domain;
        }

        /// <summary>Attempts to find a suitable email address or AD UPN for MUST</summary>
        string GetUserId()
        {
            // Returns the first non-empty id from a chain of sources: directory email, user
            // principal name, full Windows account name, BIOS UUID, then a board or Windows
            // product id. Each step runs only while the id is still null or empty, and each logs
            // its own exception to Trace, so a failing source just passes to the next.
            string email = null;

            //look for active directory email address
            try
            {
                email = UserPrincipal.Current.EmailAddress;
            }
            catch (Exception e)
            {
                Trace.WriteLine(@"Error in method: AD email - " + e.Message);
            }

            //look for user principal name address
            try
            {
                if (string.IsNullOrEmpty(email))
                    email = UserPrincipal.Current.UserPrincipalName;
            }
            catch (Exception e)
            {
                Trace.WriteLine(@"Error in method: UPN - " + e.Message);
            }

            //look for the thing that comes after backslash as the username part of a login session - maybe email address?
            try
            {
                if (string.IsNullOrEmpty(email))
                    email = WindowsIdentity.GetCurrent().Name;
            }
            catch (Exception e)
            {
                Trace.WriteLine(@"Error in method: " + e.Message);
            }

            //look for the UUID from the computer system BIOS ( some machines have no UUID but SerialNumber from baseboard is unlikely to be everywhere either and they actual have UUID0 - that is a zero )
            try
            {
                if (string.IsNullOrEmpty(email))
                    email = GetUUID();
            }
            catch (Exception e)
            {
                Trace.WriteLine(@"Error in method: " + e.Message);
            }

            //look for the ProductID string from the windows installation - this should be the most common across PCs
            try
            {
                if (string.IsNullOrEmpty(email))
                    email = GetMachineID();
            }
            catch (Exception e)
            {
                Trace.WriteLine(@"Error in method: " + e.Message);
            }

            return email;
        }

        /// <summary>gets a unique identifier for a machine</summary>
        public string GetUUID()
        {
            // Queries WMI Win32_ComputerSystemProduct and returns the UUID of the last entry whose
            // UUID is not made only of zeros and dashes. It returns null when no entry qualifies.
            string uuid = null;
            string sn;

            var searcher = new ManagementObjectSearcher(@"root\CIMV2", "SELECT * FROM Win32_ComputerSystemProduct");
            var collection = searcher.Get();
            foreach (var o in collection)
            {
                var managementObject = (ManagementObject)o;
                try
                {
                    // A missing UUID property makes ToString throw on null; the empty catch lets
                    // later entries still be checked.
                    sn = managementObject.GetPropertyValue("UUID").ToString();
                    // Stripping dashes and zeros leaves nothing for
                    // 00000000-0000-0000-0000-000000000000, so that UUID is skipped, while
                    // 00000000-0000-0000-0000-00000000000A is kept.
                    if (!string.IsNullOrEmpty(sn.Replace("-", "").Replace("0", "").Trim())) // some machines have uuid all zeros ( n/a in BIOS )
                        uuid = sn;
                }
                catch { }
            }

            return uuid;
        }

        /// <summary>
        /// Returns a machine id from the base board serial, shortened to 16 characters when it is
        /// 17 long. When the serial reads "none" in any letter case, it returns the Windows
        /// ProductId from the registry instead, with dashes removed and cut to 17 characters. With
        /// several boards, the last board's value is returned unless a "none" serial returns early.
        /// Exceptions are logged to Trace, and the serial text read so far, or an empty string, is
        /// returned.
        /// </summary>
        public static string GetMachineID()
        {
            string productId = string.Empty;
            string ret = string.Empty;
            try
            {
                var manObjSearcher = new ManagementObjectSearcher("SELECT SerialNumber FROM Win32_BaseBoard");
                foreach (var managementBaseObject in manObjSearcher.Get())
                {
                    var obj = (ManagementObject)managementBaseObject;
                    foreach (PropertyData data in obj.Properties)
                    {
                        ret = data.Value.ToString();
                        if (ret.ToLower() == "none")
                        {
                            using (var productNode = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows NT\CurrentVersion\"))
                            {
                                if (productNode != null)
                                {
                                    // Optimistically grab the product-identifier. The actual .NET value is stored as an object.
                                    productId = productNode.GetValue("ProductId") as string;

                                    // Try to get value from the 64bit registry view on 64bit machines
                                    if (string.IsNullOrEmpty(productId))
                                    {
                                        // Falls back to the 64-bit registry view through
                                        // RegistryWOW6432 when the default view gives no ProductId
                                        // string.
                                        productId = RegistryWOW6432.GetRegKey64(new UIntPtr(0x80000002u) /* HKEY_LOCAL_MACHINE */, @"Software\Microsoft\Windows NT\CurrentVersion\",
                                                                                "ProductId");
                                    }
                                }
                            }

                            if (!string.IsNullOrEmpty(productId))
                            {
                                productId = productId.Replace("-", string.Empty).Trim();
                            }

                            // Example: ABCDE-FGHIJ-KLMNO-PQRST loses its dashes to become 20
                            // characters and returns ABCDEFGHIJKLMNOPQ. A null id, or one shorter
                            // than 17 characters, makes Substring throw; the catch logs it and the
                            // method returns the serial text held in ret.
                            return productId.Substring(0, 17);
                        }
                        else if (ret.Length == 17)
                        {
                            // A 17-character serial loses its first character, so
                            // X1234567890123456 becomes 1234567890123456.
                            ret = ret.Substring(1, ret.Length - 1); // part off the the beginning of this id
                        }
                        // Only the first property of each board is read.
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(@"Error in method: " + e.ToString());
            }

            return ret;
        }

        ///<summary>makes the call to MUST licensing server</summary>
        string MakeSugarCall(string email, string ProductCode)
        {
            // Sends the id and product code through LicenseCheck.MakeSugarRequest and turns the
            // JSON reply into report lines. Those lines cover market, single licence type,
            // auto-update opt-out, licence type, any error message, and whether _localDomain
            // appears in the reply's domains list. An empty reply gives an empty string. Any
            // exception outside the per-field tries is shown in a message box, and the lines built
            // so far are returned.
            string s1 = "\n*************************\n" +
                       "Domain: This device's domain (" + _localDomain + ") does not match the domain \n" +
                       "within the Read&Write online licencing information. \n" +
                       "\n" +
                       " The email containing your Product Code also displays the domain that’s been linked to\n" +
                       " your Read&Write Product Code.  Check that the computer is connected to this domain.\n" +
                       "\n" +
                       "Alternatively use the \"Save to File\" option and send this file to our support team.\n" +
                       "*************************";

            StringBuilder responseString = new StringBuilder();

            LicenseCheck licensing = new LicenseCheck();

            string json;
            //call sugar
            try
            {
                json = licensing.MakeSugarRequest(email, ProductCode);

                if (!string.IsNullOrEmpty(json))
                {
                    // Case-insensitive prefix test, so "Error : 500" and "error : 500" both take
                    // this branch and produce a single line.
                    if (json.ToLower().StartsWith("error :"))
                    {
                        responseString.AppendLine("Problem contacting licensing server. Error is: " + json);
                    }
                    else
                    {
                        var serializer = new JavaScriptSerializer();
                        // JavaScriptSerializer.DeserializeObject yields a Dictionary<string,
                        // object> for a JSON object. A missing key therefore throws
                        // KeyNotFoundException, which each try below turns into a fallback or
                        // skipped line.
                        dynamic obj = serializer.DeserializeObject(json);


                        try
                        {
                            responseString.AppendLine(@"Market type: " + obj["market"].ToString());
                        }
                        catch (Exception)
                        {
                            responseString.AppendLine(@"Market type:  ");
                        }
                        try
                        {
                            responseString.AppendLine(@"Single License type: " + obj["single_licence_type"].ToString());
                        }
                        catch (Exception)
                        {
                            responseString.AppendLine(@"Single License type: n/a ");
                        }
                        try
                        {
                            responseString.AppendLine(@"Auto Updates opt out: " + obj["auto_updates_opt_out"].ToString());
                        }
                        catch (Exception)
                        {
                            responseString.AppendLine("AutoUpdates: ");
                        }
                        try
                        {
                            responseString.AppendLine(@"License type: " + obj["licence_type"].ToString());
                        }
                        catch (Exception)
                        {
                            responseString.AppendLine("Single License type: ");
                        }
                        try
                        {
                            // No fallback line here: a reply without ErrorMessage adds nothing.
                            string s2 = obj["ErrorMessage"].ToString();
                            responseString.AppendLine(@"Error Message: " + s2);
                        }
                        catch (Exception)
                        {
                        }
                        try
                        {
                            //this is where we need to check whether this machine's domain is registerd in the response
                            List<object> domains = new List<object>();
                            dynamic dyn = obj["domains"];
                            // A JSON array arrives as object[], which passes this test. A null or
                            // non-list value leaves the list empty, which can never match and so
                            // prints the mismatch notice.
                            if (dyn is IEnumerable)
                            {
                                domains = Enumerable.ToList(dyn);
                            }
                            if (CheckForMatchingDomain(_localDomain, domains))
                            {
                                responseString.AppendLine("\nDomain: This device's domain matches the domain within the Read&Write licence");
                            }
                            else
                            {
                                // The mismatch notice s1 is used both when no listed domain
                                // matches and when the domain check throws.
                                responseString.AppendLine(s1);
                            }
                        }
                        catch (Exception e)
                        {
                            responseString.AppendLine(s1);
                            Trace.WriteLine(e.ToString());
                        }

                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(@"Error in method: " + e.ToString());
            }

            return responseString.ToString();
        }

        /// <summary>Checks if any of the returned domains match the machine's domain</summary>
        bool CheckForMatchingDomain(string localDomain, List<object> licenceDomains)
        {
            // Compares each listed domain to the local one after lowering both, so Example.ORG
            // matches example.org. An empty list gives false, and a null item throws, which the
            // caller reports as a mismatch.
            bool match = false;
            foreach (var item in licenceDomains)
            {
                if (item.ToString().ToLower() == localDomain.ToLower())
                {
                    match = true;
                    break;
                }
            }
            return match;
        }


        ///<summary>Gets the local computer's domain</summary>
        string GetDomain()
        {
            // Returns Environment.UserDomainName, or an empty string with a Trace line if reading
            // it throws.
            string domain = string.Empty;
            try
            {
                domain = Environment.UserDomainName;
            }
            catch (Exception e)
            {
                Trace.WriteLine(@"Error in method: " + e.Message);
            }
            return domain;
        }

        #endregion

        /// <summary>
        /// Each extension check looks only in the browser's Default profile for a folder named by
        /// the extension id; other profiles are not searched. An exception leaves an empty string,
        /// which shows as a blank line in the report.
        /// </summary>
        string IsEdgeExtensionInstalled()
        {
            StringBuilder output = new StringBuilder();
            try
            {
                // The same extension folder name is checked here and in
                // IsChromeExtensionInstalled, each under its own browser's profile tree.
                if (Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Microsoft\Edge\User Data\Default\Extensions" + @"\ofdopmlmgifpfkijadehmhjccbefaeec"))
                {
                    output.Append(@"Microsoft Edge extension - installed.");
                }
                else
                {
                    output.Append(@"Microsoft Edge extension - not installed");
                }
            }
            catch (Exception)
            { }

            return output.ToString();
        }

        /// <summary>
        /// Looks for a different extension id in the same Default profile extension folder as
        /// IsEdgeExtensionInstalled.
        /// </summary>
        string IsPDFExtensionInstalled()
        {
            StringBuilder output = new StringBuilder();
            try
            {
                if (Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Microsoft\Edge\User Data\Default\Extensions" + @"\feepmdlmhplaojabeoecaobfmibooaid"))
                {
                    output.Append(@"Jalnetro PDF extension - installed.");
                }
                else
                {
                    output.Append(@"Jalnetro PDF extension - not installed");
                }
            }
            catch (Exception)
            { }

            return output.ToString();
        }

        /// <summary>
        /// Same folder test as IsChromeExtensionInstalled under the same profile path, but for
        /// another extension id.
        /// </summary>
        string IsRW4GCExtensionInstalled()
        {
            StringBuilder output = new StringBuilder();
            try
            {
                if (Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Google\Chrome\User Data\Default\Extensions" + @"\inoeonmfapjbbkmdafoankkfajkcphgd"))
                {
                    output.Append(@"Read&Write for Google Chrome extension - installed");
                }
                else
                {
                    output.Append(@"Read&Write for Google Chrome extension - not installed");
                }
            }
            catch (Exception)
            { }

            return output.ToString();
        }

        string IsChromeExtensionInstalled()
        {
            StringBuilder output = new StringBuilder();
            try
            {
                if (Directory.Exists(Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\Google\Chrome\User Data\Default\Extensions" + @"\ofdopmlmgifpfkijadehmhjccbefaeec"))
                {
                    output.Append(@"Chrome extension - installed");
                }
                else
                {
                    output.Append(@"Chrome extension - not installed");
                }
            }
            catch (Exception)
            { }

            return output.ToString();
        }

        /// <summary>
        /// Reads ADMINFOLDERPATH and USERFOLDERPATH from the ADMIN section of Setup.ini. It tests
        /// read access to the admin folder and write access to the user folder, and stores the user
        /// folder for later lookups. The permission lines are added even when a path value is
        /// empty.
        /// </summary>
        string GetMustPaths()
        {
            StringBuilder rt = new StringBuilder();
            // The same 255-character buffer receives both INI values in turn.
            StringBuilder output = new StringBuilder(255);

            try
            {
                GetPrivateProfileString("ADMIN", "ADMINFOLDERPATH", "", output, 255, Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + @"\Jalnetro\ReadAndWrite\Setup.ini");
                if (output.Length > 0)
                {
                    rt.AppendLine(@"Admin folder path: " + output.ToString());
                }
                rt.AppendLine(@"Read Permission: " + AccessToReadFile(output.ToString()));

                GetPrivateProfileString("ADMIN", "USERFOLDERPATH", "", output, 255, @"C:\ProgramData\Jalnetro\ReadAndWrite\Setup.ini");
                if (output.Length > 0)
                {
                    // This is the only place networkUserPath is assigned.
                    networkUserPath = output.ToString();
                    rt.AppendLine(@"User folder path: " + networkUserPath);
                }
                rt.AppendLine(@"Write Permission: " + AccessToWriteToFile(output.ToString()));
            }
            catch (Exception e)
            {
                rt.AppendLine(@"Error: " + e.Message);
            }

            return rt.ToString();
        }

#pragma warning disable IDE1006 // Naming Styles
        /// <summary>Checks if can read from a network share</summary>
        string AccessToReadFile(string path)
        {
            // Opens Prohibit.xml in the given folder. "OK" means the file opened and holds at
            // least one character, an empty file gives an empty string, and any failure gives the
            // exception message.
            var retMessage = string.Empty;
            try
            {
                using (TextReader reader = new StreamReader(path + @"\Prohibit.xml"))
                {
                    // Peek returns -1 at end of stream, so the loop body runs at most once and
                    // only when there is content.
                    while (reader.Peek() > 0)
                    {
                        retMessage = "OK";
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                retMessage = "Error is :" + e.Message;
            }

            return retMessage;
        }

        /// <summary>Checks if can write from a network share</summary>
        string AccessToWriteToFile(string path)
        {
            var retMessage = string.Empty;
            int i = 0;
            // The test file goes in the current user's subfolder of path. If that subfolder is
            // missing or access is denied, File.Create throws and the message replaces OK.
            var file = path + @"\" + Environment.UserName + @"\RWDiagnosticsToolTest.txt";
            try
            {
#pragma warning restore IDE1006 // Naming Styles
                // Dispose releases the handle at once, so the file is not left open.
                File.Create(file).Dispose();
                // Checks for the file up to 11 times, with i running from 0 to 10 and no delay
                // between tries; if it never shows up, the result stays empty.
                while (i <= 10)
                {
                    if (File.Exists(file))
                    {
                        retMessage = "OK";
                        break;
                    }
                    i++;
                }
            }
            catch (Exception e)
            {
                retMessage = "Error is :" + e.Message;
            }

            return retMessage;
        }

        /// <summary>
        /// Returns the product code, if found 
        /// </summary>
        string GetProductCode()
        {
            // Reads ProductCode from the 32-bit view of the machine key, using WOW6432Node on
            // 64-bit Windows, then from the current user key if the machine value is missing. Only
            // a value of exactly 8 characters is returned. Any other length, a missing value or an
            // exception gives null, which GetMustInfo reports as not installed.
            object keyvalue = null;
            string vstring = null;
            string productCode = null;

            try
            {
                if (Environment.Is64BitOperatingSystem == true)
                {
                    keyvalue = Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\WOW6432Node\\Jalnetro\\Read&Write", "ProductCode", null);
                }
                else
                {
                    keyvalue = Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Jalnetro\\Read&Write", "ProductCode", null);
                }

                if (keyvalue == null)
                {
                    keyvalue = Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\Jalnetro\\Read&Write", "ProductCode", null);
                    if (keyvalue != null)
                    {
                        vstring = keyvalue.ToString();
                        productCode = vstring;
                    }
                }
                else
                {
                    vstring = keyvalue.ToString();
                    productCode = vstring;
                }

                if (productCode != null)
                {
                    // Example: 12345678 is kept, while 1234567 or 123456789 becomes null.
                    if (productCode.Length != 8)
                        productCode = null; //invalid product code
                }
            }
            catch { }

            return productCode;
        }

        #endregion
    }
}
