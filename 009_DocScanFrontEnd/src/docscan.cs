using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Threading;

using System.Diagnostics;

namespace DocScanFrontEnd
{
	public class docscan : System.Windows.Forms.Form
	{

		public docscan()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Main Function : reads the cmd line parameters, whether to convert 
		/// all the files in the folder or from a named imagefile
		/// </summary>
		/// <param name="args">A list of program arguments sent
        /// containing the Program Mode (auto/fromfile/config)
		/// and the scanner settings file.</param>
		public void NonStaticMain(string[] args)
		{
			Trace.WriteLine("Entered Main in Docscan");
			// initalise the mutex
			s_Mutex = new Mutex(true, "AnMutex");

			// if there is only one instance of the app running execute the main function.
			if (s_Mutex.WaitOne(0, false))
			{
				// Anything other than exactly two arguments is silently ignored.
				if(args.Length == 2)
				{
					//Initialise the Scanner Component
					try
					{
						// The settings file is applied before any mode runs, so every mode uses
						// args[1]. A failure here ends the process.
						scannerComObj.settingsFile = args[1];
						ScannerSettingsFile.Load(args[1]);
					}
					catch (Exception e)
					{
						//fatal error
						ErrorHandler.ErrorHandler error = new ErrorHandler.ErrorHandler();
						error.ThrowError("Scanner Control set settings file","There has been an error in the scanning engine. The error code is as follows : " + e.ToString(),true,true);
						// The process ends here with exit code 0.
						Environment.Exit(0);
						Application.Exit();
					}

					#region Process Commandline Arg
					// Modes must match exactly and are case-sensitive. "auto" modes convert pages
					// from the scanner, "fromfile" modes convert existing images, and "config"
					// only opens the scanner preferences.
					switch (args[0])
					{
						case "auto=html" :
							//Initialse OCr Object and convert all bitmaps in the folder to files
							OCRUtils.OCR.outputTypes machineOutputType = OCRUtils.OCR.outputTypes.html;
							OCRUtils.OCR OCR = new OCRUtils.OCR();
							// Conversion only starts after init returns true. A false result is
							// reported and ends the process.
							if(OCR.init())
							{
								OCR.convertFilesFromScanner(OCRUtils.OCR.inputTypes.scanner, machineOutputType, ScannerSettingsFile.DestinationFile(OCR, machineOutputType));
							}
							else
							{
								//fatal error
								ErrorHandler.ErrorHandler error = new ErrorHandler.ErrorHandler();
								error.ThrowError("OCR init call in docscan.cs","There has been an error in the scanning engine. The error code is as follows : OCR Object Initalisation returns FALSE",true,true);
								Environment.Exit(0);
								Application.Exit();
							}
							break;
						case "auto=word" :
							//Initialse OCr Object and convert all bitmaps in the folder to files
							machineOutputType = OCRUtils.OCR.outputTypes.word;
							OCR = new OCRUtils.OCR();
							if(OCR.init())
							{
								OCR.convertFilesFromScanner(OCRUtils.OCR.inputTypes.scanner, machineOutputType, ScannerSettingsFile.DestinationFile(OCR, machineOutputType));
							}
							else
							{
								//fatal error
								ErrorHandler.ErrorHandler error = new ErrorHandler.ErrorHandler();
								error.ThrowError("OCR init call in docscan.cs","There has been an error in the scanning engine. The error code is as follows : OCR Object Initalisation returns FALSE",true,true);
								Environment.Exit(0);
								Application.Exit();
							}
							break;
						case "auto=pdf" :
							//Initialse OCr Object and convert all bitmaps in the folder to files
							machineOutputType = OCRUtils.OCR.outputTypes.pdf;
							OCR = new OCRUtils.OCR();
							if(OCR.init())
							{
								OCR.convertFilesFromScanner(OCRUtils.OCR.inputTypes.scanner, machineOutputType, ScannerSettingsFile.DestinationFile(OCR, machineOutputType));
							}
							else
							{
								//fatal error
								ErrorHandler.ErrorHandler error = new ErrorHandler.ErrorHandler();
								error.ThrowError("OCR init call in docscan.cs","There has been an error in the scanning engine. The error code is as follows : OCR Object Initalisation returns FALSE",true,true);
								Environment.Exit(0);
								Application.Exit();
							}
							break;
						case "fromfile=html":
							//Initialse OCr Object and convert all images in the folder to files
							machineOutputType = OCRUtils.OCR.outputTypes.html;
							OCR = new OCRUtils.OCR();
							if(OCR.init())
							{
								OCR.convertFilesFromImages(OCRUtils.OCR.inputTypes.file, machineOutputType, ScannerSettingsFile.ImageFiles(), ScannerSettingsFile.DestinationFile(OCR, machineOutputType));
							}
							else
							{
								//fatal error
								ErrorHandler.ErrorHandler error = new ErrorHandler.ErrorHandler();
								error.ThrowError("OCR init call in docscan.cs","There has been an error in the scanning engine. The error code is as follows : OCR Object Initalisation returns FALSE",true,true);
								Environment.Exit(0);
								Application.Exit();
							}
							break;
						case "fromfile=word" :
							//Initialse OCR Object and convert all images in the folder to files
							machineOutputType = OCRUtils.OCR.outputTypes.word;
							OCR = new OCRUtils.OCR();
							if(OCR.init())
							{
								OCR.convertFilesFromImages(OCRUtils.OCR.inputTypes.file, machineOutputType, ScannerSettingsFile.ImageFiles(), ScannerSettingsFile.DestinationFile(OCR, machineOutputType));
							}
							else
							{
								//fatal error
								ErrorHandler.ErrorHandler error = new ErrorHandler.ErrorHandler();
								error.ThrowError("OCR init call in docscan.cs","There has been an error in the scanning engine. The error code is as follows : OCR Object Initalisation returns FALSE",true,true);
								Environment.Exit(0);
								Application.Exit();
							}
							break;
						case "fromfile=pdf" :
							//Initialse OCR Object and convert all images in the folder to files
							machineOutputType = OCRUtils.OCR.outputTypes.pdf;
							OCR = new OCRUtils.OCR();
							if(OCR.init())
							{
								OCR.convertFilesFromImages(OCRUtils.OCR.inputTypes.file, machineOutputType, ScannerSettingsFile.ImageFiles(), ScannerSettingsFile.DestinationFile(OCR, machineOutputType));
							}
							else
							{
								//fatal error
								ErrorHandler.ErrorHandler error = new ErrorHandler.ErrorHandler();
								error.ThrowError("OCR init call in docscan.cs","There has been an error in the scanning engine. The error code is as follows : OCR Object Initalisation returns FALSE",true,true);
								Environment.Exit(0);
								Application.Exit();
							}
							break;
						case "config":
							try
							{
								// The settings file is set again here before the preferences
								// dialog opens.
								scannerComObj.settingsFile = args[1];
								scannerComObj.showPrefs();
							}
							catch(Exception e)
							{
								//fatal error
								ErrorHandler.ErrorHandler error = new ErrorHandler.ErrorHandler();
								error.ThrowError("Scanner Control set settings file","There has been an error in the scanning engine. The error code is as follows : " + e.ToString(),true,true);
								Environment.Exit(0);
								Application.Exit();
							}
							break;
						// An unknown mode ends the program without reporting an error.
						default :
							//this is not correct cmd syntax so do nothing
							break;
					}
					#endregion
				}
			}

		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			try
			{
				System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(docscan));
				this.scannerComObj = new AxRWSCANCONTROLLib.AxRwscancontrol();
				((System.ComponentModel.ISupportInitialize)(this.scannerComObj)).BeginInit();
				this.SuspendLayout();
				// 
				// scannerComObj
				// 
				this.scannerComObj.Enabled = true;
				this.scannerComObj.Location = new System.Drawing.Point(136, 24);
				this.scannerComObj.Name = "ScannerComObj";
				this.scannerComObj.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("ScannerComObj.OcxState")));
				this.scannerComObj.Size = new System.Drawing.Size(112, 184);
				this.scannerComObj.TabIndex = 0;
				// 
				// docscan
				// 
				this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
				this.ClientSize = new System.Drawing.Size(292, 273);
				this.Controls.Add(this.scannerComObj);
				this.Name = "docscan";
				this.Load += new System.EventHandler(this.docscan_Load);
				((System.ComponentModel.ISupportInitialize)(this.scannerComObj)).EndInit();
				this.ResumeLayout(false);
			}
			catch(Exception e)
			{
				//fatal
				ErrorHandler.ErrorHandler error = new ErrorHandler.ErrorHandler();
				error.ThrowError("Init scanner control OCX, docscan.cs","There has been an error in the scanning engine. The error code is as follows : " + e.ToString(),true,true);
				Application.Exit();
			}
		}

		#region Member Variables

		/// <summary>
		/// The static field keeps the mutex referenced, so the named mutex stays held while this
		/// process runs.
		/// </summary>
		static Mutex s_Mutex;

		private AxRWSCANCONTROLLib.AxRwscancontrol scannerComObj; // reference to the Scanner Control ActivX object

		#endregion

		#region Event Handlers

		private void docscan_Load(object sender, System.EventArgs e)
		{
		}

		#endregion

	}

	public class DocScanDriver
	{
		public DocScanDriver()
		{
		}

		/// <summary>
		/// The hosted ActiveX scanner control needs a single-threaded apartment.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			// Building the form creates the scanner control. The form is never shown, so the
			// program runs without a window.
			docscan ocr = new docscan();
			ocr.NonStaticMain(args);
			GC.Collect();
		}
	}

}
