using System;
using System.Collections;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using FREngine;
using ScannerManager;
using ErrorHandler;
using ABBYYEngineManager;
using Jalnetro_Presentation_Services.Common_Dialogs;
using Jalnetro_Presentation_Services.General_UI;
using System.Text;
using System.Diagnostics;
using Microsoft.Win32;

namespace OCRUtils
{
	/// <summary>
	/// Scanning related tasks.
	/// </summary>
	public partial class OCR : System.Windows.Forms.Form
	{
		
		#region Enumerators

		/// <summary>
		/// The type of output file
		/// </summary>
		public enum outputTypes: int
		{
			/// <summary>
			/// EPUB output type identifier
			/// </summary>
			epub = 0,
			/// <summary>
			/// PDF output type identifier
			/// </summary>
			pdf,
			/// <summary>
			/// HTML output type identifier
			/// </summary>
			html,
			/// <summary>
			/// Plain text output type identifier
			/// </summary>
			book,
			/// <summary>
			/// Word output type identifier
			/// </summary>
			word
		}

		/// <summary>
		/// The type of input document
		/// </summary>
		public enum inputTypes: int
		{
			/// <summary>
			/// Scanner input type identifier
			/// </summary>
			scanner = 0,
			/// <summary>
			/// Document camera input type identifier
			/// </summary>
			camera,
			/// <summary>
			/// Book scanner input type identifier
			/// </summary>
			book,
			/// <summary>
			/// File input type identifier. This option is used
			/// when opening saved VOCR files.
			/// </summary>
			file
		}

		#endregion
		
		#region Instance variables

		/// <summary>
		/// Instance of ABBYY Engine controller
		/// </summary>
		private FREngine.IEngine FREngineObj;
		/// <summary>
		/// Instance of scanning progress indicator
		/// </summary>
		private progressForm DlgProgForm = null;
		OpenFileDialog openFileDialog = new OpenFileDialog();
		/// <summary>
		/// Finish dialog action progress state description
		/// </summary>		
		private string progressText;
		private bool blnTerminationState;
		private int intPageCount;
		#endregion

		#region Locale Constants
		
		private const int LOCALE_AU = 0x00000001;
		private const int LOCALE_CA = 0x00000003;
		private const int LOCALE_UK = 0x00000005;
		private const int LOCALE_US = 0x00000007;
		private const int LOCALE_ESL = 0x00000006;
		
		#endregion

		#region external DLLs
		[DllImport ("FRengine.dll", CharSet = CharSet.Unicode)]
		static extern uint GetEngineObject(string devSN, ref FREngine.IEngine engine);		

		[DllImport ("user32.dll")]
		static extern uint SendMessage(uint hwnd, uint wMsg, uint wParam, uint lParam);
		[DllImport("user32.dll")]
		public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
		static uint WM_CLOSE = 0x0010;

		[DllImport ("kernel32.dll")]
		static extern uint GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, int nSize, string lpFileName);
	
		#endregion

		#region Constructor
		/// <summary>
		/// Constructor for scanning object.
		/// </summary>
		public OCR()
		{
		}
		#endregion

		#region Properties
		#endregion

		#region Methods
		
		#region init
		/// <summary>
		/// Pseudo-constructor for OCR class.
		/// </summary>
		public bool init()
		{
			try
			{
				DlgProgForm = new progressForm( this );

				uint res = 0;
				try
				{
					//The engine Manager that handles and creates a reference to engine controller 
					EngineManager inst = EngineManager.GetInstance();					
					FREngineObj = inst.GetEngineReference();
				}
				catch(Exception err)
				{
					ErrorHandler.ErrorHandler label = new ErrorHandler.ErrorHandler();
					label.ThrowError("GetEngine Object return","There has been an error in initialising the scanning engine. The error code is as follows : " + err.ToString(), true, true);
					Trace.WriteLine("Error in GetEngineObject in OCRUtils. Error as follows: " + err.Message + " --- " + err.StackTrace);
					return false;
				}

				if( res != 0 )
				{
					ErrorHandler.ErrorHandler label = new ErrorHandler.ErrorHandler();
					label.ThrowError("GetEngine Object return","There has been an error in initialising the scanning engine. The error code is as follows : " + res.ToString(), true, true);
					Trace.WriteLine("Error in GetEngineObject in OCRUtils. Error as follows: " + res.ToString());
				}
				
				return true;
			}
			catch(Exception err)
			{
				Trace.WriteLine("Error in method: " + err.ToString());
				shutdown();
				return false;
			}
		}
		#endregion
		#region shutdown
		/// <summary>
		/// Clear up resources used and destroy instances of controller
		/// objects
		/// </summary>
		public bool shutdown()
		{
			if( DlgProgForm != null )
			{
				DlgProgForm.Close();
				DlgProgForm = null;
			}		
			
			EngineManager inst = EngineManager.GetInstance();			
			inst.KillEngine();

			return true;
		}
		#endregion
		#region _frDoc_OnWarning
		/// <summary>
		/// Handle warnings produced on attempting to save converted file
		/// </summary>
		private void _frDoc_OnWarning(FREngine.FRDocument Sender, string Warning, ref bool Cancel)
		{
			// Returning the termination flag here lets a Cancel request stop the save. DoEvents
			// keeps the UI pumping so that request can arrive during a long export.
			Cancel = blnTerminationState;			
			Trace.WriteLine(Warning);
			Application.DoEvents();
		}
		#endregion
		#region frDoc_OnProgress
		/// <summary>
		/// Handle progress updates on attempting to save converted file
		/// </summary>
		private void frDoc_OnProgress(FREngine.FRDocument Sender, int Percentage, ref bool Cancel)
		{
			// This has the same cancel and message-pump role as the warning handler.
			Cancel = blnTerminationState;			
			Application.DoEvents();
		}
		#endregion
		#region GetLanguages
		private String GetLanguages()
		{			
			string sLanguage = "French";

			string sPath = ApplicationSettings.Instance.CurrentPath.AdminPath;
						
			try
			{ 
				// The ini name is joined with exactly one backslash whether or not AdminPath
				// already ends in one.
				if (sPath.EndsWith("\\"))
				{
					sPath = sPath + "ScanningLanguages.ini";
				}
				else
				{
					sPath = sPath + "\\ScanningLanguages.ini";
				}
				
				if (File.Exists(sPath))
				{
					StreamReader str = new StreamReader(sPath);
					// An empty file keeps the default language.
					if (str.Peek() > 0)
					{
						sLanguage = str.ReadLine();						
						// Only the first line is read, as "key=value", and the value after the
						// first '=' is returned. A line without '=' throws, and the default is
						// returned.
						sLanguage=sLanguage.Split(new char[]{'='})[1];
					}
				}
				
				return sLanguage;  
			}
			catch(Exception e)
			{
				Trace.WriteLine("Error: scanning language exception." + e.Message);
				return sLanguage;
			}
		}
		#endregion
		#region getExportParamsObject
		/// <summary>
		/// Construct an object containing appropriate export parameters.
		/// This is to be used with Engine's Export method call.
		/// </summary>
		/// <param name="_outputType">The type of file outputType to produce output object for</param>
		/// <returns>
		/// The constructed export parameters object, defaulting to null
		/// on error.
		/// </returns>
		private object getExportParamsObject(OCR.outputTypes _outputType, OCR.inputTypes _inputType)
		{
			object returnObj = null;
			
			try
			{
				switch(_outputType)
				{
					case outputTypes.word:
						RTFExportParams rtfParams = FREngineObj.CreateRTFExportParams();
						
						if(ApplicationSettings.Instance.Scanning.MSWordRetainFormat)
						{
							// New properties as of Abbyy 9.
							if(_inputType != inputTypes.book)
							{
								// Exact-copy layout is applied only to non-book input. Book input
								// keeps the engine default when formatting is retained.
								rtfParams.PageSynthesisMode = RTFPageSynthesisModeEnum.PSM_RTFExactCopy;
							}
						}
						else
						{
							// Without retained formatting, output is reduced to plain text with no
							// pictures, colours or page breaks.
							rtfParams.PageSynthesisMode = RTFPageSynthesisModeEnum.PSM_RTFPlainText;
							rtfParams.KeepPageBreaks = ThreeStatePropertyValueEnum.TSPV_No;
							rtfParams.WritePictures = false;
							rtfParams.KeepTextColor = false;
							rtfParams.BackgroundColorMode = BackgroundColorModeEnum.BCM_BlackWhite;
							rtfParams.PaperSizeParams.PaperSizeMode = PaperSizeModeEnum.PSM_UserDefined;
							rtfParams.PictureExportParams.Resolution=ApplicationSettings.Instance.Scanning.dpi;
						}

						returnObj=rtfParams;
						rtfParams=null;
						break;
					case outputTypes.pdf:
						PDFExportParams pdfParams = FREngineObj.CreatePDFExportParams(); 

						pdfParams.MRCMode=PDFMRCModeEnum.MRC_Disable;
						pdfParams.Resolution=ApplicationSettings.Instance.Scanning.dpi;
						
						// Book input always exports text with pictures, whatever the PdfFormat
						// setting says.
						if(_inputType == inputTypes.book)
						{
							pdfParams.TextExportMode = PDFExportModeEnum.PEM_TextWithPictures;						
						}
						else
						{
						// This is a case-sensitive match. Any other value takes the image-on-text,
						// minimum-size route.
						if(ApplicationSettings.Instance.Scanning.PdfFormat == "FullFont")
						{
							pdfParams.TextExportMode = PDFExportModeEnum.PEM_TextOnly;							
							pdfParams.Scenario = PDFExportScenarioEnum.PES_MaxQuality;							
						}
						else
						{
							//Changed setting export scenario to MinSize, so that compression is set to highest. The compression was already set
							//to lossy, but the action was ineffective. Now this gives best results (Scanner result PDF dropped from 1.7MB to 375KB)
							pdfParams.TextExportMode = PDFExportModeEnum.PEM_ImageOnText;
							pdfParams.Scenario = PDFExportScenarioEnum.PES_MinSize;
						}
						}

						returnObj=pdfParams;
						pdfParams=null;
						break;
					case outputTypes.html:
						FREngine.HTMLExportParams hParams = FREngineObj.CreateHTMLExportParams();
						// The HTML export is split into files at second-level headings.
						hParams.SplitDocumentToFiles = HTMLDocumentSplittingModeEnum.HDSM_Heading_2;
						if(!ApplicationSettings.Instance.Scanning.HTMLRetainFormat)
						{
							hParams.KeepLines = true;
							hParams.EncodingType = TextEncodingTypeEnum.TET_UTF8;
							hParams.WritePictures = false;
							hParams.KeepTextAndBackgroundColor = false;							
							hParams.PictureExportParams.JpegQuality=100;
							hParams.PictureExportParams.Resolution=ApplicationSettings.Instance.Scanning.dpi;
						}
						else
						{
							hParams.HTMLSynthesisMode = HTMLSynthesisModeEnum.HSM_FlexibleLayout;
						}
						returnObj=hParams;
						hParams=null;
						break;
					case outputTypes.epub:
						EBookExportParams epubParams = FREngineObj.CreateEBookExportParams();
						epubParams.FontFormattingMode = FontFormattingModeEnum.FAM_Full;
						if (ApplicationSettings.Instance.Scanning.CoverFirstPage == true)
						{
							epubParams.TreatFirstPageAsCover = true;
						}
						else
						{
							epubParams.TreatFirstPageAsCover = false;
						}
						returnObj = epubParams;
						pdfParams = null;
						break;
				}
			}
			catch(Exception err)
			{
				Trace.WriteLine("Error in getting export params: " + err.Message);
			}

			return returnObj;
		}
		#endregion
		#region getExportType
		/// <summary>
		/// Retrieve processed output file type from 
		/// given outputTypes file type.
		/// </summary>
		/// <param name="ot">The file type to find output for</param>
		/// <returns>
		/// The ABBYY FR Engine output file type
		/// </returns>
		private FREngine.FileExportFormatEnum getExportType(OCR.outputTypes ot)
		{
			// This is the fallback for types with no case below, such as book.
			FREngine.FileExportFormatEnum ret = FREngine.FileExportFormatEnum.FEF_TextUnicodeDefaults;
			
			switch(ot)
			{
				case outputTypes.word:
					if (OCR.WordInstalled())
					{
						ret = FREngine.FileExportFormatEnum.FEF_DOCX;
					}
					else
					{
						ret = FREngine.FileExportFormatEnum.FEF_RTF;
					}
					break;
				case outputTypes.pdf:
					ret = FREngine.FileExportFormatEnum.FEF_PDF;
					break;
				case outputTypes.html:
					ret = FREngine.FileExportFormatEnum.FEF_HTMLUnicodeDefaults;
					break;
                case outputTypes.epub:
                    ret = FREngine.FileExportFormatEnum.FEF_EPUB;
                    break;
			}

			return ret;
		}
		#endregion

		#region WordsInstalled
		/// <summary>
		/// Determines whether the version of Word, MSWord2007 or higher
		/// for 32-bit and 64-bit operating systems, is installed.
		/// </summary>
		/// <returns>Whether Microsoft Word 2007 or higher is installed</returns>
		public static Boolean WordInstalled ()
		{
			Boolean wordInstalled = false;
			try
			{
				// This checks only that the Word.Application ProgID key exists. getExportType and
				// getFileExtension both use this check, so the chosen format and the file
				// extension stay in step.
				using( RegistryKey wordKey = Registry.ClassesRoot.OpenSubKey( "Word.Application" ) )
				{
					if( wordKey != null )
					{ 
						wordInstalled = true; 
					}
				}								
			}
			catch(Exception err)
			{
				Trace.WriteLine("Error in word installed: " + err.Message);
			}
			
			return wordInstalled;
		}
		#endregion

		#region FRExp_ReportPercentage
		/// <summary>
		/// User wants to terminate (by pressing Cancel button)
		/// </summary>
		private void FRExp_ReportPercentage(int percentage, ref bool shouldTerminate)
		{
			// This has the same cancel and message-pump role for the export percentage callback.
			shouldTerminate = this.blnTerminationState;
			Application.DoEvents();
		}
		#endregion

		#region launchFile
		/// <summary>
		/// Perform actual file load call using hard-coded locations
		/// for pdf file type assuming default installation of Acrobat
		/// Reader due to fact that cannot find exe registry key for
		/// this type.
		/// </summary>
		/// <param name="strFile">The file to load</param>
		/// <returns></returns>
		private bool launchFile(string strFile)
		{
			bool returnVal = false;
			bool isWTS=false;
			string tsFootprintPath="";
			string stopPdfLaunchPath="";
			string arguments="";
			string workingDirectory="";
		    bool isWin7=false;

		    try
            {
				string Addr=System.Environment.GetEnvironmentVariable("TS_ORIGIN");
				if(Addr!=null)
				{
					// This keeps the folder part of TS_ORIGIN, so `\\srv\app\rw.exe` becomes
					// `\\srv\app`. A value with no backslash makes Substring throw, and the outer
					// catch handles it.
					Addr=Addr.Substring(0,Addr.LastIndexOf("\\"));
					tsFootprintPath=Addr;
					isWTS=true;
				}
				
				// Only major version 6 with minor version 1 sets isWin7. Version 6.2 takes the
				// separate viewer choice below, and version 10 matches neither.
				if(Environment.OSVersion.Version.Major>=6 )//5.1=XP, 5.0=2000 6.1=Win 7
				{
					switch (Environment.OSVersion.Version.Minor)
					{
						case(1):
							//we are on Win 7...
							isWin7=true;
							break;
					}
				}

				if (strFile.IndexOf(".pdf") !=  -1 )
				{//scanning to PDF
					if (isWTS  )
					{//wts
						if(IsAdobeReaderInstalled())
						{	
							stopPdfLaunchPath=strFile;
							// The viewer gets one quoted argument made of "abc-" and the file
							// path. For example, `C:\d\a.pdf` becomes `"abc-C:\d\a.pdf"`.
							stopPdfLaunchPath="\"abc-"+stopPdfLaunchPath+"\"";

							//launch path
							if (System.Environment.OSVersion.Version.Major==6 && System.Environment.OSVersion.Version.Minor==2 )
							{
								arguments=tsFootprintPath+@"\VirtualPDFViewer8.exe";//Win 8.1 machine
							}
							else
							{
								arguments=tsFootprintPath+@"\VirtualPDFViewer.exe";
							}
								
							int lastSlashPosition=-1;
							lastSlashPosition=strFile.LastIndexOf(@"\");
							string fileDirectory=strFile.Substring(0,lastSlashPosition);
							if(Directory.Exists(fileDirectory))
							{
								workingDirectory=fileDirectory;
								workingDirectory="\""+workingDirectory+"\"";
							}

							
							System.IntPtr stopPDFAloudExeWin=System.IntPtr.Zero;
							// Any open viewer window with this class and title is sent WM_CLOSE
							// before a new one starts, so a previous document is not left showing.
							stopPDFAloudExeWin= FindWindow("ThunderRT6FormDC", "Jalnetro PDF Viewer");
							if(stopPDFAloudExeWin!= System.IntPtr.Zero)
							{				
								SendMessage((uint)stopPDFAloudExeWin  , WM_CLOSE, 0, 0 );
							}
				
							System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo();
							psi.FileName = arguments;
							psi.WorkingDirectory = workingDirectory;
							psi.UseShellExecute = true;
							psi.Arguments = stopPdfLaunchPath;
							returnVal= Process.Start ( psi ) != null;
						}
						else
						{//no pdf file association
							new MessageBoxDialog
								{
								MessageText = "To view the pdf file, please install a version of Adobe Acrobat or Reader. This will also allow the text in the document to be spoken with PDF Aloud.",
								WindowTitle = "Read&Write"
								}.ShowDialog();

						}
						
					}
					else if(isWin7 && Application.StartupPath.Substring(Application.StartupPath.Length-"RWDATA$".Length,"RWDATA$".Length).ToLower()=="rwdata$" )
					{//citrix
						if(IsAdobeReaderInstalled())
						{

							int lastSlashPosition=-1;
							lastSlashPosition=strFile.LastIndexOf(@"\");

							// This collapses a doubled backslash in front of the file name, so
							// `C:\d\\a.pdf` becomes `C:\d\a.pdf`. Only the last separator is
							// checked. A path whose only backslash is at position 0 makes
							// Substring throw.
							string sCharBehindLastSlash=strFile.Substring(lastSlashPosition-1,1);
							if(sCharBehindLastSlash==@"\")
							{
								string sRemoveExtraBackSlash=strFile.Substring(0,lastSlashPosition-1) +@strFile.Substring(lastSlashPosition,strFile.Length - lastSlashPosition);
								System.Diagnostics.Trace.WriteLine("sRemoveExtraBackSlash " + sRemoveExtraBackSlash);
								strFile=sRemoveExtraBackSlash;
								lastSlashPosition=strFile.LastIndexOf(@"\");
							}
							stopPdfLaunchPath=strFile;
							stopPdfLaunchPath="\"abc-"+stopPdfLaunchPath+"\"";

							//launch path
							if(System.Environment.OSVersion.Version.Major==6 && System.Environment.OSVersion.Version.Minor==2)
							{
								arguments=Application.StartupPath+@"\VirtualPDFViewer8.exe";
							}
							else
							{
								arguments=Application.StartupPath+@"\VirtualPDFViewer.exe";
							}

							// The working directory is quoted so that folders with spaces survive
							// the shell launch.
							string fileDirectory=strFile.Substring(0,lastSlashPosition);
							if(Directory.Exists(fileDirectory))
							{
								workingDirectory=fileDirectory;
								workingDirectory="\""+workingDirectory+"\"";
							}
					
							System.IntPtr stopPDFAloudExeWin=System.IntPtr.Zero;
							stopPDFAloudExeWin  = FindWindow( "ThunderRT6FormDC", "Jalnetro PDF Viewer" );
							if(stopPDFAloudExeWin  != System.IntPtr.Zero)
							{				
								SendMessage((uint)stopPDFAloudExeWin  , WM_CLOSE, 0, 0 );
							}

							System.Diagnostics.Trace.WriteLine("sExePath " + arguments);
							System.Diagnostics.Trace.WriteLine("sWorkingDir " + workingDirectory);
							System.Diagnostics.Trace.WriteLine("sArgs " + stopPdfLaunchPath);
							System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo();
							psi.FileName = arguments;
							psi.WorkingDirectory = workingDirectory;
							psi.UseShellExecute = true;
							psi.Arguments = stopPdfLaunchPath;
							returnVal= Process.Start ( psi ) != null;
						}
						else
						{//no pdf file association
							new MessageBoxDialog
								{
								MessageText = "To view the pdf file, please install a version of Adobe Acrobat or Reader. This will also allow the text in the document to be spoken with PDF Aloud.",
								WindowTitle = "Read&Write"
								}.ShowDialog();
						}
					}
					else if(Application.StartupPath.Substring(Application.StartupPath.Length-"RWDATA$".Length,"RWDATA$".Length).ToLower()=="rwdata$" )
					{
						if(IsAdobeReaderInstalled())
						{

							int lastSlashPosition=-1;
							lastSlashPosition=strFile.LastIndexOf(@"\");
							
							string sCharBehindLastSlash=strFile.Substring(lastSlashPosition-1,1);
							if(sCharBehindLastSlash==@"\")
							{
								string sRemoveExtraBackSlash=strFile.Substring(0,lastSlashPosition-1) +@strFile.Substring(lastSlashPosition,strFile.Length - lastSlashPosition);
								System.Diagnostics.Trace.WriteLine("sRemoveExtraBackSlash " + sRemoveExtraBackSlash);
								strFile=sRemoveExtraBackSlash;
								lastSlashPosition=strFile.LastIndexOf(@"\");
							}
							stopPdfLaunchPath=strFile;
							stopPdfLaunchPath="\"abc-"+stopPdfLaunchPath+"\"";

							//Win8 support.
							//launch path
							if(System.Environment.OSVersion.Version.Major==6 && System.Environment.OSVersion.Version.Minor==2)
							{
								arguments = Application.StartupPath + @"\VirtualPDFViewer8.exe";
							}
							else
							{
								arguments = Application.StartupPath + @"\VirtualPDFViewer.exe";
							}

							string fileDirectory=strFile.Substring(0,lastSlashPosition);
							if(Directory.Exists(fileDirectory))
							{
								workingDirectory=fileDirectory;
								workingDirectory="\""+workingDirectory+"\"";
							}
					
							System.IntPtr stopPDFAloudExeWin=System.IntPtr.Zero;
							stopPDFAloudExeWin  = FindWindow( "ThunderRT6FormDC", "Jalnetro PDF Viewer" );
							if(stopPDFAloudExeWin  != System.IntPtr.Zero)
							{				
								SendMessage((uint)stopPDFAloudExeWin  , WM_CLOSE, 0, 0 );
							}
				
							System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo();
							psi.FileName = arguments;
							psi.WorkingDirectory = workingDirectory;
							psi.UseShellExecute = true;
							psi.Arguments = stopPdfLaunchPath;
							returnVal= Process.Start ( psi ) != null;
						}
						else
						{//no pdf file association
							new MessageBoxDialog
								{
								MessageText = "To view the pdf file, please install a version of Adobe Acrobat or Reader. This will also allow the text in the document to be spoken with PDF Aloud.",
								WindowTitle = "Read&Write"
								}.ShowDialog();
						}
					}
					else
					{
						//Try to get PDF open action from registry.

						RegistryKey rk = Registry.ClassesRoot;											
						bool bFailedToFindPresetPDFOpenAction=false;
						
						try
						{
							// This reads the default value of the .pdf key. If it is
							// missing, an exception is thrown and the catch moves on to the next lookup.
							bFailedToFindPresetPDFOpenAction=true;
							string sGetPresetValueOfPDFOpenAction=rk.OpenSubKey(".pdf").GetValue("").ToString();
							
							//STEP ONE:  Get PDF open action;
							RegistryKey rk2 = Registry.ClassesRoot.OpenSubKey(sGetPresetValueOfPDFOpenAction + @"\Shell\Open\Command");
							arguments=strFile;
							strFile=rk2.GetValue("").ToString();
							// This drops the last five characters of the shell command, the `
							// "%1"` placeholder, so the command becomes the viewer path alone. For
							// example, `"C:\R\AcroRd32.exe" "%1"` becomes `"C:\R\AcroRd32.exe"`. A
							// command with any other ending loses real characters.
							strFile=strFile.Substring(0,strFile.Length - 5);//Removed final chars, which are number format ( %1) which messes up our argument list.

							bFailedToFindPresetPDFOpenAction=false;
							
						}
						catch (Exception)//If we can't find a pre-set pdf open action ignore the error. We will try to find another.
						{
						}

						try
						{
							//STEP 1 NUMBER2.  Get PDF open action;
							if(bFailedToFindPresetPDFOpenAction)
							{
								// This falls back to the Acrobat document ProgID's Open command.
								// If that fails, the catch tries its Read command.
								RegistryKey rk3 = Registry.ClassesRoot.OpenSubKey("AcroExch.Document.7\\Shell\\Open\\Command");
								arguments=strFile;
								strFile= rk3.GetValue("").ToString();
								// The same five-character trim as above is applied to the Acrobat
								// ProgID's open command.
								strFile=strFile.Substring(0,strFile.Length - 5);//Removed final chars, which are number format ( %1) which messes up our argument list.
							}
						}
						catch (Exception )//If we can't find a pre-set pdf open action ignore the error. We will try to find another.
						{
							try
							{
								//STEP ONE:  Get PDF open action;
								if(bFailedToFindPresetPDFOpenAction)
								{
									RegistryKey rk4 = Registry.ClassesRoot.OpenSubKey("AcroExch.Document.7\\Shell\\Read\\Command");
									arguments=strFile;
									strFile= rk4.GetValue("").ToString();
									// The same five-character trim is applied to the Read verb's
									// command.
									strFile=strFile.Substring(0,strFile.Length - 5);//Removed final chars, which are number format ( %1) which messes up our argument list.
								}
							}
							catch (Exception)
							{
								new MessageBoxDialog
									{
									MessageText = "To view the pdf file, please install a version of Adobe Acrobat or Reader. This will also allow the text in the document to be spoken with PDF Aloud.",
									WindowTitle = "Read&Write"
									}.ShowDialog();
								return returnVal;
							}
						}
				
						//STEP 2
						System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo();
						// FileName holds the viewer command found in the registry, and Arguments
						// holds the original document path saved earlier.
						psi.FileName = strFile;
						psi.Arguments = "\"" + arguments + "\"";
						psi.UseShellExecute = true;
						returnVal= Process.Start ( psi ) != null;
					}
				}
				else
				{
					if(isWTS)
					{
						// On a terminal server, files that are not PDFs are handed to AppLauncher
						// in the terminal-server folder instead of the shell association.
						Process.Start(tsFootprintPath+@"\AppLauncher.exe",strFile);
					}
					else
					{
						RegistryKey rk = Registry.ClassesRoot;						
						
						bool bFailedToFindPresetPDFOpenAction=false;
						
						try
						{
							string sGetPresetValueOfPDFOpenAction=rk.GetValue("").ToString();
							
							//STEP ONE:  Get PDF open action;
							RegistryKey rk2 = Registry.ClassesRoot.OpenSubKey(sGetPresetValueOfPDFOpenAction + @"\Shell\Open\Command");
							arguments=strFile;
							strFile=rk2.GetValue("").ToString();
							// The same five-character trim as the PDF branch applies here to the
							// class root's open command.
							strFile=strFile.Substring(0,strFile.Length - 5);//Removed final chars, which are number format ( %1) which messes up our argument list.

							bFailedToFindPresetPDFOpenAction=false;
							
						}
						catch (Exception)//If we can't find a pre-set pdf open action ignore the error. We will try to find another.
						{
						}
						try
						{
							//STEP 1 NUMBER2.  Get PDF open action;
							if(bFailedToFindPresetPDFOpenAction)
							{
								RegistryKey rk3 = Registry.ClassesRoot.OpenSubKey("AcroExch.Document.7\\Shell\\Open\\Command");
								arguments=strFile;
								strFile= rk3.GetValue("").ToString();
								strFile=strFile.Substring(0,strFile.Length - 5);//Removed final chars, which are number format ( %1) which messes up our argument list.
							}
						}
						catch (Exception )
						{
							new MessageBoxDialog
							{
								MessageText = "To view the pdf file, please install a version of Adobe Acrobat or Reader. This will also allow the text in the document to be spoken with PDF Aloud.",
								WindowTitle = "Read&Write"
							}.ShowDialog();
							return returnVal;
						}
						//STEP 2

						System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo();
						// The registry command is started with no arguments on this path.
						psi.FileName = strFile;
						psi.Arguments = "";
						psi.UseShellExecute = true;
						returnVal= Process.Start ( psi ) != null;						
					}
				}

				return returnVal;
			}
			catch ( Exception e )
			{				
				//fix for the vista bug
				try
				{
					// The check matches on message text, so a localised Windows message will not
					// take this explorer fallback.
					if(e.Message.ToLower().Contains("class not registered"))
					{
						System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo();
						psi.FileName  = "explorer.exe";
						psi.Arguments = strFile;					  
						psi.UseShellExecute = true; 	        						
						returnVal= Process.Start ( psi ) != null;
        						
						return returnVal;
					}
				}
				catch(Exception)
				{
					ErrorHandler.ErrorHandler label = new ErrorHandler.ErrorHandler();
					label.ThrowError("LaunchFile catch","There has been an error in the scanning engine. The error code is as follows : " + e.ToString(), true, true);
					Trace.WriteLine("Error in LaunchFile in OCRUtils. Error as follows: " + e.Message + " --- " + e.StackTrace);
					return false;
				}
				
				//show a warning message in some situations
				ErrorHandler.ErrorHandler label2 = new ErrorHandler.ErrorHandler();
				// This is an exact, case-sensitive comparison against the English shell message.
				if(e.Message.CompareTo("No application is associated with the specified file for this operation")==0)
				{
					MessageBox.Show("Windows cannot find a suitable program to open the scanned file. Please ensure you have the appropriate program installed, the file has been saved to the specified location.", "No Suitable Program Found", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else
				{
					label2.ThrowError("LaunchFile catch","There has been an error in the scanning engine. The error code is as follows : " + e.ToString(), true, true);
					Trace.WriteLine("Error in LaunchFile in OCRUtils. Error as follows: " + e.Message + " --- " + e.StackTrace);
				}
				return false;
			}
		}
		#endregion // launchFile
		
		#region IsAdobeReaderInstalled
		/// <summary>
		/// Check for installation of Adobe Reader on machine
		/// required in order to view saved PDF documents.
		/// </summary>
		/// <returns>Whether Adobe Reader is installed</returns>
		/// <see>launchFile</see>
		private bool IsAdobeReaderInstalled()
		{
			bool bret = false;
			try
			{
				if (Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(".pdf") == null)
				{
					bret = false;
				}
				else
				{
					bret = true;
				}			
			}
			catch(Exception err)
			{
				bret = false;
				Trace.WriteLine("Error in method: " + err.ToString());
			}

			return bret;
		}
		#endregion // IsAdobeReaderInstalled

		#region Terminate
		/// <summary>
		/// Controls termination/cancel control state.
		/// </summary>
		public void Terminate( bool blnTerminate )
		{
			// The flag is set before shutdown so that engine callbacks still running see the
			// cancel and report it back.
			blnTerminationState = blnTerminate;
			shutdown();
		}
		#endregion
		#region getTempDir
		/// <summary>
		/// Retrieve the location of the running user's temporary directory.
		/// </summary>
		/// <returns>
		/// Path of temp directory with final "\" appended
		/// </returns>
		private string getTempDir()
		{
			string ret = null;
			
			try
			{
				ret=Environment.GetEnvironmentVariable("TEMP");
			}
			catch(Exception err)
			{
				ErrorHandler.ErrorHandler label = new ErrorHandler.ErrorHandler();
				label.ThrowError("GetTempDir catch","There has been an error in the scanning engine. The error code is as follows : " + err.ToString(), true, true);
				Trace.WriteLine("Error in GetTempDir in OCRUtils. Error as follows: " + err.Message + " --- " + err.StackTrace);
				return null;
			}
			
			// If TEMP is unset, the result is just "\".
			return ret + @"\";
		}
		#endregion
		#region generateUniqueString
		private string generateUniqueString()
		{
			// The result depends on the current culture's date format. For example, "05/03/2021
			// 14:07:09" becomes "05-03-202114-07-09". It has one-second resolution, so two calls
			// in the same second return the same string.
			return System.DateTime.Now.ToString().Replace("/","-").Replace(":","-").Replace(" ","");
		}
		#endregion
		#region getFileExtension
		/// <summary>
		/// Output types with no case here, such as book, return null.
		/// </summary>
		public string getFileExtension(OCR.outputTypes otFormat)
		{
			switch (otFormat)
			{
				case( outputTypes.html ):
					return ".html";
				case( outputTypes.pdf ):
					return ".pdf";
				case( outputTypes.word ):
					if (OCR.WordInstalled())
					{
						return ".docx";
					}
					else
					{
						return ".rtf";
					}
				case( outputTypes.epub ):
					return ".epub";
				default:
					return null;
			}
		}
		#endregion
		#region deleteSourceFiles
		/// <summary>
		/// Perform FileSystem delete operation on files contained in
		/// collection. Format of filename entered is drive letter followed
		/// by colon and backslash followed by file path.
		/// </summary>
		/// <param name="strCollection">
		/// The collection of filenames to delete
		/// </param>
		private void deleteSourceFiles(FREngine.StringsCollection strCollection)
		{
			// Deletion stops at the first failure, so the later files in the collection remain on
			// disk.
			for( int i=0;i<strCollection.Count;i++ )
			{
				try
				{
					File.Delete(strCollection.Item(i));
				}
				catch(Exception err)
				{
					ErrorHandler.ErrorHandler label = new ErrorHandler.ErrorHandler();
					label.ThrowError("DeleteSourceFiles catch","There has been an error in the scanning engine. The error code is as follows : " + err.ToString(), true, false);
					Trace.WriteLine("Error in DeleteSourceFiles in OCRUtils. Error as follows: " + err.Message + " --- " + err.StackTrace);
					return;
				}
			}
			strCollection = null;
			GC.Collect();
			GC.WaitForPendingFinalizers();
		}

		/// <summary>
		/// Perform FileSystem delete operation on files contained in
		/// collection taking into account that ABBYY FREngine controller
		/// may hold these files in a locked state.
		/// Format of filename entered is drive letter followed by colon
		/// and backslash followed by file path.
		/// </summary>
		/// <param name="strCollection">
		/// The collection of filenames to delete
		/// </param>
		private void deleteSourceFilesLocked(FREngine.StringsCollection strCollection)
		{
			string sFileList = "";
			for( int i=0;i<strCollection.Count;i++)
			{
				sFileList = sFileList + strCollection.Item(i) +" ";
			}

			System.Diagnostics.Process p = new System.Diagnostics.Process();
			try
			{
				// Any failing delete ends the loop, and the remaining files are left.
				for( int x=0; x<strCollection.Count;x++)
				{
					File.Delete(strCollection.Item(x));
				}
			}
			catch(Exception err)
			{
				ErrorHandler.ErrorHandler label = new ErrorHandler.ErrorHandler();
				if(err.Message.CompareTo("No application is associated with the specified file for this operation")==0)
				{
					MessageBox.Show("Windows cannot find a suitable program to open the scanned file. Please ensure you have the appropriate program installed, the file has been saved to the specified location.", "No Suitable Program Found", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else
				{
					label.ThrowError("LaunchFile catch","There has been an error in the scanning engine. The error code is as follows : " + err.ToString(), true, true);
					Trace.WriteLine("Error in LaunchFile in OCRUtils. Error as follows: " + err.Message + " --- " + err.StackTrace);
				}
				strCollection = null;
				return;
			}
			strCollection = null;
		}
		private void DeleteTempFiles(ArrayList _list)
		{
			string deleteTemp = null;

			try
			{
				foreach(string s in _list)
				{

					// Each entry is a base path. Both the "<base>.layout" file and a directory
					// with that exact name are removed.
					deleteTemp = s+".layout";

					if (File.Exists(deleteTemp)) 
					{
						File.Delete(deleteTemp);
					}

					if(Directory.Exists(s))
					{
						// The directory is deleted recursively, including everything inside it.
						Directory.Delete(s, true);
					}
				}


			}
			
			catch(Exception err)
			{
				ErrorHandler.ErrorHandler label = new ErrorHandler.ErrorHandler();
				label.ThrowError("DeleteSourceFiles catch","There has been an error in the scanning engine. The error code is as follows : " + err.ToString(), true, false);
				Trace.WriteLine("Error in DeleteTempFiles in OCRUtils. Error as follows: " + err.Message + " --- " + err.StackTrace);
				return;
			}
			GC.Collect();
			GC.WaitForPendingFinalizers();
		}
		#endregion
		#endregion // Methods

		#region Event Handlers
		#endregion

		#region Assistance Functions
		private void OCR_Load(object sender, System.EventArgs e)
		{
		}
		#endregion

		#region Windows.Forms Specific Code

		private void InitializeComponent()
		{
			try
			{
				System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OCR));
				this.SuspendLayout();
				// 
				// OCR
				// 
				this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
				this.ClientSize = new System.Drawing.Size(292, 273);
				this.Name = "OCR";
				this.Load += new System.EventHandler(this.OCR_Load);
				this.ResumeLayout(false);
			}
			catch(Exception err)
			{
				ErrorHandler.ErrorHandler label = new ErrorHandler.ErrorHandler();
				label.ThrowError("Init scanner control OCX","There has been an error in the scanning engine. The error code is as follows : " + err.ToString(), true, true);
				Trace.WriteLine("Error in init OCX in OCRUtils. Error as follows: " + err.Message + " --- " + err.StackTrace);
			}
		}

		#endregion // Windows.Forms Specific Code
		public void convertFilesFromImages(inputTypes _input, outputTypes _output, ArrayList _files, string _destinationFile)
		{
			ArrayList singleFiles = new ArrayList();
			int StartPage = 0;
			int endPage = 0;

			//a multi-page file is produced for scans, files etc., however
			//for books, a file is produced for each page... eh, design decision.
			//set intPageCount for multi-page outputs, otherwise use the _files field
			//(note in this case for scanned, intPageCount is already set)
			intPageCount = _files.Count;

			FREngine.StringsCollection srcCollection = FREngineObj.CreateStringsCollection();
			FREngine.StringsCollection destCollection = FREngineObj.CreateStringsCollection();
			FREngine.StringsCollection imgCollection = FREngineObj.CreateStringsCollection();

			try
			{
				// The cancel button is hidden, so image conversion cannot be cancelled from the
				// progress form.
				DlgProgForm.ShowCancelButton( false );
				DlgProgForm.Cursor = Cursors.WaitCursor;
				DlgProgForm.Show();
				DlgProgForm.Refresh();
				Application.DoEvents();


				foreach(String s in _files)
				{
					int pageCount = 0;
					try
					{
						// If the page count cannot be read for any file, the whole batch is
						// abandoned and nothing is converted.
						pageCount = FREngineObj.GetNumberOfPagesInImageFile(s,null);
					}
					catch(Exception err)
					{
						Trace.WriteLine("Error in GetNumPages in OCRUtils. Error as follows: " + err.Message + " --- " + err.StackTrace);
						srcCollection = null;
						destCollection = null;
						imgCollection = null;
						GC.Collect();
						GC.WaitForPendingFinalizers();
						return;
					}

					// Only files with more than one page get a page-range prompt. Single-page
					// files are passed through unchanged.
					if(pageCount > 1)
					{
						using(PageChooser pctr = new PageChooser(pageCount, s))
						{
							// Cancelling the page range for one file aborts the whole batch.
							if(pctr.ShowDialog(this, out StartPage, out endPage) == DialogResult.Cancel)
							{
								srcCollection = null;
								destCollection = null;
								imgCollection = null;
								return;
							}
						}
						srcCollection = FREngineObj.CreateStringsCollection();
						//Processing pages
						for(int i = StartPage-1; i <= endPage-1; i++)
						{
							DocumentInfo Info = null;
							//Generate single page  
							destCollection = FREngineObj.PrepareImageFile(s, getTempDir(), null, i , null, Info);

							// Only the first prepared image is taken for each page index.
							srcCollection.Add(destCollection.Item(0));
							imgCollection.Add(destCollection.Item(0));
						}

						//Create list with images.
						for(int i = 0; i < srcCollection.Count; i++)
						{
							singleFiles.Add(srcCollection.Item(i));
						}

					}
					else
					{
						singleFiles.Add(s);
					}				
				}
				// The list keeps the order of the input files, with the pages of a multi-page file
				// in place of that file.
				convertFile((singleFiles.ToArray(typeof(string)) as string[]), _input, _output, true, false, _destinationFile);

			}
			finally
			{				
				srcCollection = null;
				imgCollection = null;
				destCollection = null;
				// The finally block runs on the early returns as well, so the progress form is
				// closed and the engine released on every exit.
				shutdown();
			}
			EngineManager inst = EngineManager.GetInstance();			
			inst.KillEngine();
		}

		/// <summary>
		/// Performs a scan then a conversion of a file at a time.
		/// </summary>
		/// <param name="_input">The input source for this run</param>
		/// <param name="_output">The output target for this run</param>
		public void convertFilesFromScanner(inputTypes _input, outputTypes _output, String sFilePath)
		{
			//dodgy at best
			String[] ret;

			try
			{
				//when using the NextAction class, parent processes are to call an appropriate Scan method
				//and then pass the results to convertFile. However, in the other case where we call this class
				//directly, it makes more sense to call the scan directly from here. For future refactoring, this
				//class should only know what is required of it at any point.  I've used the scanner manager
				//class, as other areas of the system use it, as opposed to the OCRUtils ActiveX control.  Must
				//therefore check return value, as these
				switch(_input)
				{
					case( inputTypes.scanner ):
						// The page count returned by the scan decides how many file names are
						// fetched below. A value of -1 means the scan produced nothing usable.
						intPageCount = ScannerManager.ScannerManager.Instance().Scan();
						break;
					case( inputTypes.camera ):
						intPageCount = ScannerManager.ScannerManager.Instance().ScanWIACamera();
						break;
					default:
						intPageCount = ScannerManager.ScannerManager.Instance().Scan();
						break;
				}
		
			}
			catch(Exception)
			{
				// After an exception, intPageCount keeps whatever value it held before this call.
				System.Windows.Forms.MessageBox.Show("Oops. We couldn't complete the scan.");
			}

			
			if(intPageCount == -1)
			{
				shutdown();
				return;
			}

			// A count of zero gives an empty array, and the method returns without converting.
			ret = new String[intPageCount];

			for(int i = 0; i < intPageCount; i++)
			{
                try
                {
                    // A failed name lookup leaves that slot null, but the array is still passed on
                    // for conversion.
                    ret[i] = ScannerManager.ScannerManager.Instance().GetFileName(i);
                }
                catch (Exception err)
                {
                    ErrorHandler.ErrorHandler label = new ErrorHandler.ErrorHandler();
                    label.ThrowError("ScannerCOMObj.getFileName catch","There has been an error in the scanning engine. The error code is as follows : " + err.ToString(), true, true);
                }
			}

			//An unknown error happened
			if(ret.Length == 0)
				return;			

			convertFile(ret, _input, _output, true, true, sFilePath);
		}
	}
}
