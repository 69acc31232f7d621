/*
 * Maintains a per-user registry copy of the bundled speech voices and reports where protected
 * voice registrations live. PopulateRedirectedRegistry decides whether the per-user tokens need
 * rebuilding. It first tries to bind a SAPI token category to them, then falls back to a
 * key-existence check, and in either case hands off to PopulateRedirectedVoiceRegistry. That
 * method replays voices.dat from the application's Voices folder into HKEY_CURRENT_USER.
 * DeleteRedirectedRegistry removes these subtrees again. ProtectedVoicesRegistryKeyPath is looked
 * up lazily, once per instance.
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RW8
{
    internal class VoicesRegistryRedirect
    {
        /// <summary>
        /// A cached COM token category; once it has been assigned, later calls skip creating it and
        /// binding it to _THRegistry.
        /// </summary>
        private SpeechLib.SpObjectTokenCategory _jalnetroTokenCategory;
        private string _protectedVoicesRegistryKeyPath;
        private string _THRegistry = @"HKEY_CURRENT_USER\SOFTWARE\Jalnetro\Voices";
        private string _THRegistryMachine = @"HKEY_LOCAL_MACHINE\SOFTWARE\Jalnetro\Voices";

        public VoicesRegistryRedirect()
        {
        }

        /// <summary>
        /// Null means the path has not been looked up yet. Because the lookup stores string.Empty
        /// rather than null when no key exists, it runs at most once per instance.
        /// </summary>
        public string ProtectedVoicesRegistryKeyPath
        {
            get
            {
                if (_protectedVoicesRegistryKeyPath == null) InitialiseProtectedVoicesRegistryPath();
                return _protectedVoicesRegistryKeyPath;
            }
        }

        /// <summary>
        /// If creating the token category or binding it to _THRegistry throws, the tokens are
        /// rebuilt and the method returns. Otherwise they are rebuilt only when strx cannot be
        /// opened under HKEY_CURRENT_USER.
        /// </summary>
        internal void PopulateRedirectedRegistry()
        {
            bool blnSAPI = false;
            try
            {
                if (_jalnetroTokenCategory == null)
                {
                    Type catType = Marshal.GetTypeFromCLSID(new Guid("A910187F-0C7A-45AC-92CC-59EDAFB77B53"));
                    _jalnetroTokenCategory = (SpeechLib.SpObjectTokenCategory)Activator.CreateInstance(catType);
                    // Passing false stops SAPI from creating the category key, so SetId throws
                    // when the per-user Voices key is absent, and the catch treats that as the
                    // need to rebuild.
                    _jalnetroTokenCategory.SetId(_THRegistry, false);
                }
            }
            catch
            {
                System.Diagnostics.Trace.WriteLine("Speech Initialise - Failed _jalnetroTokenCategory.SetId(_THRegistry, false)");
                blnSAPI = true;
            }

            if (blnSAPI)
            {
                PopulateRedirectedVoiceRegistry();
                return;
            }

            string strx = _THRegistryMachine.Replace("HKEY_CURRENT_USER\\", "");

            if (Registry.CurrentUser.OpenSubKey(strx) == null)
            {
                PopulateRedirectedVoiceRegistry();
            }
        }

        /// <summary>
        /// Removes four HKEY_CURRENT_USER subtrees, each only when it can be opened, because
        /// DeleteSubKeyTree throws on a missing key. Any exception is logged and leaves the
        /// remaining deletes undone.
        /// </summary>
        internal void DeleteRedirectedRegistry()
        {
            try
            {
                RegistryKey currentUserKey = Registry.CurrentUser;
                string strKey = @"Software\Jalnetro\SOFTWARE\ScanSoft";
                if (Registry.CurrentUser.OpenSubKey(strKey) != null)
                {
                    currentUserKey.DeleteSubKeyTree(strKey);
                }

                strKey = @"Software\Jalnetro\SOFTWARE\Nuance";
                if (Registry.CurrentUser.OpenSubKey(strKey) != null)
                {
                    currentUserKey.DeleteSubKeyTree(strKey);
                }
                strKey = @"Software\Jalnetro\Voices";
                if (Registry.CurrentUser.OpenSubKey(strKey) != null)
                {
                    currentUserKey.DeleteSubKeyTree(strKey);
                }

                strKey = @"SOFTWARE\Classes\CLSID\{493a43d1-7a94-4429-8a4a-c364e7354620}";
                if (Registry.CurrentUser.OpenSubKey(strKey) != null)
                {
                    currentUserKey.DeleteSubKeyTree(strKey);
                }

            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Error in method: " + ex.ToString());
            }
        }

        /// <summary>
        /// HKEY_CURRENT_USER is checked first and HKEY_LOCAL_MACHINE second, so when both keys
        /// exist the machine path wins. When neither exists, the result stays string.Empty.
        /// </summary>
        private void InitialiseProtectedVoicesRegistryPath()
        {
            _protectedVoicesRegistryKeyPath = string.Empty;

            string strx = _THRegistry.Replace(@"HKEY_CURRENT_USER\", "");
            if (Microsoft.Win32.Registry.CurrentUser.OpenSubKey(strx) != null)
            {
                _protectedVoicesRegistryKeyPath = _THRegistry;
            }

            strx = _THRegistryMachine.Replace(@"HKEY_LOCAL_MACHINE\", "");
            if (Microsoft.Win32.Registry.LocalMachine.OpenSubKey(strx) != null)
            {
                _protectedVoicesRegistryKeyPath = _THRegistryMachine;
            }
        }

        /// <summary>
        /// Reads voices.dat, a saved registry listing of section headers and name=value lines, and
        /// rebuilds Software\Jalnetro\Voices\Tokens from it.
        /// </summary>
        private void PopulateRedirectedVoiceRegistry()
        {
            try
            {
                TextReader tr = new StreamReader(Application.StartupPath + @"\Voices\voices.dat");
                string key = @"Software\Jalnetro\Voices\Tokens";
                string strFullPath = Application.StartupPath + @"\Voices";
                //now we have a voice.dat file, with a registry backup of keys and values.
                //replace those in HKCU/Software/Jalnetro/Voices/Tokens
                string strItem = null;
                string strAttrib;
                RegistryKey rkSub1 = null, rkSub2 = null;
                RegistryKey rkCurrent = Registry.CurrentUser;

                // The old Tokens tree is deleted first so that tokens no longer listed in
                // voices.dat do not remain. The existence check avoids DeleteSubKeyTree throwing
                // on a missing key.
                if (Registry.CurrentUser.OpenSubKey(key) != null)
                {
                    rkCurrent.DeleteSubKeyTree(key);
                }

                while ((strItem = tr.ReadLine()) != null)
                {
                    // A line containing Voices\Tokens is a section header. It opens, creating if
                    // needed, the subkey that the following name=value lines are written into.
                    // This match is case-sensitive, while the Attributes match is not.
                    if (strItem.IndexOf("Voices\\Tokens") != -1)
                    {
                        if (strItem.IndexOf("Attributes", StringComparison.CurrentCultureIgnoreCase) != -1)
                        {
                            //these are entries in a token's Attributes folder

                            strItem = strItem.Substring(1, strItem.Length - 13);
                            // The Substring above drops the first character and the last 12, which
                            // is the length of \Attributes]. For example,
                            // [HKEY_CURRENT_USER\...\Voices\Tokens\VoiceA\Attributes] becomes
                            // ...\Tokens\VoiceA, which yields \VoiceA\Attributes.
                            int posx = strItem.LastIndexOf("\\");
                            strAttrib = strItem.Substring(posx, strItem.Length - posx);
                            strAttrib = strAttrib + @"\Attributes";


                        }
                        else
                        {
                            // For a header such as [...\Tokens\VoiceA], the last segment \VoiceA]
                            // is kept and its closing bracket dropped, giving \VoiceA.
                            int posx = strItem.LastIndexOf(@"\");
                            strAttrib = strItem.Substring(posx, strItem.Length - posx);
                            strAttrib = strAttrib.Substring(0, strAttrib.Length - 1);

                        }

                        // strAttrib starts with a backslash, so it joins key directly. Later value
                        // lines go into this subkey until the next header replaces rkSub1.
                        rkSub1 = rkCurrent.CreateSubKey(key + strAttrib);
                    }
                    else if (strItem != "")
                    {
                        // Only the text between the first and second '=' becomes the value. A line
                        // with no '=' makes tempArr[1] throw, and the outer catch then stops
                        // processing the rest of the file.
                        string[] tempArr = strItem.Split(new char[] { '=' });
                        string keyName = tempArr[0];
                        string value = tempArr[1];
                        // VOICELOCATION marks where the application's Voices folder path is
                        // substituted, so stored paths follow the install location.
                        value = value.Replace("VOICELOCATION", strFullPath);

                        // @ is the registry export notation for a key's default value, and
                        // SetValue writes the default value when given an empty name. The check
                        // runs before quotes are stripped because other names appear in quotes.
                        if (keyName == "@")
                        {
                            keyName = "";
                        }

                        keyName = keyName.Replace("\"", "");
                        value = value.Replace("\"", "");
                        // Every value is written as a string. A value line that comes before any
                        // header leaves rkSub1 null, and the rebuild ends through the catch.
                        rkSub1.SetValue(keyName, value);

                    }
                }

                rkSub1.Close();

                //we also need to add the install locations of the bundled voice engines

                rkSub1 = rkCurrent.CreateSubKey(@"SOFTWARE\Jalnetro\SOFTWARE\Scansoft\TTS\SAPI5\Install");
                // These install locations point into the application's Voices folder. The ScanSoft
                // and Nuance trees written here are among those that DeleteRedirectedRegistry
                // removes, since registry paths ignore case.
                rkSub1.SetValue("RealSpeakSolo", Application.StartupPath + @"\Voices\ScanSoft\RealSpeak Solo v4\");

                rkSub2 = rkCurrent.CreateSubKey(@"SOFTWARE\Jalnetro\SOFTWARE\Nuance\Vocalizer Expressive\SAPI5");
                rkSub2.SetValue("Vocalizer Expressive", Application.StartupPath + @"\Voices\Nuance\Expressive v1\");
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Error in method: " + ex.ToString());
            }
        }
    }
}
