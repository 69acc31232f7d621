/*
 * Probes whether this machine lets the program use a microphone for speech. One method tries to
 * open an audio-only capture session and reports the result as text. The other three read the
 * microphone consent value from the registry at the user, machine and non-packaged desktop-app
 * levels. The methods share no state except the HResult constant and can be called in any order.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.Media.Capture;
using HelperFunctions;

namespace DictationSetupChecker
{
    public static class MicrophonePermissions
    {
        // HResult returned by AudioGraph Create() in Desktop apps
        // We will use the same HResult from UWP
        private static readonly int _noCaptureDevicesHResult = unchecked((int)0xC00DABE0);
        /// <summary>
        /// Returns the string "true" on success and a readable reason otherwise, so a caller must
        /// compare against the literal "true" rather than expect a bool.
        /// </summary>
        public static async Task<string> RequestMicrophonePermission()
        {
            try
            {
                //Request access to the microphone
                var captureInitSettings = new MediaCaptureInitializationSettings();
                // Audio-only streaming means initialization needs no video device, and the speech
                // category sets the capture for voice input.
                captureInitSettings.StreamingCaptureMode = StreamingCaptureMode.Audio;
                captureInitSettings.MediaCategory = MediaCategory.Speech;
                var mediaCapture = new MediaCapture();
                // Awaiting initialization is where denied access or a missing device shows up as
                // an exception, which the catch blocks turn into message strings.
                await mediaCapture.InitializeAsync(captureInitSettings);
                return "true";
            }
            catch (TypeLoadException)
            {
                return "Media player components are unavailable.";
            }
            catch (UnauthorizedAccessException)
            {
                return "Unauthorised access";
            }
            catch (Exception e)
            {
                // Any exception not caught above is matched by HResult, so the missing-device case
                // gets a fixed message while every other failure returns its full text after a
                // leading space.
                if (e.HResult == _noCaptureDevicesHResult)
                {
                    return "No Audio Capture devices are present on this system.";
                }
                else
                {
                    return " " + e.ToString();
                }
            }
        }


        /// <summary>
        /// Checks that the app has permission to access the microphone.
        /// </summary>
        /// <returns>True if so.</returns>
        public static bool IsMicrophoneAccessForAppsAllowed()
        {
            object defaultValue = null;
            // Only an exact, case-sensitive "Allow" counts as permitted; a missing, empty or any
            // other value gives false.
            string value = RegistryHelper.GetKeyValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\microphone",
                "Value", defaultValue);
            if (!string.IsNullOrEmpty(value))
            {
                if (value == "Allow")
                {
                    return true;
                }
            }
            return false;

        }

        /// <summary>
        /// Checks that device has permission to access the microhpone.
        /// </summary>
        /// <returns>True if so.</returns>
        public static bool IsMicrophoneAccessForDeviceAllowed()
        {
            object defaultValue = null;
            // Same test as the per-user check, but read from the machine-wide hive under
            // HKEY_LOCAL_MACHINE.
            string value = RegistryHelper.GetKeyValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\microphone",
                "Value", defaultValue);
            if (!string.IsNullOrEmpty(value))
            {
                if (value == "Allow")
                {
                    return true;
                }
            }
            return false;

        }
        /// <summary>
        /// Checks that Desktop Apps have permission to access the micophone.
        /// </summary>
        /// <returns>True if so.</returns>
        public static bool IsMicrophoneAccessForDesktopAppsAllowed()
        {
            object defaultValue = null;
            // Reads the NonPackaged subkey under the current user, which holds the consent for
            // desktop apps rather than packaged ones.
            string value = RegistryHelper.GetKeyValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\CapabilityAccessManager\ConsentStore\microphone\NonPackaged",
                "Value", defaultValue);
            if (!string.IsNullOrEmpty(value))
            {
                if (value == "Allow")
                {
                    return true;
                }
            }
            return false;

        }

    }
}
