/*
 * Switches exam mode on and off for the toolbar and reports per-user exam settings. ToggleExamMode
 * is the entry point: switching on sends an analytics event and then asks the admin settings view
 * model to write an exam settings file. Advanced setup writes it to the shared program-data
 * folder; otherwise it goes to the current user path. Switching off asks the view model to delete
 * that file. A failed file step shows a modal message dialog, but the exam menu items, the toolbar
 * ExamMode flag and the toolbar buttons are still updated afterwards. GetUserExamConfiguration
 * separately checks a user folder for ExamSettings.xml and reads its dates as JSON.
 */
using System;
using System.Diagnostics;
using System.IO;
using CommonControls;
using Newtonsoft.Json.Linq;
using RW8;
using Jalnetro.AppBar.Wpf.Settings.ViewModels;
using Jalnetro.ReadAndWrite.Licensing;
using Jalnetro_Presentation_Services.Common_Dialogs;

namespace Jalnetro.AppBar.Wpf.Settings.BL
{
    public class ExamModeConfiguration
    {
        /// <summary>
        /// Collaborators from the constructor, which does not null-check them. Of these, only
        /// SettingSectionToggle on the view model is checked for null before use.
        /// </summary>
        IAdminSettingsViewModel _adminSettingsViewModel;
        ICurrentPaths _currentPaths;
        IToolbarSettings _toolbarSettings;
        IActivation _activation;

        /// <summary>
        /// Joined onto a user folder path by GetUserExamConfiguration to test whether that user has
        /// exam settings.
        /// </summary>
        public const string ExamSettingsFileName = "ExamSettings.xml";

        public ExamModeConfiguration(IAdminSettingsViewModel adminSettingsViewModel, ICurrentPaths currentPaths, IToolbarSettings toolbarSettings, IActivation activation)
        {
            _adminSettingsViewModel = adminSettingsViewModel;
            _currentPaths = currentPaths;
            _toolbarSettings = toolbarSettings;
            _activation = activation;
        }

        /// <summary>
        /// Runs the on or off file step first. Menu items, the ExamMode flag and toolbar buttons
        /// are then updated with switchOn even if that step failed.
        /// UpdateToolbarButtonsForExamModeWrapper receives the inverse, so switching on passes
        /// false.
        /// </summary>
        public void ToggleExamMode(bool switchOn)
        {
            if (switchOn)
            {
                // Analytics is sent before the file step, so it does not depend on that step's
                // outcome.
                SendAnalytics();
                SwitchExamModeOn();
            }
            else
            {
                SwitchExamModeOff();
            }

            // Menu item visibility is skipped when no section toggle is attached to the view
            // model. The locale comes from the licence singleton.
            if (_adminSettingsViewModel.SettingSectionToggle != null)
            {
                _adminSettingsViewModel.SettingSectionToggle.HideShowExamMenuItems(switchOn, (RW8.Locale)Licence.GetInstance().LocaleFromLocaleFolder);
            }

            _toolbarSettings.ExamMode = switchOn;
            _activation.UpdateToolbarButtonsForExamModeWrapper(!switchOn);
        }

        protected virtual void SendAnalytics()
        {
            Analytics.Analytics.Send("Exam Mode - " + Analytics.Analytics.EventAction.success + " - ON", 1);
        }
        /// <summary>
        /// Only the dialog title is localized here; the message text is a fixed string. Exam mode
        /// state is still updated by ToggleExamMode after this dialog closes.
        /// </summary>
        protected virtual void SwitchExamModeOff()
        {
            bool removeExamFileSuccess = _adminSettingsViewModel.DeleteExamSettingsFile();

            if (!removeExamFileSuccess)
            {
                MessageBoxDialog messageDialog = new MessageBoxDialog();

                messageDialog.WindowTitle = Resources.Instance.GetLocalizedValue("ToolbarTitle");
                messageDialog.MessageText = "Exam Mode can't be switched off. \n\nPlease switch on Debug Mode in Advanced settings to see more information.";

                messageDialog.ShowDialog();
            }
        }
        /// <summary>
        /// On the advanced path the toggle is disabled only when the write succeeds. The basic path
        /// points the export directory at the current user path and calls
        /// CreateExportExamSettingsFile with its default arguments.
        /// </summary>
        protected virtual void SwitchExamModeOn()
        {
            bool createExamSettingsFileSuccess;

            // Stays empty on the basic path and is only read again inside the advanced branch of
            // the error handling.
            string jalnetroFolderPath = "";

            if (_adminSettingsViewModel.AdvancedExamModeSetup)
            {
                jalnetroFolderPath = GetJalnetroProgramDataFolderPath();

                createExamSettingsFileSuccess = _adminSettingsViewModel.CreateExportExamSettingsFile(jalnetroFolderPath);

                if (createExamSettingsFileSuccess)
                {
                    _adminSettingsViewModel.ExamModeToggleIsEnabled = false;
                }
            }
            else
            {
                // Must be set before the parameterless create call, which passes the default empty
                // folder path and deployExamSettingsOnly false.
                _adminSettingsViewModel.ExportExamSettingsFileDirectoryPath = _currentPaths.UserPath;

                createExamSettingsFileSuccess = _adminSettingsViewModel.CreateExportExamSettingsFile();
            }

            if (!createExamSettingsFileSuccess)
            {
                MessageBoxDialog messageDialog = new MessageBoxDialog();

                string messageText = "";

                if (_adminSettingsViewModel.AdvancedExamModeSetup)
                {
                    // The folder-path message is shown when the folder is missing or cannot be
                    // written; otherwise the generic debug-mode message below is used.
                    if ((!Directory.Exists(jalnetroFolderPath)) || (Directory.Exists(jalnetroFolderPath) && !IsDirectoryWritable(jalnetroFolderPath)))
                    {
                        // A fresh dialog replaces the one created above. The return keeps the
                        // generic debug-mode message from also being shown. For example, if the
                        // folder exists but a probe file cannot be created, the user sees the
                        // access-check text followed by the folder path.
                        messageDialog = new MessageBoxDialog();

                        messageDialog.WindowTitle = Resources.Instance.GetLocalizedValue("ToolbarTitle");

                        messageText = Resources.Instance.GetLocalizedValue("AdminSettingsExamModeCantBeSwitched") + " \n\n" + Resources.Instance.GetLocalizedValue("AdminSettingsExamModeFolderPathAccessCheck") + " \n" + jalnetroFolderPath;

                        messageDialog.MessageText = messageText;
                        messageDialog.ShowDialog();
                        return;
                    }
                }

                // Reached on any basic-setup failure, and on advanced-setup failures where the
                // folder exists and is writable.
                messageDialog.WindowTitle = Resources.Instance.GetLocalizedValue("ToolbarTitle");

                messageText = Resources.Instance.GetLocalizedValue("AdminSettingsExamModeCantBeSwitched") + " \n\n" + Resources.Instance.GetLocalizedValue("AdminSettingsExamModeSwitchOnDebugMode");

                messageDialog.MessageText = messageText;
                messageDialog.ShowDialog();
            }
        }

        /// <summary>
        /// Creates a randomly named file with a 1-byte buffer and DeleteOnClose, so disposing the
        /// stream removes it. Any exception gives false unless throwIfFails is true, in which case
        /// it is rethrown.
        /// </summary>
        private bool IsDirectoryWritable(string dirPath, bool throwIfFails = false)
        {
            try
            {
                using (var fs = File.Create(Path.Combine(dirPath, Path.GetRandomFileName()), 1, FileOptions.DeleteOnClose))
                { }
                return true;
            }
            catch
            {
                if (throwIfFails)
                    throw;
                else
                    return false;
            }
        }

        /// <summary>
        /// Writes exam settings to the program-data folder with deployExamSettingsOnly false. It
        /// returns the view model's result without showing a dialog or touching toolbar state.
        /// </summary>
        internal bool ExamModeDeviceOnlySetup()
        {
            bool createExamSettingsFileSuccess;

            string jalnetroFolderPath = GetJalnetroProgramDataFolderPath();

            createExamSettingsFileSuccess = _adminSettingsViewModel.CreateExportExamSettingsFile(jalnetroFolderPath, false);

            return createExamSettingsFileSuccess;
        }

        /// <summary>
        /// Example: with CommonApplicationData at C:\ProgramData this gives
        /// C:\ProgramData\Jalnetro\ReadAndWrite.
        /// </summary>
        internal string GetJalnetroProgramDataFolderPath()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Jalnetro\\ReadAndWrite");
        }

        /// <summary>
        /// IsConfigured is "Yes" or empty. Each date is a short-date string, empty, or "n/a".
        /// </summary>
        internal struct ExamConfiguration
        {
            internal string IsConfigured;
            internal string StartDate;
            internal string EndDate;
        }

        /// <summary>
        /// Whether the file exists decides IsConfigured. When it exists, dates are kept if either
        /// one is non-empty, so a file with only a start date gives that date and an empty end
        /// date. A file that cannot be read, or has no dates, gives "n/a" for both.
        /// </summary>
        internal ExamConfiguration GetUserExamConfiguration(string userFolderPath)
        {
            ExamConfiguration myExamConfiguration = new ExamConfiguration();

            string examSettingsFile = Path.Combine(userFolderPath, ExamSettingsFileName);

            if (File.Exists(examSettingsFile))
            {
                myExamConfiguration.IsConfigured = "Yes";

                string startDate = "";
                string endDate = "";

                GetExamDateFromExamSettingsFile(out startDate, out endDate, examSettingsFile);

                if (string.IsNullOrEmpty(startDate) == false || string.IsNullOrEmpty(endDate) == false)
                {
                    myExamConfiguration.StartDate = startDate;
                    myExamConfiguration.EndDate = endDate;
                }
                else
                {
                    myExamConfiguration.StartDate = "n/a";
                    myExamConfiguration.EndDate = "n/a";
                }
            }
            else
            {
                myExamConfiguration.IsConfigured = "";
                myExamConfiguration.StartDate = "";
                myExamConfiguration.EndDate = "";
            }

            return myExamConfiguration;
        }

        /// <summary>
        /// Reads the whole file, parses it as JSON and takes ExamModeStartDate and ExamModeEndDate.
        /// Each non-empty value is rewritten as a short date in the current culture. Any exception,
        /// such as invalid JSON, a missing key or a failed date conversion, sets both outputs to
        /// null, so an already converted start date is also discarded. The exception is written to
        /// Trace.
        /// </summary>
        private void GetExamDateFromExamSettingsFile(out string startDate, out string endDate, string examsettingsFilePath)
        {
            try
            {
                var jsonExamDateObject = new JObject();

                string json = string.Empty;

                using (StreamReader r = new StreamReader(examsettingsFilePath))
                {
                    json = r.ReadToEnd();
                }

                jsonExamDateObject = JObject.Parse(json);

                startDate = jsonExamDateObject["ExamModeStartDate"].ToString();

                if (string.IsNullOrEmpty(startDate) == false)
                {
                    var parsedaDate = DateTimeEx.ParseAsUniversalDateFormat(startDate);
                    startDate = parsedaDate.Value.ToShortDateString();
                }

                endDate = jsonExamDateObject["ExamModeEndDate"].ToString();
                if (string.IsNullOrEmpty(endDate) == false)
                {
                    var parsedaDate = DateTimeEx.ParseAsUniversalDateFormat(endDate);
                    endDate = parsedaDate.Value.ToShortDateString();
                }
            }
            catch (Exception ex)
            {
                startDate = null;
                endDate = null;
                Trace.WriteLine("Error in method: " + ex.ToString());
            }
        }
    }
}
