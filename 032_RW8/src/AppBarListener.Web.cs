/*
 * Handles the app bar's web and screen-shot features. It builds a versioned, localised video-tour
 * address and opens it, and finds the browser executable through registry lookups so it can offer
 * to install an extension. It also cleans screen-shot text before it is spoken, moves desktop
 * windows away from the app bar's edge, and runs fact-finding searches against configured sites.
 * DoFactFind scans the admin headings and then the user sites, handing a matching user site to
 * ExecuteFactFind; both read the highlighting engine held in _hClass and the settings in
 * _settings. Both open a manual text entry form when there is no search text. Several handlers
 * catch any exception and write it to Trace instead of rethrowing, so a failure there only leaves
 * a trace line.
 */
#pragma warning disable 1591
#pragma warning disable 1573

#region Using Directives
#region Using Directives
using System.Text;
using System.IO;
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using Microsoft.Win32; 
using OptionsPanels;
using CommonControls;
using Dictionary_Presentation_Layer;
using FileUtilities = Jalnetro_Technical_Services.General.FileUtilities;
using Font = System.Drawing.Font;
using Graphics = System.Drawing.Graphics;
using Keys = System.Windows.Forms.Keys;
using ListBox = System.Windows.Forms.ListBox;
using Message = System.Windows.Forms.Message;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;
using SpellInterface;
using ScanningApplication;
using Size = System.Drawing.Size;
using Jalnetro.ReadAndWrite.Licensing;
using Jalnetro.ReadAndWrite;
using Jalnetro.ReadAndWrite.Licensing;
using Jalnetro.THControls;
using TalkAndType;
using THControls;
using PredictionInterface;
using PredictionPresentation;
using Mind_Mapping.Property_Controller;
using Mind_Mapping.Property_Interfaces;
#endregion
#endregion

namespace RW8
{
    #region AppBarListener

    public partial class AppBarListener : System.IDisposable,
    IAppBarListener, IScanningListener, IPictureDictionaryListener, IPredictionListener, ISpellingListener, IResourceStyleEditor, IPDFReaderController, ISpeechListener
    {

        #region PlayVideoTourFromWeb

        /// <summary>
        /// Play Video Tour from web
        /// </summary>
        /// <param name="videoName"></param>
        private void PlayVideoTourFromWeb(string videoName)
        {
            // normalise the video name
            videoName = videoName.Replace(".mp4", "");
            // videoURL stays empty unless a case below matches, and the check before Process.Start
            // relies on that to skip launching for an unknown tour name.
            var videoURL = string.Empty;
            // GetLocale returns the name of the first subfolder of the Locale folder, or UK, and
            // it fills the second placeholder of every tour address.
            var locale = GetLocale();

            // get the version number from the licence
            string[] activationKey = Activation.GetInstance().GetSerialAndVersionFromLicence();
            // Element 1 of the licence array becomes the version segment of the address. When
            // element 0 equals the fixed literal tested here, the serial is read from the install
            // register file instead. One of the four listed serial values then forces the version
            // to 11.5, and any other serial leaves element 1 as the licence gave it.
            if (activationKey[0] == "000000000000000000")
            {
                // read the serial number from the install register.ini not the activation key
                var key = new StringBuilder(255);
                // Reads at most 255 characters of the SerialNumber key in the REGISTER section
                // into the buffer, with an empty default when the key or file is absent.
                GetPrivateProfileString("REGISTER", "SerialNumber", "", key, 255, Licence.RegisterIniPath);
                // Trimming removes surrounding spaces so they cannot make the exact string
                // comparison below fail.
                var serial = key.ToString().Trim();
                if (serial == "SERIAL_NUMBER_1" || serial == "SERIAL_NUMBER_2" || serial == "SERIAL_NUMBER_3" || serial == "SERIAL_NUMBER_4")
                { activationKey[1] = "11.5"; }
            }



            // Matching is case-insensitive through ToLower, and the .mp4 text has already been
            // removed, so "Spelling.mp4" and "spelling" both select the spell_checker video. Each
            // case differs only in the video query value; {0} takes the version from the licence
            // and {1} the locale folder name.
            switch (videoName.ToLower())
            {
                case "spelling":
                    videoURL = String.Format("http://videotours.example/ReadAndWrite/V{0}/VideoTours/{1}/default.asp?video=spell_checker", activationKey[1], locale);
                    break;
                case "word prediction":
                    videoURL = String.Format("http://videotours.example/ReadAndWrite/V{0}/VideoTours/{1}/default.asp?video=word_prediction", activationKey[1], locale);
                    break;
                case "dictionary":
                    videoURL = String.Format("http://videotours.example/ReadAndWrite/V{0}/VideoTours/{1}/default.asp?video=dictionary", activationKey[1], locale);
                    break;
                case "picture dictionary":
                    videoURL = String.Format("http://videotours.example/ReadAndWrite/V{0}/VideoTours/{1}/default.asp?video=picture_dictionary", activationKey[1], locale);
                    break;
                case "word wizard":
                    videoURL = String.Format("http://videotours.example/ReadAndWrite/V{0}/VideoTours/{1}/default.asp?video=word_wizard", activationKey[1], locale);
                    break;
                case "daisy reader":
                    videoURL = String.Format("http://videotours.example/ReadAndWrite/V{0}/VideoTours/{1}/default.asp?video=daisy_reader", activationKey[1], locale);
                    break;
                case "fact mapper":
                    videoURL = String.Format("http://videotours.example/ReadAndWrite/V{0}/VideoTours/{1}/default.asp?video=fact_mapper", activationKey[1], locale);
                    break;
                case "verb checker":
                    videoURL = String.Format("http://videotours.example/ReadAndWrite/V{0}/VideoTours/{1}/default.asp?video=verb_checker", activationKey[1], locale);
                    break;
                case "pdfaloud":
                    videoURL = String.Format("http://videotours.example/ReadAndWrite/V{0}/VideoTours/{1}/default.asp?video=pdf_aloud", activationKey[1], locale);
                    break;
                case "pronunciation":
                    videoURL = String.Format("http://videotours.example/ReadAndWrite/V{0}/VideoTours/{1}/default.asp?video=pronunciation_tutor", activationKey[1], locale);
                    break;
                case "speech input":
                    videoURL = String.Format("http://videotours.example/ReadAndWrite/V{0}/VideoTours/{1}/default.asp?video=speech_input", activationKey[1], locale);
                    break;
                // Tour names and video values do not always match: homophones opens sounds_like,
                // speech opens text_to_speech and pronunciation opens pronunciation_tutor.
                case "homophones":
                    videoURL = String.Format("http://videotours.example/ReadAndWrite/V{0}/VideoTours/{1}/default.asp?video=sounds_like", activationKey[1], locale);
                    break;
                case "calculators":
                    videoURL = String.Format("http://videotours.example/ReadAndWrite/V{0}/VideoTours/{1}/default.asp?video=calculator", activationKey[1], locale);
                    break;
                case "speech":
                    videoURL = String.Format("http://videotours.example/ReadAndWrite/V{0}/VideoTours/{1}/default.asp?video=text_to_speech", activationKey[1], locale);
                    break;
                case "speech maker":
                    videoURL = String.Format("http://videotours.example/ReadAndWrite/V{0}/VideoTours/{1}/default.asp?video=speech_maker", activationKey[1], locale);
                    break;
                case "scanning":
                    videoURL = String.Format("http://videotours.example/ReadAndWrite/V{0}/VideoTours/{1}/default.asp?video=scanning", activationKey[1], locale);
                    break;
                case "fact finder":
                    videoURL = String.Format("http://videotours.example/ReadAndWrite/V{0}/VideoTours/{1}/default.asp?video=fact_finder", activationKey[1], locale);
                    break;
                case "fact folder":
                    videoURL = String.Format("http://videotours.example/ReadAndWrite/V{0}/VideoTours/{1}/default.asp?video=fact_folder", activationKey[1], locale);
                    break;
                case "toolbar":
                    videoURL = String.Format("http://videotours.example/ReadAndWrite/V{0}/VideoTours/{1}/default.asp?video=using_the_toolbar", activationKey[1], locale);
                    break;
                case "screenshot reader":
                    videoURL = String.Format("http://videotours.example/ReadAndWrite/V{0}/VideoTours/{1}/default.asp?video=screenshot_reader", activationKey[1], locale);
                    break;
                case "study skills":
                    videoURL = String.Format("http://videotours.example/ReadAndWrite/V{0}/VideoTours/{1}/default.asp?video=study_skills", activationKey[1], locale);
                    break;
                case "screen masking":
                    videoURL = String.Format("http://videotours.example/ReadAndWrite/V{0}/VideoTours/{1}/default.asp?video=screen_masking", activationKey[1], locale);
                    break;
                case "translator":
                    videoURL = String.Format("http://videotours.example/ReadAndWrite/V{0}/VideoTours/{1}/default.asp?video=translator", activationKey[1], locale);
                    break;
                case "word cloud":
                    videoURL = String.Format("http://videotours.example/ReadAndWrite/V{0}/VideoTours/{1}/default.asp?video=word_cloud", activationKey[1], locale);
                    break;
                case "voice note":
                    videoURL = String.Format("http://videotours.example/ReadAndWrite/V{0}/VideoTours/{1}/default.asp?video=voice_note", activationKey[1], locale);
                    break;
                case "vocabulary":
                    videoURL = String.Format("http://videotours.example/ReadAndWrite/V{0}/VideoTours/{1}/default.asp?video=vocabulary", activationKey[1], locale);
                    break;
            }
            // An unrecognised name leaves the address empty and nothing is started. Otherwise
            // Process.Start hands the address to the shell, which opens it in the default handler
            // for web addresses.
            if (!string.IsNullOrEmpty(videoURL))
            {
                System.Diagnostics.Process.Start(videoURL);
            }
        }

        #endregion

        #region Screen Shot

        /// <summary>
        /// Finds the browser's install folder by trying four registry places in turn: LocalMachine,
        /// CurrentUser, then the Wow6432Node view under LocalMachine and under CurrentUser. Each
        /// place reads CurrentVersion and then Install Directory from the Main subkey under that
        /// version. The first place that yields a folder wins, because every later block runs only
        /// while fxPath is still empty. The result is that folder plus the executable name, or a
        /// fixed Program Files path when no place gives a folder.
        /// </summary>
        private string GetFireFoxPath()
        {
            var fxPath = string.Empty;
            object version = null;
            RegistryKey fireFoxKey = Registry.LocalMachine;
            if (fireFoxKey != null)
            {
                fireFoxKey = fireFoxKey.OpenSubKey(@"SOFTWARE\Mozilla\Mozilla Firefox");
                if (fireFoxKey != null)
                {
                    version = fireFoxKey.GetValue("CurrentVersion");
                }
                if (version != null)
                {
                    fireFoxKey = Registry.LocalMachine;
                    // The CurrentVersion value read above is spliced into the subkey path. If it
                    // is V, the key read is the browser key followed by \V\Main.
                    fireFoxKey = fireFoxKey.OpenSubKey(@"SOFTWARE\Mozilla\Mozilla Firefox\" + version + @"\Main");
                    version = fireFoxKey.GetValue("Install Directory");
                    fxPath = version.ToString();
                }
            }

            // Reached only when the machine-wide lookup produced no folder. fxPath and version are
            // cleared before the per-user lookup starts.
            if (fxPath == string.Empty)
            {
                fxPath = string.Empty;
                version = null;
                fireFoxKey = Registry.CurrentUser;
                if (fireFoxKey != null)
                {
                    fireFoxKey = fireFoxKey.OpenSubKey(@"SOFTWARE\Mozilla\Mozilla Firefox");
                    if (fireFoxKey != null)
                    {
                        version = fireFoxKey.GetValue("CurrentVersion");
                        fireFoxKey.Close();
                    }
                    if (version != null)
                    {
                        fireFoxKey = Registry.CurrentUser;
                        fireFoxKey = fireFoxKey.OpenSubKey(@"SOFTWARE\Mozilla\Mozilla Firefox\" + version + @"\Main");
                        version = fireFoxKey.GetValue("Install Directory");
                        fireFoxKey.Close();
                        fxPath = version.ToString();
                    }
                }
            }

            // The Wow6432Node branches repeat the same two reads in the 32-bit registry view that
            // 64-bit Windows keeps for 32-bit programs.
            if (fxPath == string.Empty)
            {
                fireFoxKey = Registry.LocalMachine;
                fireFoxKey = fireFoxKey.OpenSubKey(@"SOFTWARE\Wow6432Node\Mozilla\Mozilla Firefox");
                if (fireFoxKey != null)
                {
                    version = fireFoxKey.GetValue("CurrentVersion");
                }
                if (version != null)
                {
                    fireFoxKey = Registry.LocalMachine;
                    fireFoxKey = fireFoxKey.OpenSubKey(@"SOFTWARE\Wow6432Node\Mozilla\Mozilla Firefox\" + version + @"\Main");
                    version = fireFoxKey.GetValue("Install Directory");
                    fxPath = version.ToString();
                }
            }

            if (fxPath == string.Empty)
            {
                fireFoxKey = Registry.CurrentUser;
                fireFoxKey = fireFoxKey.OpenSubKey(@"SOFTWARE\Wow6432Node\Mozilla\Mozilla Firefox");
                if (fireFoxKey != null)
                {
                    version = fireFoxKey.GetValue("CurrentVersion");
                    fireFoxKey.Close();
                }
                if (version != null)
                {
                    fireFoxKey = Registry.CurrentUser;
                    fireFoxKey = fireFoxKey.OpenSubKey(@"SOFTWARE\Wow6432Node\Mozilla\Mozilla Firefox\" + version + @"\Main");
                    version = fireFoxKey.GetValue("Install Directory");
                    fireFoxKey.Close();
                    fxPath = version.ToString();
                }
            }

            // With no folder found anywhere, a hard-coded default executable path is returned
            // without checking that it exists.
            if (fxPath == string.Empty)
            {
                fxPath = @"c:\program files\mozilla firefox\firefox.exe";
            }
            else
            {
                // A found folder gets the executable file name appended with a backslash
                // separator.
                fxPath += @"\firefox.exe";
            }
            return fxPath;
        }
        /// <summary>
        /// Asks the user, with localised text, whether to add the browser extension; on No it
        /// returns false and does nothing else. On Yes it shows a second notice and finds the
        /// browser executable. It then starts the browser with the .xpi file from the application
        /// folder as its argument, records that file's last write time, and returns true.
        /// </summary>
        private bool AddFirefoxExtension()
        {
            var retVal = false;
            var box = new Jalnetro_Presentation_Services.Common_Dialogs.MessageBoxYesNo
            {
                MessageText = CommonControls.Resources.Instance.GetLocalizedValue("FirefoxInstallMessage"),
                WindowTitle = ApplicationSettings.Instance.ApplicationTitle
            };
            if (box.ShowDialog() == DialogResult.Yes)
            {
                // tell user to do not touch the screen while firefox is awakening

                var resetBox = new Jalnetro_Presentation_Services.Common_Dialogs.MessageBoxDialog
                {
                    MessageText =
                        CommonControls.Resources.Instance.GetLocalizedValue("FirefoxRestartMessage"),
                    WindowTitle = ApplicationSettings.Instance.ApplicationTitle
                };
                // ShowDialog is modal, so the browser is started only after the user has dismissed
                // this notice.
                resetBox.ShowDialog();

                // fire up Firefox with the xpi file

                var p = new Process ();

                // get FireFox Path
                string fxPath = string.Empty;
                object version = null;
                // The lookup below matches GetFireFoxPath step for step: the same four registry
                // places in the same order, with the same fixed fallback path, so both give the
                // same executable path.
                RegistryKey fireFoxKey = Registry.LocalMachine;
                if (fireFoxKey != null)
                {
                    fireFoxKey = fireFoxKey.OpenSubKey(@"SOFTWARE\Mozilla\Mozilla Firefox");
                    if (fireFoxKey != null)
                    {
                        version = fireFoxKey.GetValue("CurrentVersion");
                    }
                    if (version != null)
                    {
                        fireFoxKey = Registry.LocalMachine;
                        fireFoxKey = fireFoxKey.OpenSubKey(@"SOFTWARE\Mozilla\Mozilla Firefox\" + version + @"\Main");
                        version = fireFoxKey.GetValue("Install Directory");
                        fxPath = version.ToString();
                    }
                }

                if (fxPath == string.Empty)
                {
                    fxPath = string.Empty;
                    version = null;
                    fireFoxKey = Registry.CurrentUser;
                    if (fireFoxKey != null)
                    {
                        fireFoxKey = fireFoxKey.OpenSubKey(@"SOFTWARE\Mozilla\Mozilla Firefox");
                        if (fireFoxKey != null)
                        {
                            version = fireFoxKey.GetValue("CurrentVersion");
                            fireFoxKey.Close();
                        }
                        if (version != null)
                        {
                            fireFoxKey = Registry.CurrentUser;
                            fireFoxKey = fireFoxKey.OpenSubKey(@"SOFTWARE\Mozilla\Mozilla Firefox\" + version + @"\Main");
                            version = fireFoxKey.GetValue("Install Directory");
                            fireFoxKey.Close();
                            fxPath = version.ToString();
                        }
                    }
                }

                if (fxPath == string.Empty)
                {
                    fireFoxKey = Registry.LocalMachine;
                    fireFoxKey = fireFoxKey.OpenSubKey(@"SOFTWARE\Wow6432Node\Mozilla\Mozilla Firefox");
                    if (fireFoxKey != null)
                    {
                        version = fireFoxKey.GetValue("CurrentVersion");
                    }
                    if (version != null)
                    {
                        fireFoxKey = Registry.LocalMachine;
                        fireFoxKey = fireFoxKey.OpenSubKey(@"SOFTWARE\Wow6432Node\Mozilla\Mozilla Firefox\" + version + @"\Main");
                        version = fireFoxKey.GetValue("Install Directory");
                        fxPath = version.ToString();
                    }
                }

                if (fxPath == string.Empty)
                {
                    fireFoxKey = Registry.CurrentUser;
                    fireFoxKey = fireFoxKey.OpenSubKey(@"SOFTWARE\Wow6432Node\Mozilla\Mozilla Firefox");
                    if (fireFoxKey != null)
                    {
                        version = fireFoxKey.GetValue("CurrentVersion");
                        fireFoxKey.Close();
                    }
                    if (version != null)
                    {
                        fireFoxKey = Registry.CurrentUser;
                        fireFoxKey = fireFoxKey.OpenSubKey(@"SOFTWARE\Wow6432Node\Mozilla\Mozilla Firefox\" + version + @"\Main");
                        version = fireFoxKey.GetValue("Install Directory");
                        fireFoxKey.Close();
                        fxPath = version.ToString();
                    }
                }

                if (fxPath == string.Empty)
                {
                    fxPath = @"c:\program files\mozilla firefox\firefox.exe";
                }
                else
                {
                    fxPath += @"\firefox.exe";
                }


                // The executable found above becomes the process file name, and the extension file
                // is passed as its only argument.
                p.StartInfo.FileName = fxPath;
                // The path is wrapped in double quotes so an application folder whose name
                // contains spaces still reaches the browser as a single argument.
                p.StartInfo.Arguments = "\"" + Licence.ApplicationPath + @"\FireFoxHighlighter.xpi" + "\"";
                p.Start();

                // save date to ini file so that we don't keep asking on next reload

                var value = File.GetLastWriteTimeUtc(Licence.ApplicationPath + @"\FireFoxHighlighter.xpi").ToString();
                // The stored value is the .xpi file's last write time in UTC, turned into text by
                // the default ToString, and saved as XPIFileDate in the Install section of
                // FFInstall.ini under the user path. true is returned only after the browser has
                // been started and this value written.
                WritePrivateProfileString("Install", "XPIFileDate", value, _settings.CurrentPath.UserPath + @"\FFInstall.ini");
                retVal = true;

            }
            return retVal;
        }

        /// <summary>
        /// Runs when the screen-shot tool closes. It stops any speech whose state reads InProgress,
        /// enables screen reading when the speech settings have it switched on, and sets the
        /// toolbar's screen-shot button back to un-toggled.
        /// </summary>
        private void ScreenShotDriver_ScreenShotClosedEvent()
        {
            try
            {
                // Check if speech is in progress and if it is to stop the speech.
                if (_SpeechHookListener.SpeechManager.CurrentSpeech() == "InProgress")
                {
                    _SpeechHookListener.StopSpeech();
                }

                // Screen reading is enabled only when the setting asks for it; when the setting is
                // off, _screenReading is left as it is.
                if (_settings.Speech.ScreenReadingEnabled)
                {
                    _screenReading.Enabled = true;
                }

                // Unclick the screen shot button
                _toolbar.ChangeButtonToggleState(false, "ScreenshotReader_", true);
            }
            catch (Exception e)
            {
                Trace.WriteLine("Error in method: " + e.ToString());
            }
        }
        /// <summary>
        /// Derives the locale name from the folder layout rather than from system settings: it is
        /// the name of the first entry returned by Directory.GetDirectories under the Locale
        /// folder, with UK as the default.
        /// </summary>
        private string GetLocale()
        {
            var locale = "UK";
            try
            {
                string localePath = Application.StartupPath + @"\Locale";
                string[] directory = Directory.GetDirectories(localePath);
                // Remove strips the Locale folder path plus one separator, leaving only the
                // subfolder name. With a startup folder of C:\App, localePath is C:\App\Locale, 13
                // characters long, so 14 characters are cut from C:\App\Locale\US to give US.
                locale = directory[0].Remove(0, localePath.Length + Path.DirectorySeparatorChar.ToString().Length);
            }
            catch (Exception ex)
            {
                // A missing Locale folder makes GetDirectories throw, and an empty one makes
                // directory[0] throw; both cases end here and fall back to UK.
                Trace.WriteLine("Error in method: " + ex.ToString());
                locale = "UK";
            }
            return locale;
        }
        #endregion

        /// <summary>
        /// Clears the _screenshotOptionsOpen flag while the screen-shot options form is closing.
        /// </summary>
        void frmScreenshotOptions_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                _screenshotOptionsOpen = false;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Error in method: " + ex.ToString());
            }
        }
        /// <summary>
        /// Switches the screen-shot button on only when it is currently off and true is passed, and
        /// switches it off whenever false is passed. Passing true while the button is already on
        /// changes nothing.
        /// </summary>
        public void SetScreenShotButtonToggleState(bool blnToggle)
        {
            try
            {
                if (_toolbar.GetButtonToggleState("ScreenshotReader_") == false && blnToggle != false)
                {
                    _toolbar.ChangeButtonToggleState(true, "ScreenshotReader_", true);
                }
                else if (blnToggle == false)
                {
                    _toolbar.ChangeButtonToggleState(false, "ScreenshotReader_", true);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Error in method: " + ex.ToString());
            }
        }
        /// <summary>
        /// Cleans each recognised word from the screen shot, character by character, then passes
        /// the whole list to the speech hook listener to be spoken.
        /// </summary>
        private void ScreenShotDriver_TextObtainedEvent(System.Collections.ArrayList RecognisedWords)
        {
            try
            {
                // The field and the parameter refer to the same ArrayList, so the cleaning below
                // changes the caller's list in place. Setting RecognisedWords to null at the end
                // clears only the local parameter, not the list.
                ScreenShotCurrentWords = RecognisedWords;
                bool found;
                string newword;
                int i;

                for (i = 0; i < ScreenShotCurrentWords.Count; i++)
                {
                    found = false;
                    newword = "";

                    // Letters and digits are kept and mark the entry as having content, and the
                    // character with code 8232 becomes a space and a newline. Any other white
                    // space becomes one space and punctuation is kept. Everything else, such as
                    // currency or maths symbols, is dropped, so "$5," becomes "5,".
                    foreach (var t in ScreenShotCurrentWords[i].ToString().ToCharArray())
                    {
                        if (char.IsLetterOrDigit(t))
                        {
                            found = true;
                            newword += t.ToString();
                        }
                        else if (t == 8232)
                        {
                            newword += " \n";
                        }
                        else if (char.IsWhiteSpace(t))
                        {
                            newword += " ";
                        }
                        else if (char.IsPunctuation(t))
                        {
                            newword += t.ToString();
                        }
                    }

                    // An entry with no letter or digit, such as "--" or an empty string, is
                    // replaced by the -No Bookmark Please- marker instead of being removed, so the
                    // list keeps its count and order.
                    if (found == false)
                    {
                        ScreenShotCurrentWords[i] = "-No Bookmark Please-";
                    }
                    else
                    {
                        ScreenShotCurrentWords[i] = newword;
                    }
                }
                // Speech starts only after every entry has been cleaned.
                _SpeechHookListener.SpeakScreenShot(ScreenShotCurrentWords);
                RecognisedWords = null;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Error in method : " + ex.ToString());
            }
        }

        #region Property and Predictions Methods


        /// <summary>
        /// Each callback here forwards to the PropertyController singleton. The object state
        /// parameter is ignored; its shape matches System.Threading.WaitCallback.
        /// </summary>
        private void AddClipboardWaitCallback(object state)
        {
            PropertyController.Instance.AcquirePropertyFromClipboard(null);
        }

        /// <summary>
        /// Unlike the other callbacks, this one takes the highlights text itself and passes it
        /// straight on.
        /// </summary>
        private void AddHighlightsWaitCallback(string highlights)
        {
            PropertyController.Instance.AcquirePropertyFromHighlights(highlights);
        }

        private void AddPropertyWaitCallback(object state)
        {
            PropertyController.Instance.AcquireProperty();
        }

        private void WebHoverWaitCallback(object state)
        {
            PropertyController.Instance.WebHover();
        }

        #endregion
        #region appbar

        /// <summary>
        /// Moves visible, non-maximised top-level windows that sit close to the app bar's edge.
        /// Each window keeps its size and is given a new position 100 or 150 pixels in from that
        /// edge.
        /// </summary>
        private void ShowWindowsBehindAppBar()
        {
            try
            {
                var rectParent = new RECT();
                var onScreen = new RECT();
                // Only the Left, Top and Right edges are handled; for any other edge no window is
                // moved.
                if (_appbar.Edge == AppBarEdge.Left || _appbar.Edge == AppBarEdge.Top || _appbar.Edge == AppBarEdge.Right)
                {
                    var hDesk = GetDesktopWindow();
                    GetWindowRect(hDesk, ref onScreen);

                    // Get the first window.
                    var hwndChild = GetWindow(hDesk, GW_CHILD);
                    var windowCount = 0;
                    while (hwndChild != System.IntPtr.Zero)
                    {
                        // ignore the app bar and maximised windows

                        if (hwndChild != _appbar.Handle && IsZoomed(hwndChild) == 0 && IsWindow(hwndChild) != 0 && IsWindowVisible(hwndChild) != 0)
                        {
                            // For a Left app bar, a window whose top is above y 100 is moved down
                            // to y 100, keeping its x, width and height. An 800 by 600 window at
                            // (300, 20) goes to (300, 100).
                            if (_appbar.Edge == AppBarEdge.Left)
                            {
                                GetWindowRect(hwndChild, ref rectParent);
                                if (rectParent.Top < 100)
                                {
                                    MoveWindow(hwndChild, rectParent.Left, 100,
                                        (rectParent.Right - rectParent.Left),
                                        (rectParent.Bottom - rectParent.Top), true);
                                    windowCount++;

                                }
                            }
                            else if (_appbar.Edge == AppBarEdge.Top)
                            {
                                GetWindowRect(hwndChild, ref rectParent);
                                // For a Top app bar, a window whose left edge is under x 100 is
                                // moved to x 150, keeping its y and size. A window at (40, 200)
                                // goes to (150, 200).
                                if (rectParent.Left < 100)
                                {
                                    MoveWindow(hwndChild, 150, rectParent.Top,
                                        (rectParent.Right - rectParent.Left),
                                        (rectParent.Bottom - rectParent.Top), true);
                                    windowCount++;
                                }
                            }
                            else
                            {
                                GetWindowRect(hwndChild, ref rectParent);
                                // For a Right app bar, a window reaching within 100 pixels of the
                                // screen's right edge is placed so its right side ends 150 pixels
                                // from that edge. On a screen whose right is 1920, a 700-wide
                                // window ending at 1900 moves to x 1920 - (700 + 150) = 1070.
                                if (rectParent.Right > onScreen.Right - 100)
                                {
                                    MoveWindow(hwndChild, (onScreen.Right - ((rectParent.Right - rectParent.Left) + 150)), rectParent.Top,
                                        (rectParent.Right - rectParent.Left),
                                        (rectParent.Bottom - rectParent.Top), true);
                                    windowCount++;
                                }
                            }

                        }
                        // The next window is taken whether or not the current one was moved, so
                        // every top-level window is visited once.
                        hwndChild = GetWindow(hwndChild, GW_HWNDNEXT);

                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Error in method : " + ex.ToString());
            }
        }
        #endregion
        #region Fact Finder

        /// <summary>
        /// Passes an empty text so the current selection becomes the search text.
        /// </summary>
        private void DoFactFind(string WebSite)
        {
            DoFactFind(WebSite, string.Empty);
        }
        /// <summary>
        /// Looks up WebSite by MenuText, first across every admin heading's sites and then among
        /// the user sites in the settings. An admin site is run here directly, and the first
        /// matching user site is handed to ExecuteFactFind. The search text is the text argument
        /// when it is not empty, otherwise the highlighting engine's selection.
        /// </summary>
        private void DoFactFind(string WebSite, string text)
        {
            _hClass = HighlightingEngine.Instance;
            // Every admin site whose MenuText equals WebSite is run, so two admin entries with the
            // same menu text both open.
            foreach (AdminFactFinderHeading theHeading in AdminFactFinderSettings.Instance.AdminFactFinderHeadings)
            {
                foreach (AdminFactFinderSite site in theHeading.AdminFactFinderSites)
                {
                    //check to make sure it's this site
                    if (site.MenuText == WebSite)
                    {
                        //save the string to the settings as the default webbsite
                        _settings = ApplicationSettings.Instance;
                        // The matching site name is saved as the default search before any search
                        // text is checked.
                        _settings.FactFinder.DefaultSearch = WebSite;
                        string theText;

                        if (text == string.Empty)
                        {
                            // GetSelectionText is read through _hClass, which was set to the
                            // highlighting engine instance at the top of this method.
                            theText = _hClass.GetSelectionText(false);
                        }
                        else
                        {
                            theText = text;
                        }

                        //remove characters that are found within the search string when double clicked.
                        theText = theText.Replace("\t", " ");
                        // Tabs and CRLF pairs become spaces, so "foo\r\nbar" becomes "foo bar"; a
                        // lone CR or LF is left as it is.
                        theText = theText.Replace("\r\n", " ");

                        //if the search string is empty, open a box for the text input
                        if (theText == string.Empty && text == string.Empty)
                        {
                            // The entry form is offered only when no text was passed and nothing
                            // is selected, and only when DialogsOnScreen reports false. In both
                            // cases the method returns below without searching and without
                            // reaching the user-site loop.
                            if (!DialogsOnScreen())
                            {
                                //Create the manual entry form
                                var theForm = new FactFinderTextEntryForm();

                                // The handlers are attached before Show so that the form's run and
                                // close events reach frmTextEntry_RunFactFinder and
                                // frmTextEntry_Closing.
                                theForm.RunFactFinder += frmTextEntry_RunFactFinder;
                                theForm.Closing += frmTextEntry_Closing;
                                //hide the change button if it is the dictionary
                                if (WebSite == "Google Dictionary")
                                    theForm.btnChange.Visible = false;
                                //show the form, set focus to the text box
                                theForm.Show();
                                // DoEvents processes pending window messages so the new form is
                                // shown before focus is moved to it and to its text box.
                                Application.DoEvents();
                                theForm.Focus();
                                theForm.txtText.Focus();
                                // Points the highlighting engine at the entry form's window
                                // handle.
                                _hClass.SetTargetWindow((uint)theForm.Handle);
                                Application.DoEvents();
                                //stop text showing in the front app
                                _factFinderManualTextEntryOpen = true;
                            }
                            // Returning here ends the whole lookup, so the user-site loop below
                            // does not run for this call.
                            return;
                        }
                        //if the search text is present, then run the fact finding
                        else
                        {
                            // Sites with Get false are local HTML templates: every "jalnetro" in
                            // the template is replaced with the HTML-encoded search text, written
                            // to the temp folder under the same name and opened there. A later
                            // search overwrites the same temp file.
                            if (site.Get == false) //this is the internal site, that requires a temporary file and modification of jalnetro
                            {
                                //call the internal option.

                                //open up the source and get it all into a string
                                var s2 = new StreamReader(_settings.CurrentPath.AdminPath + @"\" + site.TemplateName);
                                // The template is read from the admin path. The search text is
                                // HTML-encoded before it replaces the placeholder, so "a<b" is
                                // written into the page as "a&lt;b".
                                var HTMLSource1 = s2.ReadToEnd();
                                s2.Close();

                                //replace the string in it and then place it within the temp folder
                                HTMLSource1 = HTMLSource1.Replace("jalnetro", System.Net.WebUtility.HtmlEncode(theText));

                                var TempPath = Path.GetTempPath();

                                // The temp copy keeps the template's own file name, so repeated
                                // searches on the same site overwrite one file.
                                var sw = new StreamWriter(TempPath + @"\" + site.TemplateName);
                                sw.Write(HTMLSource1);
                                sw.Close();

                                //fire off the file to the window.
                                var internet = new Process();

                                Trace.WriteLine("tempPath  \\  site.TemplateName " + TempPath + @"\" + site.TemplateName);

                                internet.StartInfo.FileName = TempPath + @"\" + site.TemplateName;
                                // Process.Start on the file path opens it with the program
                                // registered for that file type.
                                internet.Start();

                            }
                            else
                            {
                                //open the user sites.
                                //check to see if there are plus chars - this removes the need for a file read and write.
                                if (site.PlusChar != string.Empty)
                                {
                                    // Plus signs are swapped before spaces. With PlusChar "%2B"
                                    // and SpaceChar "+", "a+b c" becomes "a%2Bb+c", so literal
                                    // pluses stay distinct from encoded spaces. An empty
                                    // replacement string leaves that character as it is.
                                    theText = theText.Replace("+", site.PlusChar);
                                }

                                if (site.SpaceChar != string.Empty)
                                {
                                    theText = theText.Replace(" ", site.SpaceChar);
                                }

                                if (site.QuoteChar != string.Empty)
                                {
                                    theText = theText.Replace("\"", site.QuoteChar);
                                }
                                //use filehelper to launch the site in the correct browser.
                                FileUtilities.LaunchHTMLPage(site.UrlPre + theText + site.UrlPost, false);

                            }
                        }
                    }
                }
            }
            // The user sites are searched after the admin headings, whether or not an admin site
            // matched. Only the first user site with the same MenuText runs, because the method
            // returns straight after it.
            foreach (AdminFactFinderSite site in _settings.FactFinder.AdminFactFinderSites)
            {
                //check to make sure it's this site
                if (site.MenuText == WebSite)
                {
                    ExecuteFactFind(site, WebSite, text);
                    return;
                }
            }

        }

        /// <summary>
        /// Runs one user site. It saves WebSite as the default search, takes text or else the
        /// current selection, and opens the entry form when both are empty. Unlike DoFactFind, it
        /// leaves tabs and line breaks in the text, does not check DialogsOnScreen, and reads
        /// internal templates from the user path. It reads _hClass without assigning it; DoFactFind
        /// sets _hClass before calling.
        /// </summary>
        internal void ExecuteFactFind(AdminFactFinderSite site, string WebSite, string text)
        {
            _settings = ApplicationSettings.Instance;
            //save the string to the settings as the default webbsite
            _settings.FactFinder.DefaultSearch = WebSite;
            string theText;

            if (text == string.Empty)
            {
                theText = _hClass.GetSelectionText(false);
            }
            else
            {
                theText = text;
            }
            //if the search string is empty, open a box for the text input
            if (theText == string.Empty && text == string.Empty)
            {
                //Create the manual entry form
                var theForm = new FactFinderTextEntryForm();

                theForm.RunFactFinder += frmTextEntry_RunFactFinder;
                theForm.Closing += frmTextEntry_Closing;

                //show the form, set focus to the text box
                theForm.Show();
                Application.DoEvents();
                theForm.Focus();
                theForm.txtText.Focus();
                _hClass.SetTargetWindow((uint)theForm.Handle);
                Application.DoEvents();
                //stop text showing in the front app
                _factFinderManualTextEntryOpen = true;
            }
            //if the search text is present, then run the fact finding
            else
            {
                //load the admin site

                if (site.Get == false) //this is the internal site, that requires a temporary file and modification of jalnetro
                {
                    //call the internal option.

                    //open up the source and get it all into a string
                    var s2 = new StreamReader(_settings.CurrentPath.UserPath + @"\" + site.TemplateName);
                    // Internal templates for user sites come from the user path. The search text
                    // is HTML-encoded into the placeholder, and the copy in the temp folder is
                    // opened.
                    var HTMLSource1 = s2.ReadToEnd();
                    s2.Close();

                    //replace the string in it and then place it within the temp folder
                    HTMLSource1 = HTMLSource1.Replace("jalnetro", System.Net.WebUtility.HtmlEncode(theText));

                    var TempPath = Path.GetTempPath();

                    var sw = new StreamWriter(TempPath + @"\" + site.TemplateName);
                    sw.Write(HTMLSource1);
                    sw.Close();

                    //fire off the file to the window.
                    var internet = new Process { StartInfo = { FileName = TempPath + @"\" + site.TemplateName } };
                    internet.Start();
                    // Returning here skips the URL building below, which applies only to external
                    // sites whose Get is true.
                    return;
                      
                }

                //check to see if there are plus chars - this removes the need for a file read and write.
                if (site.PlusChar != string.Empty)
                {
                    // Same order as in DoFactFind: pluses first, then spaces, then double quotes.
                    // The final address is UrlPre, then the text, then UrlPost, with no other
                    // encoding applied.
                    theText = theText.Replace("+", site.PlusChar);
                }

                if (site.SpaceChar != string.Empty)
                {
                    theText = theText.Replace(" ", site.SpaceChar);
                }

                if (site.QuoteChar != string.Empty)
                {
                    theText = theText.Replace("\"", site.QuoteChar);
                }

                //use filehelper to launch the site in the correct browser.
                FileUtilities.LaunchHTMLPage(site.UrlPre + theText + site.UrlPost, false);




            }
        }
        #endregion
        /// <summary>
        /// Shows the drop-down menu for a toolbar button. While the menu is open the button is
        /// forced into a toggled state, and afterwards it is put back to its earlier state.
        /// </summary>
        private void _toolbar_DropClick(object sender, EventArgs e)
        {
            var wasToggleButton = false;
            var wasToggled = false;
            try
            {
                var currentButton = ((THControls.ToolBarButton)sender);
                // wasToggleButton and wasToggled record whether the button was already a toggle
                // button and already toggled, so only the changes made here are undone after the
                // menu closes.
                if (!currentButton.ToggleButton)
                {
                    currentButton.ToggleButton = true;
                }
                else
                {
                    wasToggleButton = true;
                }

                if (!currentButton.Toggled)
                {
                    currentButton.Toggled = true;
                }
                else
                {
                    wasToggled = true;
                }

                // Auto-hide is switched off while the menu is shown, and _autoHideCheck records
                // that this method switched it off; this method does not switch it back on.
                if (_appbar.AutoHide)
                {
                    _autoHideCheck = true;
                    _appbar.AutoHide = false;
                }

                var toolBarButtonLocation = new Point(0, 0);

                // The menu position is relative to the toolbar. Top and Left docks put the menu
                // below the button, Right puts it beside the button, and Bottom uses x 0 with the
                // button's top. A Top dock with a button at Left 120 and ButtonHeight 32 gives
                // (120, 32).
                switch (_toolbar.DockStyle)
                {
                    case DockType.Top:
                        toolBarButtonLocation = new Point(currentButton.Left, _toolbar.ButtonHeight);
                        break;
                    case DockType.Left:
                        // A button tagged "jalnetro" on a Left dock is offset by the menu button
                        // width.
                        toolBarButtonLocation = currentButton.Tag as string == "jalnetro"
                                                    ? new Point(currentButton.Left + _toolbar.ButtonMenuWidth, _toolbar.ButtonHeight)
                                                    : new Point(currentButton.Left, _toolbar.ButtonHeight);
                        break;
                    case DockType.Right:
                        toolBarButtonLocation = new Point(_toolbar.ButtonWidth, currentButton.Top);
                        break;
                    case DockType.Bottom:
                        toolBarButtonLocation = new Point(0, currentButton.Top);
                        break;
                }

                // The button's Tag names the menu that is shown. The restore steps below run once
                // Invoke returns.
                DisplayMenuEvent.Invoke(currentButton.Tag.ToString(), _appbar.ThisAsWinForm, toolBarButtonLocation);
                // put the button back into the state it had before the menu was shown
                if (!wasToggled)
                {
                    // A button that was not toggled before the menu has its toggle state and its
                    // highlight cleared.
                    currentButton.Toggled = false;
                    currentButton.setHighlight(false);
                }
                if (!wasToggleButton)
                {
                    // A button that was not a toggle button before the menu goes back to being a
                    // plain button.
                    currentButton.ToggleButton = false;
                }
            }
            catch (Exception l)
            {
                Trace.WriteLine(l.ToString());
            }
        }
    }
    #endregion
}
