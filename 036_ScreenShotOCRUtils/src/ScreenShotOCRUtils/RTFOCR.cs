/*
 * Takes a screenshot bitmap, runs it through the ABBYY FineReader Engine and hands the recognised
 * text to Word. It does this by opening a new document, by launching the exported file, or by
 * pasting at the end of the active document in a running Word. OCR drives the whole flow: it reads
 * the screen resolution, processes the bitmap and picks .docx when Word is running or can be
 * started, otherwise .rtf. It then exports to a free numbered Screenshot file under TEMP and
 * chooses a delivery path. IsWordOpen, IsMSWordInstalled, AppendToExistingMSWordDoc and launchFile
 * serve those choices. AppendToExistingMSWordDoc reaches the running Word through a window-class
 * lookup, EnumChildProc and AccessibleObjectFromWindow.
 */
using System;
using System.Drawing;
using System.Text;
using System.IO;
using System.Threading;
using System.Reflection;
using System.Runtime.InteropServices;
using ABBYYEngineManager;
using CommonControls;
using FREngine;
using Word = Microsoft.Office.Interop.Word;
using Microsoft.Win32;
using System.Diagnostics;
using System.Windows.Forms;
using System.Windows;

namespace ScreenShotOCRUtils
{
    public class RTFOCR
    {
        // GetDeviceCaps indexes for the screen resolution.
        private const int LOGPIXELSX = 88;
        private const int LOGPIXELSY = 90;

        private FREngine.DocumentInfo docInfo;

        [DllImport("ole32.dll", PreserveSig = false, CharSet = CharSet.Unicode, ExactSpelling = true)]
        private static extern void CoDisconnectObject([MarshalAs(UnmanagedType.IUnknown)] object pUnk
                               , UInt32 dwReserved);

        [DllImport(@"Data\FREngine.dll", CharSet = CharSet.Unicode)]
        static extern UInt32 GetEngineObject(string devSN, string reserved1, string reserved2, ref FREngine.IEngine engine);
        [DllImport(@"Data\FREngine.dll", CharSet = CharSet.Unicode)]
        static extern UInt32 DeinitializeEngine();
        [DllImport("Kernel32.dll", CharSet = CharSet.Ansi)]
        private static extern int GetPrivateProfileString(string ApplicationName, string KeyName, string DefVal, StringBuilder ReturnedString, int Size, string FileName);
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]

        static extern IntPtr GetDC(IntPtr hwnd);

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]

        static extern int ReleaseDC(IntPtr hwnd, IntPtr hdc);
        [DllImport("GDI32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern int GetDeviceCaps(IntPtr hdc, int index);

        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        delegate bool EnumChildCallback(int hwnd, ref int lParam);

        [DllImport("user32.dll")]

        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll")]
        static extern uint SetForegroundWindow(uint _hWnd);

        [DllImport("Oleacc.dll")]
        static extern int AccessibleObjectFromWindow(int hwnd, uint dwObjectID, byte[] riid, ref Word.Window ptr);

        [DllImport("User32.dll")]
        private static extern bool EnumChildWindows(int hWndParent, EnumChildCallback lpEnumFunc, ref int lParam);

        [DllImport("User32.dll")]
        private static extern int GetClassName(int hWnd, StringBuilder lpClassName, int nMaxCount);

        /// <summary>
        /// Callback for EnumChildWindows. The first child whose class name is _WwG has its handle
        /// written to lParam, and returning false stops the enumeration; lParam stays 0 when no
        /// child matches.
        /// </summary>
        private static bool EnumChildProc(int hwndChild, ref int lParam)
        {
            StringBuilder buf = new StringBuilder(128);
            GetClassName(hwndChild, buf, 128);
            if (buf.ToString() == "_WwG")
            {
                lParam = hwndChild;
                return false;
            }
            return true;
        }

        // Takes the Screenshot image, OCRs it, and opens the text as a document
        public void OCR(Bitmap MyBit, bool blnAppendToMSWordDoc)
        {
            // The progress window is shown before the slow engine work, and it is closed both at
            // the end of the success path and in the catch.
            Progress pWindow = new Progress();
            ProgressViewModel pVM = new ProgressViewModel();
            bool bAppendedToWordDoc = false;
            IntPtr hbit = IntPtr.Zero;

            try
            {
                // Show the Progress bar as the Buffer usually takes 5 seconds
                pVM = new ProgressViewModel();
                pVM.Window = pWindow;			// Inject dependency
                pVM.Window.DataContext = pVM;
                pVM.Window.Show();

                String orgFileNameWithPath = Environment.GetEnvironmentVariable("TEMP") + "\\JalnetroTempBmp.bmp";
                // newFileNameWithPath starts as TEMP\Screenshot.rtf and keeps that value if all
                // 1000 numbered names below are taken. sAppendFilePath copies this starting value.
                String newFileNameWithPath = Environment.GetEnvironmentVariable("TEMP") + "\\Screenshot.rtf";

                bool bOpenWordCopiedToAnotherDoc = false;
                String sAppendFilePath = newFileNameWithPath;

                // The engine is a shared instance taken from EngineManager_OLD and is killed only
                // at the end of the successful path.
                FREngine.IEngine pEngine = EngineManager_OLD.GetInstance().GetEngineReference();

                // Determine the Screenshot image resolution
                IntPtr dc = GetDC(IntPtr.Zero);
                // GetDC with a zero window handle gives the screen's device context; if that
                // fails, the method returns before any engine work.
                if (IntPtr.Zero == dc)
                {
                    Trace.WriteLine("Failed to get device handle");
                    return;
                }
                // The screen's dots per inch are passed to OpenBitmap as the image resolution, so
                // the engine reads the screenshot at the screen's own scale.
                int ih_ScreenshotXAttributes = GetDeviceCaps(dc, LOGPIXELSX);
                int ih_ScreenshotYAttributes = GetDeviceCaps(dc, LOGPIXELSY);
                // The device context is released right after the two reads and is not needed
                // again.
                ReleaseDC(IntPtr.Zero, dc);

                // Pass the Screenshot to the ABBY Engine
                hbit = MyBit.GetHbitmap();
                // The GDI bitmap handle from GetHbitmap is cast to int for the engine. It is freed
                // with DeleteObject on both the success path and the error path.
                FREngine.ImageDocument imgDoc = pEngine.OpenBitmap((int)hbit,
                    ih_ScreenshotXAttributes, ih_ScreenshotYAttributes, null);
                FREngine.Layout layout = pEngine.CreateLayout();

                FREngine.DocumentProcessingParams pDocumentProcessingParams = pEngine.CreateDocumentProcessingParams();

                // Page processing parameters
                FREngine.PageProcessingParams pPageProcessingParams = pEngine.CreatePageProcessingParams();
                // The page parameters only take effect once attached to the document parameters
                // that Process receives.
                pDocumentProcessingParams.PageProcessingParams = pPageProcessingParams;

                // Read the Screenshot image
                FREngine.FRDocument pFRDocument = pEngine.CreateFRDocument();
                pFRDocument.AddImageDocument(imgDoc);
                // Process runs recognition on the added image, and the result stays in pFRDocument
                // until Export writes it out.
                pFRDocument.Process(pDocumentProcessingParams);

                String _newFileNameWithPath = Environment.GetEnvironmentVariable("TEMP") +
                    "\\Screenshot";

                String sExportFileExtension = ".rtf";
                // IsWordOpen only checks for a running WINWORD process. When Word is not running,
                // IsMSWordInstalled starts and quits Word to test for it, which adds a
                // three-second wait, and .docx is used if that works, .rtf otherwise.
                bOpenWordCopiedToAnotherDoc = IsWordOpen(blnAppendToMSWordDoc);
                if (!bOpenWordCopiedToAnotherDoc)
                {
                    //Word is not open, so see if it is installed. If so use Word docx format. If not, rtf.
                    if (IsMSWordInstalled())
                    {
                        sExportFileExtension = ".docx";
                    }
                }
                else
                {
                    sExportFileExtension = ".docx";
                }

                // So that each OCRs don't override each other
                for (int i = 0; i < 1000; i++)
                {
                    // Tries Screenshot0 through Screenshot999 with the chosen extension and takes
                    // the first that does not exist. For example, with Screenshot0.docx and
                    // Screenshot1.docx present, the file is Screenshot2.docx.
                    if (!File.Exists(_newFileNameWithPath + i + sExportFileExtension))
                    {
                        newFileNameWithPath = _newFileNameWithPath + i + sExportFileExtension;
                        break;
                    }
                }

                // The same RTF export parameter object is used for both the RTF and the DOCX
                // export. Background color is not saved and text color is not kept.
                FREngine.RTFExportParams pEx = pEngine.CreateRTFExportParams();
                //Set it to an A4 page size.
                pEx.PaperSizeParams.PaperSizeMode = FREngine.PaperSizeModeEnum.PSM_UserDefined;
                pEx.PaperSizeParams.PaperWidth = 11909;
                pEx.PaperSizeParams.PaperHeight = 16834;
                pEx.BackgroundColorMode = FREngine.BackgroundColorModeEnum.BCM_DontSave;
                pEx.KeepTextColor = false;

                //Export so that Word can open it
                if (sExportFileExtension == ".rtf")
                {
                    pFRDocument.Export(newFileNameWithPath, FREngine.FileExportFormatEnum.FEF_RTF,
                       pEx);
                }
                else
                {
                    pFRDocument.Export(newFileNameWithPath, FREngine.FileExportFormatEnum.FEF_DOCX,
                       pEx);
                }

                // Only when Word was not running and no append was asked does this start a new
                // Word, open the exported file, set margins and make Word visible.
                if (!bOpenWordCopiedToAnotherDoc && !blnAppendToMSWordDoc)
                {
                    //Open the exported document in a new Word instance
                    Type wordtype = Type.GetTypeFromCLSID(new Guid("000209FF-0000-0000-C000-000000000046"));
                    //Note: the above is a workaround for VS .Net CREATEOBJECT bug
                    //need to cast as _Application later to avoid compiler warning "cast redundant"
                    Word.Application oWord = (Word.Application)(Activator.CreateInstance(wordtype));

                    object file = newFileNameWithPath;
                    object missing = Missing.Value;

                    // FormatRTF fills the ReadOnly slot, so false opens the file as writable.
                    object FormatRTF = false;
                    //Need the below settings to keep the Reveal session
                    //when re-opening an existing document
                    object OpenAndRepair = true;

                    Word.Document oDoc = oWord.Documents.Open(ref file,//Filename
                    ref missing,//ConfirmConversions
                    ref FormatRTF,//ReadOnly
                    ref missing,//AddToRecentFiles
                    ref missing,//PasswordDocument
                    ref missing,//PasswordTemplate
                    ref missing,//Revert
                    ref missing,//WritePasswordDocument
                    ref missing,//WritePasswordTemplate
                    ref missing,//Format
                    ref missing,//Encoding
                    ref OpenAndRepair); // Open and Repair

                    //Setting the default margins for the word document
                    oDoc.PageSetup.TopMargin = 72; //points of space between top of text and page edge
                    oDoc.PageSetup.BottomMargin = 72;
                    oDoc.PageSetup.LeftMargin = 72;
                    oDoc.PageSetup.RightMargin = 72;
                    oWord.Visible = true;

                }
                // Appending needs both a running Word and the caller's request. Any other
                // combination other than the new-Word case ends in launchFile below.
                if (bOpenWordCopiedToAnotherDoc && blnAppendToMSWordDoc)
                {
                    bAppendedToWordDoc = AppendToExistingMSWordDoc(sAppendFilePath, newFileNameWithPath);
                }

                // Cleanup runs in this order: progress window, FR document, bitmap handle, then
                // engine. hbit is set to zero so the catch cannot delete the handle a second time.
                pWindow.Close();
                pFRDocument.Close();
                DeleteObject(hbit);
                hbit = IntPtr.Zero;
                ABBYYEngineManager.EngineManager_OLD.GetInstance().KillEngine();

                // Skipped when the new-Word branch above has opened the file.
                if (!bAppendedToWordDoc && (bOpenWordCopiedToAnotherDoc || blnAppendToMSWordDoc))
                {
                    //If we've made it this far in the function, just launch the file already written to disk.         
                    launchFile(newFileNameWithPath);
                }

            }
            catch (Exception ex)
            {
                // Only the progress window and the bitmap handle are closed here; the FR document and
                // the engine are left as they are.
                Trace.WriteLine("Error in method: " + ex.ToString());
                pWindow.Close();
                if (hbit != IntPtr.Zero)
                    DeleteObject(hbit);
            }

        }

        /// <summary>
        /// Returns true only when the whole paste sequence finishes. Any exception, or failing to
        /// find the Word window, the child window or the automation object, leaves it false.
        /// </summary>
        private bool AppendToExistingMSWordDoc(String sAppendToFilePath, String sCopyFilePath)
        {
            bool bSuccess = false;
            Word.Document oDoc = null;
            Word.Document oDocRTF = null;
            object file;
            object missing = Missing.Value;
            object FormatRTF = false;

            try
            {

                file = sCopyFilePath;


                //we need the process
                foreach (Process PROCESO in Process.GetProcesses())
                {
                    // Process names are compared upper-cased, so WINWORD matches in any
                    // capitalization.
                    if (PROCESO.ProcessName.ToUpper() == "WINWORD")
                    {
                        // FindWindow looks up a top-level window of class OpusApp whichever
                        // WINWORD process owns it. That window is brought to the foreground, and
                        // DoEvents lets pending messages run before its children are enumerated.
                        uint _hWnd = (uint)(int)FindWindow("OpusApp", null);
                        SetForegroundWindow(_hWnd);
                        System.Windows.Forms.Application.DoEvents();
                        if (_hWnd != 0)
                        {
                            int _retInt = 0;
                            EnumChildCallback cc = new EnumChildCallback(EnumChildProc);
                            // _retInt receives the first child of class _WwG found by
                            // EnumChildProc, or stays 0 when there is none.
                            EnumChildWindows((int)_hWnd, cc, ref _retInt);
                            if (_retInt != 0)
                            {
                                uint _key = 0xFFFFFFF0;
                                Guid gid = new Guid("{00020400-0000-0000-C000-000000000046}");
                                Word.Window ptr = null;
                                //with AccessibleObjectFromWindow we get the object IDispatch (with _key and gid) using _retInt (previously obtained window)
                                if (AccessibleObjectFromWindow(_retInt, _key, gid.ToByteArray(), ref ptr) >= 0)
                                {
                                    // The Word window object gives the Application, and its
                                    // ActiveDocument is the target. The exported file is then
                                    // opened in that same Word as a second document.
                                    var wordStuff = ptr.Application;
                                    oDocRTF = wordStuff.ActiveDocument;
                                    object file2 = false;

                                    // file2 fills the OpenAndRepair slot with false.
                                    oDoc = wordStuff.Documents.Open(ref file, ref missing, ref FormatRTF,
                                        ref missing, ref missing, ref missing,
                                        ref missing, ref missing, ref missing,
                                        ref missing, ref missing, ref file2);

                                    //*** APPEND TO OLD WORD DOC ***
                                    oDoc.Content.Copy();
                                    // Copy puts the exported content on the system clipboard,
                                    // replacing whatever was there. The target is then activated
                                    // and its selection end moved to its text length so the paste
                                    // lands at the end.
                                    oDocRTF.Activate();
                                    oDocRTF.Application.Selection.End = oDocRTF.Content.Text.Length;

                                    //Break lines
                                    object collExtend = Word.WdCollapseDirection.wdCollapseEnd;
                                    // The selection is collapsed to its end and a line break and a
                                    // newline are added, then it is collapsed again before
                                    // pasting, so the new text starts on a fresh line after the
                                    // old content.
                                    wordStuff.Selection.Collapse(ref collExtend);
                                    object lineBreak = Word.WdBreakType.wdLineBreak;
                                    wordStuff.Selection.InsertBreak(ref lineBreak);
                                    wordStuff.Selection.Text = "\n";
                                    wordStuff.Selection.Collapse(ref collExtend);
                                    wordStuff.Selection.Paste();
                                    //*** END APPEND TO OLD WORD DOC ***
                                    oDoc.Close(ref missing, ref missing, ref missing);

                                    //**** Bring word document that we appended to to the forefront -- again this is a bit hacky
                                    SetForegroundWindow((uint)(int)FindWindow("OPUSAPP", null));

                                    //Set the wordWindowState back to what it was
                                    if (oDocRTF.ActiveWindow.WindowState == Word.WdWindowState.wdWindowStateMaximize)
                                    {
                                        // The window state is assigned from its own value:
                                        // maximized stays maximized, and any other state,
                                        // minimized included, becomes normal.
                                        oDocRTF.ActiveWindow.WindowState = Word.WdWindowState.wdWindowStateMaximize;
                                    }
                                    else
                                    {
                                        oDocRTF.ActiveWindow.WindowState = Word.WdWindowState.wdWindowStateNormal;
                                    }


                                    bSuccess = true;
                                    // The exported copy is deleted only after a successful paste.
                                    // On failure it stays in TEMP, and OCR then opens it with
                                    // launchFile.
                                    if (File.Exists(sCopyFilePath))
                                    {
                                        File.Delete(sCopyFilePath);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                bSuccess = false;
                Trace.WriteLine("Error in method: " + ex.ToString());
            }
            finally
            {
                oDoc = null;
                oDocRTF = null;
            }

            return bSuccess;
        }


        /// <summary>
        /// Tests for Word by creating an Application from its class id and quitting it without
        /// saving. Word counts as missing when the exception message names that class id, and any
        /// other exception is traced and also returns false.
        /// </summary>
        private bool IsMSWordInstalled()
        {
            bool bWordInstalled = false;
            try
            {
                object saveOptions = Word.WdSaveOptions.wdDoNotSaveChanges;

                object orginalFormat = Word.WdOriginalFormat.wdWordDocument;
                object missing = false;
                Type wordtype = Type.GetTypeFromCLSID(new Guid("000209FF-0000-0000-C000-000000000046"));
                //Note: the above is a workaround for VS .Net CREATEOBJECT bug
                //need to cast as _Application later to avoid compiler warning "cast redundant"
                Word.Application oWord = (Word.Application)(Activator.CreateInstance(wordtype));

                oWord.Quit(ref saveOptions, ref orginalFormat, ref missing);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(oWord);

                bWordInstalled = true;
                // The three-second pause runs only when Word started, after it has been told to
                // quit.
                Thread.Sleep(3000);
            }
            catch (Exception ex)
            {
                if (ex.Message.IndexOf("{000209FF-0000-0000-C000-000000000046}") != -1)
                {
                    bWordInstalled = false;
                }
                else
                {
                    Trace.WriteLine("Error in method: " + ex.ToString());
                }

            }

            return bWordInstalled;
        }

        /// <summary>
        /// Returns true when any process has the exact, case-sensitive name WINWORD and has not
        /// exited. The argument does not change the result.
        /// </summary>
        private bool IsWordOpen(bool _appendToExisting)
        {
            bool bRes = false;
            //get all processes

            foreach (Process proc in Process.GetProcesses())
            {
                if (proc.ProcessName == @"WINWORD")

                    if (!proc.HasExited)
                    {
                        bRes = true;
                        break;
                    }
            }
            if (bRes)
            {
                return bRes;
            }
            else
            {
                return bRes;
            }
        }

        // Launches a file
        private bool launchFile(string strFile)
        {

            // When TS_ORIGIN is set, its text up to the last backslash is used as a folder, and
            // AppLauncher.exe in that folder is started with the file as its argument; for
            // example, C:\Apps\Host.exe gives C:\Apps\AppLauncher.exe. A value with no backslash
            // makes Substring throw, and the caller's catch traces it.
            String sCallPath = System.Environment.GetEnvironmentVariable("TS_ORIGIN");
            if (sCallPath != null)
            {
                sCallPath = sCallPath.Substring(0, sCallPath.LastIndexOf("\\"));
                System.Diagnostics.Process.Start(sCallPath + "\\AppLauncher.exe", strFile);
            }
            else
            {
                // Without TS_ORIGIN, Process.Start opens the file with the program associated with
                // its extension.
                System.Diagnostics.Process.Start(strFile);
            }

            // Returns true on every path that does not throw; failures surface only as exceptions.
            return true;
        }
    } // End of the class
} // End of namespace
