/*
 * Runs scan, OCR and settings actions chosen by a command string, and manages the stored settings
 * and a scan config file. For the last-used-settings command, RunDocscan reads the scanning
 * options from ApplicationSettings, picks input and output types, and passes an output path to the
 * OCR object. The settings commands open modal dialogs instead. LoadSettings creates the storage
 * object that SaveSettings uses, so it must run first.
 */
using OCRUtils;
using ScannerManager;
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;

namespace DocScanDriver
{
    public class Driver
    {
        private string CommandIn = "";
        private static System.Threading.Mutex s_Mutex;
        private RW8.Storage stor;
        private bool ExitFlag = false;
        private bool ConfigMode = false;
        public Driver()
        {
        }
        /// <summary>
        /// Any command not matched below does nothing, and the result is always an empty string.
        /// </summary>
        public string RunDocscan(string command)
        {
            string rc = "";
            OCR _OCR = null;
            OCR.inputTypes inType = new OCR.inputTypes();
            switch (command)
            {
                case "lastUsedSettings":
                    _OCR = new OCR();
                    // Later checks override earlier ones, so the book setting wins over the file
                    // setting, which wins over the device choice; for example, wia on, ScanToFile
                    // on and ScanToBook off gives file.
                    if (ApplicationSettings.Instance.Scanning.wia)
                    {
                        inType = OCR.inputTypes.camera;
                    }
                    else
                    {
                        inType = OCR.inputTypes.scanner;
                    }
                    if (ApplicationSettings.Instance.Scanning.ScanToFile)
                    {
                        inType = OCR.inputTypes.file;
                    }
                    if (ApplicationSettings.Instance.Scanning.ScanToBook)
                    {
                        inType = OCR.inputTypes.book;
                    }
                    // Throws if the stored scan destination is not a name of OCR.outputTypes, so
                    // a bad saved value stops the scan before init runs.
                    OCR.outputTypes outType = (OCR.outputTypes)Enum.Parse(typeof(OCR.outputTypes), ApplicationSettings.Instance.Scanning.ScanDestination);

                        // If init returns false, no conversion runs and the command ends quietly.
                        if (_OCR.init())
                    {
                      
                        // The target is the output folder joined with the prefix, followed by the
                        // extension that matches the chosen output type.
                        _OCR.convertFilesFromScanner(inType, outType, Path.Combine(ApplicationSettings.Instance.Scanning.outputfolder, ApplicationSettings.Instance.Scanning.outputprefix + _OCR.getFileExtension(outType)));
                    }
                    break;
                case "basicScanSettings":
                    ScanDialog sd = new ScanDialog();
                    sd.ShowDialog();
                    break;

                // This command and "config" open the same settings dialog.
                case "ScanAdvancedSettings":
                  
                    RunConfig();
                    break;
                case "config":
                      RunConfig();
                    break;

            }
            return rc;
        } 

        /// <summary>
        /// Each call replaces the storage object, dropping any values loaded earlier.
        /// </summary>
        public void LoadSettings()
        {
            stor = new RW8.Storage();
            stor.LoadSettings();
        }
        public void SaveSettings()
        {
            stor.SaveSettings();
        }

        #region DocScan
       
        /// <summary>
        /// Leaves an empty ScanConfig.ini in the TEMP folder. A failed delete is ignored because
        /// the writer overwrites the file anyway; errors while creating it are rethrown.
        /// </summary>
        public void CreateINIFile()
        {
            try
            {
                if (File.Exists(Environment.GetEnvironmentVariable("TEMP") + "\\ScanConfig.ini"))
                {
                    try
                    {
                        File.Delete(Environment.GetEnvironmentVariable("TEMP") + "\\ScanConfig.ini");
                    }
                    catch { }
                }
                StreamWriter sr = new StreamWriter(Environment.GetEnvironmentVariable("TEMP") + "\\ScanConfig.ini");
                sr.Flush();
                sr.Close();
            }
            catch (Exception exc)
            {
                throw exc; 
            }
            GC.Collect();
        }

        private void RunConfig()
        {
            ScanSettings scan2 = new ScanSettings();
            scan2.ShowDialog();
           
         }
        private void RunExe(string command)
        {
            // With command "scan" and TEMP set to C:\T, the arguments become "scan
            // C:\T\ScanConfig.ini".
            command = command + " " + Environment.GetEnvironmentVariable("TEMP") + "\\ScanConfig.ini"; 
            Process pr = new Process();
            pr.StartInfo.FileName = Application.StartupPath + "\\Data\\docscan.exe";
            pr.StartInfo.Arguments = command;
            pr.StartInfo.UseShellExecute = true;
            pr.StartInfo.WorkingDirectory = Application.StartupPath + "\\Data\\";
            try
            {
                pr.Start();
                // The call blocks until docscan.exe exits, so ExitFlag is set only after it
                // finishes, and only outside config mode.
                pr.WaitForExit();
                if (!ConfigMode)
                {
                    ExitFlag = true;
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }


        }
        #endregion

    }

}
