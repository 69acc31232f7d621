using System;
using System.IO;

/// <summary>
/// The program's settings, one instance for the whole process. Each group is a plain object whose
/// values start at the defaults below; pairs of names that differ only in case are one value.
/// </summary>
public class ApplicationSettings
{
	private static readonly ApplicationSettings instance = new ApplicationSettings();

	public static ApplicationSettings Instance
	{
		get { return instance; }
	}

	public string ApplicationTitle { get; set; } = "Read&Write";

	public PathSettings CurrentPath { get; set; } = new PathSettings();

	public AppBarSettings AppBar { get; set; } = new AppBarSettings();

	public ScanningSettings Scanning { get; set; } = new ScanningSettings();

	public ScreenshotReaderSettings ScreenshotReader { get; set; } = new ScreenshotReaderSettings();

	public class PathSettings
	{
		/// <summary>
		/// The folder of the files an administrator sets up, such as ScanningLanguages.ini.
		/// </summary>
		public string AdminPath { get; set; } = AppDomain.CurrentDomain.BaseDirectory;
	}

	public class AppBarSettings
	{
		/// <summary>
		/// The name of the folder under iconsets that holds the toolbar's icons.
		/// </summary>
		public string ToolbarIconSet { get; set; } = "Default";
	}

	public class ScreenshotReaderSettings
	{
		public bool UseBlock { get; set; }

		public bool AutoCloseAfterReading { get; set; }
	}

	public class ScanningSettings
	{
		private static readonly string documents = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

		/// <summary>
		/// The OCR engine's library. Here it names the engine that ships beside the program.
		/// </summary>
		public string EnginePath { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FREngine.dll");

		public bool ADF { get; set; }
		public bool adf { get { return ADF; } set { ADF = value; } }

		public int DPI { get; set; } = 300;
		public int dpi { get { return DPI; } set { DPI = value; } }

		public bool Duplex { get; set; }
		public bool duplex { get { return Duplex; } set { Duplex = value; } }

		public bool HideInterface { get; set; }
		public bool hideif { get { return HideInterface; } set { HideInterface = value; } }

		/// <summary>
		/// Whether multiple-page scans pause for CountdownInterval seconds between pages.
		/// </summary>
		public bool Countdown { get; set; }
		public int CountdownInterval { get; set; } = 10;
		public int countdown { get { return CountdownInterval; } set { CountdownInterval = value; } }

		public bool AutoBright { get; set; } = true;
		public int brightness { get; set; }
		public int contrast { get; set; }
		/// <summary>
		/// "Color", "GrayScale" or "BlackAndWhite".
		/// </summary>
		public string colormode { get; set; } = "Color";
		/// <summary>
		/// "Single", "MultiPagePrompt", "MultiPageCountdown" or "MultiPageADF".
		/// </summary>
		public string multipage { get; set; } = "Single";
		public string scanner { get; set; } = string.Empty;
		public bool wia { get; set; }
		public bool ShowCameras { get; set; }

		public bool ScanToFile { get; set; }
		public bool ScanToBook { get; set; }
		public bool ScanToCamera { get; set; }
		/// <summary>
		/// The output format the scan dialog starts with: "word", "html", "epub" or "pdf".
		/// </summary>
		public string ScanDestination { get; set; } = "word";
		/// <summary>
		/// Where a scan's output goes: "temp", "ask" or "choose" (outputfolder and outputprefix).
		/// </summary>
		public string outputtype { get; set; } = "choose";
		public string outputfolder { get; set; } = documents;
		public string outputprefix { get; set; } = "Scan";

		public bool AutoSave { get; set; }
		public string DefaultFilePath { get; set; } = documents;
		public string DefaultFileName { get; set; } = "Scan";

		public bool MSWordRetainFormat { get; set; } = true;
		/// <summary>
		/// "FullFont" exports text only; anything else puts the page image over the text.
		/// </summary>
		public string PdfFormat { get; set; } = "FullFont";
		public bool PdfTextOnly { get; set; }
		public bool CoverFirstPage { get; set; }
		public bool MultiDocTopMost { get; set; }

		public bool HTMLRetainFormat { get; set; }
		public string HTMLFont { get; set; } = "Arial";
		public int HTMLFontSize { get; set; } = 12;
		public bool HTMLBold { get; set; }
		public bool HTMLItalic { get; set; }
		public bool HTMLUnderline { get; set; }
		public string HTMLTextColor { get; set; } = "Black";
		public string HTMLBackColor { get; set; } = "White";
	}
}
