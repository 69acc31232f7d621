/*
 * Drives OCR conversion through an FREngine engine taken from a shared engine manager. The
 * constructor initialises the engine and a progress window. Each public entry point maps an output
 * name or enum to a file extension and picks a destination from a save dialog or from the default
 * path in ApplicationSettings. It then shows the progress window, passes the inputs to
 * ConvertFile, opens the result with LaunchFile and closes the window. The chosen format lives in
 * the _outputType field, so each call overwrites state that the next call may reuse. Helpers read
 * settings, the registry and an INI file to choose export formats, parameters and recognition
 * language.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Security.Permissions;
using System.Windows.Forms;
using FREngine;
using Jalnetro_Presentation_Services.Common_Dialogs;
using CommonControls;

namespace ScanningApplication
{
	/// <summary>
	/// Summary description for OCR.
	/// </summary>
	public partial class OCR
	{
        /// <summary>
        /// P/Invoke into FRengine.dll that fills the ref engine argument and returns a numeric
        /// status.
        /// </summary>
        [DllImport("FRengine.dll", CharSet = CharSet.Unicode)]
        private static extern UInt32 GetEngineObject(string devSN, ref IEngine engine);
        // This is the command to be used to close the in progress window.
        private static uint WM_CLOSE = 0x0010;

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern UInt32 SendMessage(UInt32 hwnd, UInt32 wMsg, UInt32 wParam, UInt32 lParam);

        /// <summary>
        /// Win32 FindWindow returns the handle of a top-level window matching the class name or
        /// title, or IntPtr.Zero when none matches; either argument may be null to act as a
        /// wildcard.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// Win32 GetPrivateProfileString copies the value of lpKeyName in section lpAppName of an
        /// INI file into lpReturnedString, up to nSize characters, falls back to lpDefault, and
        /// returns the number of characters copied.
        /// </summary>
        [DllImport("kernel32")]
        private static extern uint GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, System.Text.StringBuilder lpReturnedString, int nSize, string lpFileName);

        /// <summary>
        /// Engine handle shared by every OCR call in this class, assigned in InitialiseEngine.
        /// </summary>
        private IEngine FREngineObj;
        /// <summary>
        /// Callers set this to abort. PerformOCROnImages and OCRImageFromDevice check it before the
        /// save dialog, and frDoc_OnProgress passes it to the engine while a conversion runs.
        /// </summary>
        public bool CancelScanning = false;
        /// <summary>
        /// Progress window and its view model, created in InitialiseEngine and shown and closed
        /// around each conversion; it stays null if the engine lookup throws, which is why the
        /// catch blocks test it before closing.
        /// </summary>
        private CommonControls.ProgressViewModel viewModel;
        private const int LOCALE_AU = 1;
        private const int LOCALE_CA = 3;
        private const int LOCALE_UK = 5;
        private const int LOCALE_US = 7;
        private const int LOCALE_ESL = 0x006; 
        /// <summary>
        /// Format of the current conversion. Each entry point's switch overwrites it, and an
        /// unmatched value leaves the previous call's format in place.
        /// </summary>
        private OutputType _outputType;

        /// <summary>
        /// LaunchFile opens PDF results through this controller instead of through the shell.
        /// </summary>
        private IPDFReaderController pdfReaderController;

        /// <summary>
        /// The boolean result of InitialiseEngine is discarded, so a failed start shows up only in
        /// the trace output.
        /// </summary>
        public OCR(IPDFReaderController pdfReaderController)
		{
            this.pdfReaderController = pdfReaderController;
            InitialiseEngine();
		}

        /// <summary>
        /// Returns true once the engine reference and the progress window with its localized
        /// caption are ready, and false if either step throws, after tracing the error.
        /// </summary>
        public bool InitialiseEngine()
        {
            try
            {
                UInt32 ret = 0;
                try
                {
                    FREngineObj = ABBYYEngineManager.EngineManager_OLD.GetInstance().GetEngineReference();
                    viewModel = new CommonControls.ProgressViewModel();
                    viewModel.Window = new CommonControls.Progress();
                    viewModel.Window.DataContext = viewModel;
                    viewModel.ProgressText = CommonControls.Resources.Instance.GetLocalizedValue("MiscellaneousScanningProgress");
                }
                catch (Exception er)
                {
                    Trace.WriteLine("Error in GetEngineObject in OCRUtils. Error as follows: " + er.Message + " --- " + er.StackTrace);
                    return false;
                }

                if (ret != 0)
                {
                    Trace.WriteLine("Error in GetEngineObject in OCRUtils. Error as follows: " + ret.ToString());
                }

                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Error in method: " + ex.ToString());
                return false;
            }
        }



        /// <summary>
        /// Asks the engine manager singleton to kill its engine and reports true without checking
        /// the outcome.
        /// </summary>
        public bool ShutDownEngine()
        {
            ABBYYEngineManager.EngineManager_OLD.GetInstance().KillEngine();
            return true;
        }

        /// <summary>
        /// Converts a list of images into one document. It returns false for an empty list, a set
        /// cancel flag, a dismissed save dialog or any exception, and returns true after
        /// ConvertFile and LaunchFile finish.
        /// </summary>
        public bool PerformOCROnImages(List<string> imageFiles, string destination, OutputType outputType)
        {
            bool returnValue = false;
            string _destinationFile = string.Empty;
            string fileExtension = ".pdf";

            try
            {
                // An empty list returns false before any dialog or window appears.
                if (imageFiles.Count == 0)
                {
                    return returnValue;
                }

                // Maps the enum to its extension. With no matching case, _outputType keeps its
                // previous value while the extension stays .pdf.
                switch (outputType)
                {
                    case OutputType.Word:
                        _outputType = OutputType.Word;
                        fileExtension = ".docx";
                        break;
                    case OutputType.PDF:
                        _outputType = OutputType.PDF;
                        fileExtension = ".pdf";
                        break;
                    case OutputType.Web:
                        _outputType = OutputType.Web;
                        fileExtension = ".html";
                        break;
                    case OutputType.ePub:
                        _outputType = OutputType.ePub;
                        fileExtension = ".epub";
                        break;
                }

                if (CancelScanning)
                    return returnValue;



                // The AutoSave setting decides between asking the user and writing straight to the
                // default location.
                if (!ApplicationSettings.Instance.Scanning.AutoSave)
                {
                    SaveFileDialog saveDialog = new SaveFileDialog();
                    // The filter text uses the enum name, e.g. OutputType.Word gives "Word files
                    // (*.docx)| *.docx".
                    saveDialog.Filter = Enum.GetName(typeof(OutputType), outputType) + " files (*" + fileExtension + ")| *" + fileExtension;
                    if (saveDialog.ShowDialog() != DialogResult.OK)
                        return returnValue;
                    _destinationFile = saveDialog.FileName;
                }
                else
                {
                  
                    // The default folder, name and extension are joined directly, with no check
                    // for an existing file, e.g. folder C:\Scans and name Doc give
                    // C:\Scans\Doc.pdf.
                    _destinationFile = ApplicationSettings.Instance.Scanning.DefaultFilePath + "\\" + ApplicationSettings.Instance.Scanning.DefaultFileName + fileExtension;
                    
                }
               // The window stays up through conversion and launch, and the catch block closes it
               // if either throws.
               viewModel.Window.Show();

                ConvertFile(imageFiles.ToArray(), _outputType, true, true, _destinationFile);

            
                LaunchFile(_destinationFile);
                viewModel.Window.Close();

                returnValue = true;

            }
            catch (Exception er)
            {
                Trace.WriteLine("Error Scanning from device: " + er.Message);
                if (viewModel != null)
                    viewModel.Window.Close();
            }
            return returnValue;
        }


        /// <summary>
        /// Converts the single file named by _inputFile, choosing the output by name (word, pdf,
        /// web or epub); the result is true only when conversion and launch complete.
        /// </summary>
        public bool OCRImageFromDevice(string _output, string _destination, string _inputFile)
	    {
            bool returnValue = false;
            string[] paths;
            string _destinationFile = string.Empty;

            string fileExtension = ".pdf";

            try
            {
                // ConvertFile takes an array, so the one input path is wrapped in a one-element
                // array.
                paths = new string[1];
                paths[0] = _inputFile;

                // ToLower makes the match case-insensitive, so "PDF" and "Pdf" both select .pdf.
                // An unknown name leaves _outputType from the previous call and the extension at
                // .pdf.
                switch (_output.ToLower())
                {
                    case "word":
                        _outputType = OutputType.Word;
                        fileExtension = ".docx";
                        break;
                    case "pdf":
                        _outputType = OutputType.PDF;
                        fileExtension = ".pdf";
                        break;
                    case "web":
                        _outputType = OutputType.Web;
                        fileExtension = ".html";
                        break;
                    case "epub":
                        _outputType = OutputType.ePub;
                        fileExtension = ".epub";
                        break;
                }

                if (CancelScanning)
                    return returnValue;
                

                    if (!ApplicationSettings.Instance.Scanning.AutoSave)
                    {
                        SaveFileDialog saveDialog = new SaveFileDialog();
                        // The filter shows the caller's text as given, e.g. "epub" yields "epub
                        // files (*.epub)| *.epub".
                        saveDialog.Filter = _output + " files (*" + fileExtension + ")| *" + fileExtension;
                        if (saveDialog.ShowDialog() != DialogResult.OK)
                            return returnValue;
                        _destinationFile = saveDialog.FileName;
                    }
                    else
                    {
                        // When the default file already exists, numbered names from 1 to 999 are
                        // tried, e.g. if Doc.pdf is taken and Doc1.pdf is free, the result is
                        // Doc1.pdf. If all 999 exist, _destinationFile stays empty.
                        if (System.IO.File.Exists(ApplicationSettings.Instance.Scanning.DefaultFilePath + "\\" + ApplicationSettings.Instance.Scanning.DefaultFileName + fileExtension))
                        {
                            for (int k = 1; k<1000; k++)
                            {
                                if (!System.IO.File.Exists(ApplicationSettings.Instance.Scanning.DefaultFilePath + "\\" + ApplicationSettings.Instance.Scanning.DefaultFileName + k.ToString() + fileExtension))
                                {
                                    _destinationFile = ApplicationSettings.Instance.Scanning.DefaultFilePath + "\\" + ApplicationSettings.Instance.Scanning.DefaultFileName + k.ToString() + fileExtension;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            
                            _destinationFile = ApplicationSettings.Instance.Scanning.DefaultFilePath + "\\" + ApplicationSettings.Instance.Scanning.DefaultFileName + fileExtension; 
                        }
                        

                    }

                viewModel.Window.Show();

                
                ConvertFile(paths, _outputType, true, true, _destinationFile);

                LaunchFile(_destinationFile);
                viewModel.Window.Close();

                returnValue = true;

            }
            catch (Exception er)
            {
                Trace.WriteLine("Error Scanning from device: " +er.Message);
                if (viewModel != null)
                    viewModel.Window.Close();
            }
            return returnValue;
	    }

        /// <summary>
        /// Converts several files, each optionally limited to a page range. _fromPageNum and
        /// _toPageNum are indexed in step with _files and must be at least as long. The dialog or
        /// default-path choice replaces _destinationFile, except when all numbered default names
        /// are taken; in that case the caller's value is used.
        /// </summary>
        public bool OCRImageFromFile(List<string> _files, string _output, string _destinationFile, List<double> _fromPageNum, List<double> _toPageNum)
        {
            bool returnValue = false;
            ArrayList _inputFiles = new ArrayList();
            string fileExtension=".pdf";
            FREngine.StringsCollection coll;
            FREngine.StringsCollection imageArray;
            try {


                    // Same mapping as OCRImageFromDevice: output names are compared in lower case,
                    // and an unknown name keeps the previous format with a .pdf extension.
                    switch (_output.ToLower())
                    {
                        case "word":
                            _outputType = OutputType.Word;
                            fileExtension = ".docx";
                            break;
                        case "pdf":
                            _outputType = OutputType.PDF;
                            fileExtension = ".pdf";
                            break;
                        case "web":
                            _outputType = OutputType.Web;
                            fileExtension = ".html";
                            break;
                        case "epub":
                            _outputType = OutputType.ePub;
                            fileExtension = ".epub";
                            break;
                    }

                    // A dismissed dialog returns false before the progress window is shown.
                    if (!ApplicationSettings.Instance.Scanning.AutoSave)
                    {
                        SaveFileDialog saveDialog = new SaveFileDialog();
                        saveDialog.Filter = _output + " files (*" + fileExtension + ")| *" + fileExtension;
                        if (saveDialog.ShowDialog() != DialogResult.OK)
                            return false;
                        _destinationFile = saveDialog.FileName;
                    }
                    else
                    {
                        // Same numbered-name search as OCRImageFromDevice, except that when all
                        // 999 names exist, the caller's _destinationFile is kept.
                        if (System.IO.File.Exists(ApplicationSettings.Instance.Scanning.DefaultFilePath + "\\" + ApplicationSettings.Instance.Scanning.DefaultFileName + fileExtension))
                        {
                            for (int k = 1; k<1000; k++)
                            {
                                if (!System.IO.File.Exists(ApplicationSettings.Instance.Scanning.DefaultFilePath + "\\" + ApplicationSettings.Instance.Scanning.DefaultFileName + k.ToString() + fileExtension))
                                {
                                    _destinationFile = ApplicationSettings.Instance.Scanning.DefaultFilePath + "\\" + ApplicationSettings.Instance.Scanning.DefaultFileName + k.ToString() + fileExtension;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            _destinationFile = ApplicationSettings.Instance.Scanning.DefaultFilePath + "\\" + ApplicationSettings.Instance.Scanning.DefaultFileName + fileExtension; 
                        }
                    }

                viewModel.Window.Show();
                // Files whose end page is above 1 are split into per-page images. Others,
                // including ranges that end at page 1, are passed through as they are.
                for (int i=0; i<=_files.Count-1; i++ )
                {
                    if (_toPageNum[i] > 1)
                        {
                            coll = FREngineObj.CreateStringsCollection();
                            imageArray = FREngineObj.CreateStringsCollection();
                            FREngine.StringsCollection _returnCollection=FREngineObj.CreateStringsCollection();
                            // Page numbers are one-based and inclusive, but PrepareImageFile takes
                            // a zero-based index, hence j - 1; e.g. pages 2 to 4 prepare indices
                            // 1, 2 and 3. The int cast truncates a fractional start such as 2.5 to
                            // 2.
                            for (int j = (int) _fromPageNum[i]; j<= _toPageNum[i]; j++)
                            {
                                FREngine.DocumentInfo docinfo = null;
                                int d = j - 1;
                                // Each page is prepared into the TEMP folder, and only the first
                                // path in the returned collection is kept for that page.
                                imageArray = FREngineObj.PrepareImageFile((string)_files[i], Environment.GetEnvironmentVariable("TEMP"), null, d, null, docinfo);
                                coll.Add(imageArray.Item(0));
                                _returnCollection.Add(imageArray.Item(0));
                            }
                            for (int k=0; k<coll.Count; k++)
                            {
                                _inputFiles.Add(coll.Item(k));
                            }
                        
                        }
                        else
                        {
                            _inputFiles.Add(_files[i]);
                        }
                }
             
               

                // ToArray(typeof(string)) yields a string[] of prepared page images and untouched
                // files, in input order.
                ConvertFile((string[])_inputFiles.ToArray(typeof(string)), _outputType, true, false, _destinationFile);


                LaunchFile(_destinationFile);
                returnValue = true;
            }
            catch (Exception)
            {
                // Any failure closes the window and returns false without tracing the exception.
                if (viewModel != null)
                    viewModel.Window.Close();
            }
            finally
            {
                // The finally block closes the progress window on every path, including success
                // after LaunchFile has run.
                coll = null;
                _inputFiles = null;
                imageArray = null;
                if (viewModel != null)
                    viewModel.Window.Close();
            }
            return returnValue;
        }


        /// <summary>
        /// Asks the engine for the number of pages in the given file. 0 stands both for a real zero
        /// and for any error, which is traced.
        /// </summary>
        public int GetPageCountFromFile(string _file)
        {
            int iCount = 0;
            try
            {
                iCount = FREngineObj.GetNumberOfPagesInImageFile(_file, null);
            }
            catch (Exception er)
            {
                Trace.WriteLine("Error in GetNumPages in OCRUtils. Error as follows: " + er.Message + " --- " + er.StackTrace);
            }
            return iCount;
        }

        /// <summary>
        /// Builds a temporary bitmap path from an index, e.g. i = 3 gives TempScan3.bmp inside the
        /// folder named by the TEMP variable.
        /// </summary>
        public string GetFileName(int i)
        {
            return (Environment.GetEnvironmentVariable("TEMP") + "\\TempScan" + i.ToString() + ".bmp");
        }
        /// <summary>
        /// Picks the extension the same way as the entry points, then tries candidate paths until
        /// File.Exists returns false: the unnumbered one first, then with counter 1, 2 and so on.
        /// </summary>
        private string GetPathToFile(string _filePath, string _fileName, OutputType _output)
        {
           
            string suffix = ".pdf";
            int counter=1;
            string Original = _filePath;
            switch (_output)
            {
                case OutputType.Word:
                    suffix = ".docx";
                    break;
                case OutputType.PDF:
                    suffix = ".pdf";
                    break;
                case OutputType.Web:
                    suffix = ".html";
                    break;
                case OutputType.ePub:
                    suffix = ".epub";
                    break;
            }
            


            _filePath = Original + _fileName + "\\" + suffix;
            while (File.Exists(_filePath))
                _filePath = Original + _fileName + (counter++).ToString() + "\\" + suffix;

                return _filePath;
        }

        /// <summary>
        /// Maps the output type to an engine export format. Word becomes DOCX only when
        /// WordInstalled finds the Word.Application class and RTF otherwise. An unmatched type
        /// falls back to Unicode plain text.
        /// </summary>
        private FileExportFormatEnum GetExportType(OutputType ot)
        {
            FileExportFormatEnum _exportType = FileExportFormatEnum.FEF_TextUnicodeDefaults;
            switch (ot)
            {
                case OutputType.Word:
                    if (WordInstalled())
                    {
                        _exportType = FileExportFormatEnum.FEF_DOCX;
                    }
                    else
                    {
                        _exportType = FileExportFormatEnum.FEF_RTF;
                    }
                    break;
                case OutputType.PDF:
                    _exportType = FileExportFormatEnum.FEF_PDF;
                    break;
                case OutputType.Web:
                    _exportType = FileExportFormatEnum.FEF_HTMLUnicodeDefaults;
                    break;
                case OutputType.ePub:
                    _exportType = FileExportFormatEnum.FEF_EPUB;
                    break;
            }
            return _exportType;
        }

        /// <summary>
        /// Looks for the Word.Application key under HKEY_CLASSES_ROOT, where a registered Word
        /// automation class appears. Registry errors are traced and reported as false.
        /// </summary>
        public static bool WordInstalled()
        {
            bool WordInstalled = false;

            try
            {
                using (Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("Word.Application"))
                {
                    if (regKey != null)
                    {
                        WordInstalled = true;
                    }
                }
            }
            catch (Exception ex )
            {
                Trace.WriteLine("Error in word installed: " + ex.Message );
            }

            return WordInstalled;

        }

        /// <summary>
        /// Reads the recognition language from ScanningLanguages.ini in the admin folder, adding a
        /// separator only when the path lacks a trailing backslash. Only the first line is used,
        /// and the text between its first '=' and any next '=' is returned, e.g. "Language=English"
        /// gives "English". A missing file keeps the default French.
        /// </summary>
        private string GetLanguages()
        {
            string recLanguage = "French"; 
                string adminPath = ApplicationSettings.Instance.CurrentPath.AdminPath;
                try
                {
                    if (adminPath.EndsWith("\\"))
                    {
                        adminPath += "ScanningLanguages.ini";
                    }
                    else
                    {
                        adminPath += "\\ScanningLanguages.ini";
                    }

                    if (File.Exists(adminPath))
                    {
                        StreamReader sr = new StreamReader(adminPath);
                        // Peek returns -1 at end of stream, so an empty file skips the read and
                        // keeps the default.
                        if (sr.Peek() > 0)
                        {
                            recLanguage = sr.ReadLine(); 
                            // If the line has no '=', indexing [1] throws, and the catch returns
                            // the whole line, because recLanguage already holds it.
                            recLanguage = recLanguage.Split(new char[] { '=' })[1];
                        }
                    }

                    return recLanguage;
                }
                catch (Exception ex)
                {
                    Trace.WriteLine("Error: " + "scanning language exception." + ex.Message);
                    return recLanguage;
                }
        }

        /// <summary>
        /// Returns null when creation throws.
        /// </summary>
        private object GetExportParamsObject(OutputType _outputType)
        {
            // Builds engine export parameters for the given type from the Scanning settings. An
            // unmatched type also yields null, and callers must cast the result to the matching
            // params class before use.
            object CurrentExportObject = null;
            try
            {
                switch (_outputType)
                {
                    case OutputType.Word:
                        RTFExportParams _Word = FREngineObj.CreateRTFExportParams();
                        // MSWordRetainFormat false selects exact-copy page synthesis. True selects
                        // plain text with page breaks, pictures and text colour dropped, a
                        // black-and-white background, a user-defined paper size and picture
                        // resolution taken from the DPI setting.
                        if (ApplicationSettings.Instance.Scanning.MSWordRetainFormat == false)
                        {
                            _Word.PageSynthesisMode = FREngine.RTFPageSynthesisModeEnum.PSM_RTFExactCopy;
                        }
                        else
                        {
                            _Word.PageSynthesisMode = RTFPageSynthesisModeEnum.PSM_RTFPlainText;
                            _Word.KeepPageBreaks = ThreeStatePropertyValueEnum.TSPV_No;
                            _Word.WritePictures = false;
                            _Word.KeepTextColor = false;
                            _Word.BackgroundColorMode = BackgroundColorModeEnum.BCM_BlackWhite;
                            _Word.PaperSizeParams.PaperSizeMode = PaperSizeModeEnum.PSM_UserDefined;
                            _Word.PictureExportParams.Resolution = ApplicationSettings.Instance.Scanning.DPI;
                        }

                        CurrentExportObject = _Word;
                        _Word = null;
                        break;
                    case OutputType.PDF:
                        PDFExportParams _PDF = FREngineObj.CreatePDFExportParams();
                        // MRC is off and resolution follows the DPI setting. PdfTextOnly chooses
                        // text-only output at maximum quality; otherwise it is image-over-text at
                        // minimum size.
                        _PDF.MRCMode = PDFMRCModeEnum.MRC_Disable;
                        _PDF.Resolution = ApplicationSettings.Instance.Scanning.DPI;
                        if(ApplicationSettings.Instance.Scanning.PdfTextOnly)
                        {
                            _PDF.TextExportMode = FREngine.PDFExportModeEnum.PEM_TextOnly;
                            _PDF.Scenario = FREngine.PDFExportScenarioEnum.PES_MaxQuality;
                        }
                        else
                        {
                            _PDF.TextExportMode = FREngine.PDFExportModeEnum.PEM_ImageOnText;
                            _PDF.Scenario = FREngine.PDFExportScenarioEnum.PES_MinSize;
                        }
                        CurrentExportObject = _PDF;
                        _PDF = null;
                        break;

                    case OutputType.Web:
                        HTMLExportParams _Web = FREngineObj.CreateHTMLExportParams();
                        // The HTML output is split into separate files at second-level headings.
                        _Web.SplitDocumentToFiles = FREngine.HTMLDocumentSplittingModeEnum.HDSM_Heading_2;
                        CurrentExportObject = _Web;
                        break;
                    case OutputType.ePub:
                        FREngine.EBookExportParams _ePub = FREngineObj.CreateEBookExportParams();
                        _ePub.FontFormattingMode = FREngine.FontFormattingModeEnum.FAM_Full;
                        // The cover flag mirrors the CoverFirstPage setting.
                        if (ApplicationSettings.Instance.Scanning.CoverFirstPage)
                        {
                            _ePub.TreatFirstPageAsCover = true;
                        }
                        else
                        {
                            _ePub.TreatFirstPageAsCover = false;
                        }

                        CurrentExportObject = _ePub;
                        _PDF = null;
                        break;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Error in getting export params: " +  ex.Message);
            }

            return CurrentExportObject;
        }


        /// <summary>
        /// Engine progress callback: setting Cancel to true asks the engine to stop. When
        /// CancelScanning is false, Cancel is left as the engine passed it.
        /// </summary>
        private void frDoc_OnProgress(FREngine.FRDocument Sender, int Percentage, ref bool Cancel)
        {
            if (CancelScanning)
            { Cancel = CancelScanning; }
        }

        /// <summary>
        /// Opens the finished file. Any path containing ".pdf" goes to pdfReaderController and
        /// returns true. Otherwise, when TS_ORIGIN is set, the file goes to AppLauncher.exe in that
        /// variable's folder; if it is not set, a program found in the registry is started.
        /// Failures return false, with an explorer.exe fallback for "class not registered" errors.
        /// </summary>
        private bool LaunchFile(string strFile)
        {
            bool bFileOpened = false;
            string strPath = "";
            bool bIsJalnetroVista = false;
            string strOriginalFilename = "";
            string tempSaveFile = "";
            string tempPrintSaveLoc = "";
            bool bIsVista = false;

            try
            {
                string strOrigin = Environment.GetEnvironmentVariable("TS_ORIGIN");

                if (strOrigin != null)
                {
                    // Keeps only the directory part, e.g. C:\Apps\Tool\run.exe becomes
                    // C:\Apps\Tool. A value without a backslash makes LastIndexOf return -1, so
                    // Substring throws into the outer catch.
                    strOrigin = strOrigin.Substring(0, strOrigin.LastIndexOf("\\"));
                    strPath = strOrigin;
                    bIsJalnetroVista = true;
                }

                if ((Environment.OSVersion.Version.Major >= 6))
                {
                    switch (Environment.OSVersion.Version.Minor)
                    {
                        case 1:
                            //  Windows 7
                            bIsVista = true;
                            break;
                        case 2:
                            // Windows 8
                            break;
                    }
                }

                // IndexOf matches ".pdf" anywhere in the path and is case-sensitive, so report.PDF
                // does not take this branch.
                if (strFile.IndexOf(".pdf") != -1)
                {
                    pdfReaderController.OpenPDFReader(strFile);
                    return true;
                }

                if (bIsJalnetroVista)
                {
                    System.Diagnostics.Process.Start(strPath + "\\AppLauncher.exe", strFile);
                }
                else
                {
                    
                    Microsoft.Win32.RegistryKey classesRoot = Microsoft.Win32.Registry.ClassesRoot;
                    bool useAcrobatOpenCommand = false;

                    
                    try
                    {
                        // Takes the default value of the HKEY_CLASSES_ROOT root and opens its
                        // Shell\Open\Command subkey. The command loses its last five characters,
                        // e.g. "app.exe" "%1" becomes "app.exe". The document path is parked in
                        // tempSaveFile meanwhile. If any lookup throws, strFile keeps the document
                        // path, so the shell later opens it through its file association.
                        string regkey3 = classesRoot.GetValue("").ToString();
                        Microsoft.Win32.RegistryKey keyRoot3 = Microsoft.Win32.Registry.ClassesRoot;
                        Microsoft.Win32.RegistryKey exeCommand3 = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(regkey3 + "\\Shell\\Open\\Command");

                        tempSaveFile = strFile;
                        strFile = exeCommand3.GetValue("").ToString();
                        strFile = strFile.Substring(0, strFile.Length - 5);
                        useAcrobatOpenCommand = false;
                    }
                    catch (Exception ex)
                    {
                        //do nothing if exception occurs
                    }

                    try
                    {
                        if (useAcrobatOpenCommand)
                        {
                            Microsoft.Win32.RegistryKey keyRoot4 = Microsoft.Win32.Registry.ClassesRoot;
                            Microsoft.Win32.RegistryKey exeCommand4 = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("AcroExch.Document.7\\Shell\\Open\\Command");
                            tempSaveFile = strFile;
                            strFile = exeCommand4.GetValue("").ToString();
                            strFile = strFile.Substring(0, strFile.Length - 5);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBoxDialog msg = new MessageBoxDialog();
                        msg.MessageText = "To view the pdf file, please install a version of Adobe Acrobat or Reader. This will also allow the text in the document to be spoken with PDF Aloud.";
                        msg.WindowTitle = "Read&Write";
                        msg.ShowDialog();
                        return bFileOpened;
                    }

                    // UseShellExecute lets FileName be either a program or a document. strFile is
                    // restored from tempSaveFile only after its current value has been copied into
                    // FileName.
                    System.Diagnostics.Process newProcess = new System.Diagnostics.Process();

                    newProcess.StartInfo.FileName = strFile;
                    strFile = tempSaveFile;
                    newProcess.StartInfo.Arguments = "";
                    newProcess.StartInfo.UseShellExecute = true;
                    bFileOpened = newProcess.Start();
                }

                return bFileOpened;
            }
            catch (Exception ex)
            {
                // The recovery depends on the exception text. A "class not registered" message,
                // matched case-insensitively, retries through explorer.exe with the path as
                // argument. If that retry throws, the original error is traced and false is
                // returned.
                try
                {
                    if (ex.Message.ToLower().Contains("class not registered"))
                    {
                        System.Diagnostics.Process newProcess = new System.Diagnostics.Process();

                        newProcess.StartInfo.FileName = "explorer.exe";
                        newProcess.StartInfo.Arguments = strFile;
                        newProcess.StartInfo.UseShellExecute = true;
                        bFileOpened = newProcess.Start();
                        return bFileOpened;
                    }
                }
                catch (Exception e)
                {
                    string DebugLog = "Error in LaunchFile in OCRUtils. Error as follows: " + ex.Message + " --- " + ex.StackTrace;
                    Trace.WriteLine(DebugLog);

                    return false;

                }


                // Only the exact English message for a file type with no associated program brings
                // up a warning box; every other error returns false silently.
                if (ex.Message.CompareTo("No application is associated with the specified file for this operation") == 0)
                {
                    System.Windows.Forms.MessageBox.Show("Windows cannot find a suitable program to open the file.", "No Suitable Program Found", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                return false;

            }
        }

        /// <summary>
        /// Returns true whenever HKEY_CLASSES_ROOT has a .pdf key, whatever program that
        /// association names. Lookup errors are traced and give false.
        /// </summary>
        private bool IsAdobeReaderInstalled()
        {
            bool retValue = false;
            try
            {
                if (Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(".pdf") == null)
                {
                    retValue = false;
                }
                else
                {
                    retValue = true;
                }
            }
            catch (Exception ex)
            {
                retValue = false;
                Trace.WriteLine("Error in method: " + ex.ToString());
            }

            return retValue;
        }
    }
}
