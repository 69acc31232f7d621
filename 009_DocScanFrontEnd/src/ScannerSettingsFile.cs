using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace DocScanFrontEnd
{
	/// <summary>
	/// What docscan takes from outside: the scan settings in its settings file, the image files to
	/// convert, and the file to write.
	/// </summary>
	public static class ScannerSettingsFile
	{
		/// <summary>
		/// Applies the file's "name=value" lines to the scan settings of the same name, such as
		/// scanner=..., dpi=300 or outputfolder=...; other lines are left alone.
		/// </summary>
		public static void Load(string settingsFile)
		{
			if (!File.Exists(settingsFile))
			{
				return;
			}
			ScanningSettings scanning = ApplicationSettings.Instance.Scanning;
			foreach (string line in File.ReadAllLines(settingsFile))
			{
				int equals = line.IndexOf('=');
				PropertyInfo setting = equals > 0 ? scanning.GetType().GetProperty(line.Substring(0, equals).Trim()) : null;
				if (setting != null)
				{
					setting.SetValue(scanning, TypeDescriptor.GetConverter(setting.PropertyType).ConvertFromInvariantString(line.Substring(equals + 1).Trim()));
				}
			}
		}

		/// <summary>
		/// The images the user picks.
		/// </summary>
		public static ArrayList ImageFiles()
		{
			ArrayList files = new ArrayList();
			using (OpenFileDialog file = new OpenFileDialog())
			{
				file.Filter = "All supported file formats (*.jpg;*.bmp;*.tif;*.pdf;*.png;*.gif)|*.jpg;*.bmp;*.tif;*.pdf;*.png;*.gif";
				file.Multiselect = true;
				if (file.ShowDialog() == DialogResult.OK)
				{
					files.AddRange(file.FileNames);
				}
			}
			return files;
		}

		/// <summary>
		/// A new file in the output folder, named by the output prefix and the time.
		/// </summary>
		public static string DestinationFile(OCRUtils.OCR ocr, OCRUtils.OCR.outputTypes outputType)
		{
			return Path.Combine(ApplicationSettings.Instance.Scanning.outputfolder,
				ApplicationSettings.Instance.Scanning.outputprefix + DateTime.Now.ToString("yyyyMMddHHmmss") + ocr.getFileExtension(outputType));
		}
	}
}
