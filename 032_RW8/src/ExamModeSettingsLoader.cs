/*
 * Finds an exam settings file, copies its exam-mode values and per-feature switches into the
 * shared ApplicationSettings.Instance.AppBar, then decides from the current time whether exam mode
 * is on. LoadExamModeSettings looks for a file under the common application data folder first,
 * then in the user path. It records the chosen path, loads the file, and only then calls
 * SetExamModeState, which reads the start and end dates the load wrote. Loading first parses the
 * file as JSON and, on any exception, falls back to reading it through Storage as a full settings
 * file. Marker files beside the executable select the locale that both loaders use.
 */
using System;
using System.Diagnostics;
using System.IO;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RW8
{
    internal class ExamModeSettingsLoader
    {
        public static void LoadExamModeSettings()
        {
            string examSettingsFile = null;
            // The machine-wide file takes precedence; the user path is probed only when this file
            // is absent.
            string localExamSettingsFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"Contoso\ReadAndWrite\ExamSettings.xml");
            if (System.IO.File.Exists(localExamSettingsFile))
            {
                examSettingsFile = localExamSettingsFile;
            }
            else
            {
                Storage storage = new Storage(ExamModeSettingsLoader.GetLocaleFromInstallPath());
                string userSharePath = ApplicationSettings.Instance.CurrentPath.UserPath;
                // When the current settings hold no user path, the network settings' user path is
                // used instead.
                if (string.IsNullOrEmpty(userSharePath))
                {
                    userSharePath = NetworkApplicationSettings.Instance.Paths.UserPath;
                }
                string examSettingsPath = Path.Combine(userSharePath, "ExamSettings.xml");

                if (File.Exists(examSettingsPath))
                {
                    examSettingsFile = examSettingsPath;
                }
            }

            // If no file was found, examSettingsFile is still null, and File.Exists returns false
            // for null, so no settings are touched.
            if (File.Exists(examSettingsFile))
            {
                ApplicationSettings.Instance.CurrentPath.ExamSettingsFilePath = examSettingsFile;
                ExamModeSettingsLoader.LoadExamSettingsFromFile(examSettingsFile);
                // Must run after the load, since it reads the start and end dates that the load
                // just wrote.
                SetExamModeState();
            }
        }
        /// <summary>
        /// Returns the locale of the first marker file found, in the order checked below. If none
        /// is found, or a check throws (which is logged), it returns UK. A folder holding both
        /// US.dat and CA.dat therefore yields US.
        /// </summary>
        private static Locale GetLocaleFromInstallPath()
        {
            Locale locale = Locale.UK;
            try
            {
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + @"\UK.dat"))
                {
                    return Locale.UK;
                }
                else if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + @"\US.dat"))
                {
                    return Locale.US;
                }
                else if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + @"\CA.dat"))
                {
                    return Locale.CA;
                }
                else if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + @"\AU.dat"))
                {
                    return Locale.AU;
                }
                else if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + @"\AR.dat"))
                {
                    return Locale.AR;
                }
                else if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + @"\ES.dat"))
                {
                    return Locale.ES;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Error in method : " + ex.ToString());
            }

            return locale;
        }
        /// <summary>
        /// The inner catch turns any failure of the JSON reader, such as bad syntax, a missing
        /// required key or a non-boolean feature value, into a retry with the older loader. The
        /// outer catch only logs whatever escapes that retry.
        /// </summary>
        private static void LoadExamSettingsFromFile(string examSettingsFile)
        {
            try
            {
                try
                {
                    PopulateApplicationSettingsFromExamSettingsFile(examSettingsFile);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("Error in method : " + ex.ToString());
                    LoadExamSettingsFromFileOLD(examSettingsFile);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Error in method : " + ex.ToString());
            }
        }

        /// <summary>
        /// Reads the file as a complete ApplicationSettings through Storage, then copies over exam
        /// mode, both dates, the settings window and the feature items. Errors are logged and
        /// swallowed, and any values already copied stay in place.
        /// </summary>
        private static void LoadExamSettingsFromFileOLD(String examFilePath)
        {
            try
            {

                Storage storage = new Storage(ExamModeSettingsLoader.GetLocaleFromInstallPath());
                string userSharePath = ApplicationSettings.Instance.CurrentPath.UserPath;
                if (string.IsNullOrEmpty(userSharePath))
                {
                    userSharePath = NetworkApplicationSettings.Instance.Paths.UserPath;
                }

                ApplicationSettings examSettings = storage.LoadSettingsFileAsNewInstance(examFilePath);

                ApplicationSettings.Instance.AppBar.ExamMode = examSettings.AppBar.ExamMode;
                ApplicationSettings.Instance.AppBar.ExamModeEndDate = examSettings.AppBar.ExamModeEndDate;
                ApplicationSettings.Instance.AppBar.ExamModeStartDate = examSettings.AppBar.ExamModeStartDate;
                ApplicationSettings.Instance.AppBar.SettingsWindow = examSettings.AppBar.SettingsWindow;
                // The three optional features are switched off first, so they stay off unless the
                // file's item list turns them on.
                ApplicationSettings.Instance.AppBar.FeatureUpdateItem("ResearchFolder", false);
                ApplicationSettings.Instance.AppBar.FeatureUpdateItem("Homophones", false);
                ApplicationSettings.Instance.AppBar.FeatureUpdateItem("ShowHideHomophones", false);

                // Each item from the file is passed on as a new FeatureItem carrying its name, UI
                // name, status and icon name.
                foreach (FeatureItem featureItem in examSettings.AppBar.FeatureItems)
                {
                    ApplicationSettings.Instance.AppBar.FeatureUpdateItem(
                        new FeatureItem(featureItem.sName,
                        featureItem.sUIName,
                        featureItem.sStatus,
                        featureItem.sIconName)
                        );
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Error in method : " + ex.ToString());
            }
        }

        /// <summary>
        /// Expects a JSON object with ExamModeEndDate, ExamModeStartDate and SettingsWindow. If one
        /// is missing, the indexer returns null and ToString throws, and the caller answers that
        /// with the older loader. ExamFeatures and DefaultExamFilesDirectoryPath are optional.
        /// </summary>
        private static void PopulateApplicationSettingsFromExamSettingsFile(string examFilePath)
        {
            var examSettingsJson = new JObject();

            string examJsonString = string.Empty;

            using (StreamReader r = new StreamReader(examFilePath))
            {
                examJsonString = r.ReadToEnd();
            }

            examSettingsJson = JObject.Parse(examJsonString);

            // Now map the Exam Settings to the Application Settings

            Trace.WriteLine("Exam Settings...");
            // Logs the whole parsed object before any mapping.
            Trace.WriteLine(examSettingsJson.ToString());


            ApplicationSettings.Instance.AppBar.ExamModeEndDateString = examSettingsJson["ExamModeEndDate"].ToString();
            ApplicationSettings.Instance.AppBar.ExamModeStartDateString = examSettingsJson["ExamModeStartDate"].ToString();
            ApplicationSettings.Instance.AppBar.SettingsWindow = examSettingsJson["SettingsWindow"].ToString();

            if (examSettingsJson.Property("ExamFeatures") != null)
            {
                // ExamFeatures is parsed again from its text, so it must itself be a JSON object
                // mapping feature names to booleans.
                var examFeaturesJson = JObject.Parse( examSettingsJson["ExamFeatures"].ToString() );

                // Only the CA locale adds the three feature entries when they are absent; for
                // other locales they are not added here.
                if (ExamModeSettingsLoader.GetLocaleFromInstallPath() == Locale.CA)
                {
                    var researchFolderFeature = new FeatureItem()
                    {
                        sIconName = "ResearchFolder",
                        sName = "ResearchFolder",
                        sStatus = false,
                        sUIName = "ToolbarResearchFolder"
                    };

                    if (!ApplicationSettings.Instance.AppBar.FeatureItemExists(researchFolderFeature))
                    {
                        ApplicationSettings.Instance.AppBar.FeatureAddItem(researchFolderFeature);
                    }

                    var homophonesFeature = new FeatureItem()
                    {
                        sIconName = "Homophones",
                        sName = "Homophones",
                        sStatus = false,
                        sUIName = "ToolbarHomophones"
                    };

                    if (!ApplicationSettings.Instance.AppBar.FeatureItemExists(homophonesFeature))
                    {
                        ApplicationSettings.Instance.AppBar.FeatureAddItem(homophonesFeature);
                    }

                    var showHideHomophonesFeature = new FeatureItem()
                    {
                        sIconName = "ShowHideHomophones",
                        sName = "ShowHideHomophones",
                        sStatus = false,
                        sUIName = "ToolbarShowHideHomophones"
                    };

                    if (!ApplicationSettings.Instance.AppBar.FeatureItemExists(showHideHomophonesFeature))
                    {
                        ApplicationSettings.Instance.AppBar.FeatureAddItem(showHideHomophonesFeature);
                    }
                }

                // All three are switched off before the file's list is applied, so a feature the
                // file omits stays disabled. For example, ExamFeatures {"Homophones": true} leaves
                // Homophones on and ResearchFolder and ShowHideHomophones off.
                ApplicationSettings.Instance.AppBar.FeatureUpdateItem("ResearchFolder", false);
                ApplicationSettings.Instance.AppBar.FeatureUpdateItem("Homophones", false);
                ApplicationSettings.Instance.AppBar.FeatureUpdateItem("ShowHideHomophones", false);

                foreach (var x in examFeaturesJson)
                {
                    // A JSON true prints as "True", which Boolean.Parse accepts. A value such as
                    // "yes" throws FormatException and sends loading to the older loader.
                    ApplicationSettings.Instance.AppBar.FeatureUpdateItem(x.Key, Boolean.Parse(x.Value.ToString()));
                }
            }

            // Unlike the required keys, this one is checked for null, so a file without it leaves
            // the current directory setting unchanged.
            var examPath = examSettingsJson["DefaultExamFilesDirectoryPath"];
            if ( examPath != null )
            {
                ApplicationSettings.Instance.AppBar.DefaultExamFilesDirectoryPath = examPath.ToString();
            }
        }

        /// <summary>
        /// With both dates set, exam mode is on only while start &lt;= now &lt;= end. Take a start
        /// of 9:00 and an end of 12:00 on the same day. At 10:00 exam mode is switched on. At 13:00
        /// it is switched off and both dates are cleared. At 8:00 ExamMode is left as loaded. If
        /// either date is missing, exam mode is forced on.
        /// </summary>
        private static void SetExamModeState()
        {
            
            if (  ApplicationSettings.Instance.AppBar.ExamModeStartDate != null && ApplicationSettings.Instance.AppBar.ExamModeEndDate != null )
            {
                // DateTime.Compare looks only at ticks and ignores Kind, so the stored dates are
                // compared as if they were local times.
                DateTime now = System.DateTime.Now;
                Trace.WriteLine("Checking current date '" + now.ToString("U") + "' with ExamMode Start and End Dates");

                if (System.DateTime.Compare(now, (DateTime)ApplicationSettings.Instance.AppBar.ExamModeStartDate) >= 0)
                {
                    Trace.WriteLine("The current date and time is after the Start Date");

                    if (System.DateTime.Compare(now, (DateTime)ApplicationSettings.Instance.AppBar.ExamModeEndDate) <= 0)
                    {
                        Trace.WriteLine("The current date and time is before the End Date");
                        Trace.WriteLine("Switch Exam Mode ON");
                        ApplicationSettings.Instance.AppBar.ExamMode = true;
                    }
                    else
                    {
                        Trace.WriteLine("The current date and time is after the End Date");
                        Trace.WriteLine("Switch Exam Mode OFF");
                        ApplicationSettings.Instance.AppBar.ExamMode = false;
                        ApplicationSettings.Instance.AppBar.ExamModeStartDate = null;
                        ApplicationSettings.Instance.AppBar.ExamModeEndDate = null;
                    }
                }
                else
                {
                    Trace.WriteLine("The current date and time is before the Start Date");
                }
            }
            else
            {
                Trace.WriteLine("Exam date range has not been specified");
                Trace.WriteLine("Switch Exam Mode ON");
                ApplicationSettings.Instance.AppBar.ExamMode = true;
            }
        }
    }
}
