using System;
using System.Collections.Generic;
using HelperFunctions;

namespace DictationSetupChecker
{
    public class DictationSetup
    {
        public DictationSetup()
        {
            
        }

        /// <summary>
        /// Gets the language set for Windows Speech Recognition.
        /// </summary>
        /// <returns>String containing language code.</returns>
        public string GetCurrentSpeechRecogLanguage()
        {
            string value = "";
            object defaultValue = null;
            // Returns whatever the helper yields when the value is absent; the null default is
            // passed through.
            value = RegistryHelper.GetKeyValue(@"HKEY_CURRENT_USER\Software\Microsoft\Speech_OneCore\Settings\SpeechRecognizer",
                "RecognizedLanguage", defaultValue);
            return value;

        }

        /// <summary>
        /// Gets the list of installed speech recognisers
        /// </summary>
        /// <returns>List of language strings for installed speech recognisers.</returns>
        
        public List<string> GetAllInstalledSpeechRecognisersLangs()
        {
            // This path has no hive prefix, unlike the other lookups, so the hive is chosen by the
            // helper.
            return RegistryHelper.GetSubKeysValues(@"SOFTWARE\Microsoft\Speech_OneCore\Recognizers\Tokens");
        }

        /// <summary>
        /// Uses DNS and pings whether websockets.platform.bing.com is reachable
        /// </summary>
        /// <returns>True if ping could obtain a response.</returns>
        public bool CanConnectToOnlineSpeechRecognitionService()
        {
            string testAddress = "websockets.platform.bing.com";
            // A failed DNS lookup skips the ping, so the result is true only when the name
            // resolves and the host answers.
            bool ret = WebHelper.DoGetHostEntry(testAddress);
            if (ret)
            {
                // Connect available
                ret = WebHelper.PingHost(testAddress);
            }
            return ret;
        }

        /// <summary>
        /// Checks if online speech recognition privacy settings have been accepted.
        /// </summary>
        /// <returns>True if privacy setting accepted.</returns>
        public bool IsWindowsOnlineSpeechRecognitionPrivacyAccepted()
        {
            string value = "";
            object defaultValue = null;
            bool retval = false;
            value = RegistryHelper.GetKeyValue(@"HKEY_CURRENT_USER\SOFTWARE\Microsoft\Speech_OneCore\Settings\OnlineSpeechPrivacy",
                "HasAccepted", defaultValue);
            // The user-level value takes priority: if it is set to anything, even a value other
            // than "1", the machine level is never read.
            if (!string.IsNullOrEmpty(value))
            {
                if (value == "1")
                {
                    // Accepted at User setting.
                    retval = true;
                }
            }
            else
            {
                // Not set at user level. Check machine level
                value = RegistryHelper.GetKeyValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Speech_OneCore\Settings\OnlineSpeechPrivacy",
                "HasAccepted", defaultValue);
                // Machine level counts only when the user value is missing or empty; only "1"
                // means accepted.
                if (!string.IsNullOrEmpty(value))
                {
                    if (value == "1")
                    {
                        // Accepted at Machine setting.
                        retval = true;
                    }
                }
            }
            return retval;
        }

        /// <summary>
        /// Checks Group Policy settings for Online Speech Recognition.
        /// </summary>
        /// <returns>True if group policy disables it.</returns>
        public bool IsOnlineSpeechRecognitionDisabledViaGroupPolicy()
        {
            object defaultValue = null;
            string value = RegistryHelper.GetKeyValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Microsoft\InputPersonalization",
                "AllowInputPersonalization", defaultValue);
            // Only an explicit "0" counts as disabled; a missing policy or any other value returns
            // false.
            if (!string.IsNullOrEmpty(value))
            {
                if (value == "0")
                {
                    // Setting made to disallows online speech recognition
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Gets Windows display language to determine in what language
        /// system information is shown. 
        /// </summary>
        /// <returns>String containing a language code or codes.</returns>
        public string GetWindowsDisplayLanguage()
        {
            object defaultValue = null;
            // The value is a list of language codes, joined with a trailing space after each, for
            // example "en-GB fr-FR ".
            string[] values = RegistryHelper.GetKeyValueArray(
                @"HKEY_CURRENT_USER\Control Panel\Desktop",
                            "PreferredUILanguages", defaultValue);
            // An absent value gives an empty string rather than null.
            if (values != null)
            {
                string retVal = "";
                foreach (string value in values)
                {
                    retVal += value + " ";
                }
                return retVal;
            }
            else
            {
                return "";
            }
        }


    }
}
